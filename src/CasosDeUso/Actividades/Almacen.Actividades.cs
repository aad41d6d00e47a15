namespace Dalrazo.Planner.Api.CasosDeUso;

public partial class Actividad
{
    /// <summary>
    /// Parte la actividad por un instante de dentro: esta se queda con lo anterior y la nueva, con
    /// el código dado, con lo posterior. Las cargas que cruzan el instante se parten en proporción
    /// a su duración; el tiempo y las subtareas se reparten en la proporción de las cargas (o de la
    /// duración, si no hay cargas). La nueva sigue a esta y hereda su siguiente, sus recursos y sus
    /// límites de fin; esta se queda con los de inicio.
    /// </summary>
    public Actividad Divide(DateTime p_instante, string p_cod)
    {
        List<ActividadCarga> v_izquierda = new();
        List<ActividadCarga> v_derecha = new();
        foreach (ActividadCarga v_carga in Cargas)
        {
            if (v_carga.Fin <= p_instante)
                v_izquierda.Add(v_carga);
            else if (v_carga.Inicio >= p_instante)
                v_derecha.Add(v_carga);
            else
            {
                decimal v_parte = Math.Round(v_carga.Tiempo * (p_instante - v_carga.Inicio).Ticks / (v_carga.Fin - v_carga.Inicio).Ticks, 2);
                v_izquierda.Add(new ActividadCarga { Inicio = v_carga.Inicio, Fin = p_instante, Tiempo = v_parte });
                v_derecha.Add(new ActividadCarga { Inicio = p_instante, Fin = v_carga.Fin, Tiempo = v_carga.Tiempo - v_parte });
            }
        }
        decimal v_cargado = Cargas.Sum(v_carga => v_carga.Tiempo);
        decimal v_proporcion = v_cargado > 0
            ? v_izquierda.Sum(v_carga => v_carga.Tiempo) / v_cargado
            : (decimal)(p_instante - Inicio!.Value).Ticks / (Fin!.Value - Inicio.Value).Ticks;

        Actividad v_nueva = new()
        {
            Cod = p_cod,
            Escenario_cod = Escenario_cod,
            Tarea_cod = Tarea_cod,
            Previa_cod = Cod,
            Siguiente_cod = Siguiente_cod,
            Subcontratada = Subcontratada,
            Bloqueada = Bloqueada,
            Fin_min = Fin_min,
            Fin_max = Fin_max,
            Inicio = p_instante,
            Fin = Fin,
            Tiempo = Tiempo - Math.Round(Tiempo * v_proporcion, 2),
            Recursos = Recursos.Select(v_recurso => new ActividadRecurso { N_recurso = v_recurso.N_recurso, N_opcion = v_recurso.N_opcion }).ToList(),
            Subtareas = Subtareas.Select(v_subtarea => new ActividadSubtarea { Subtarea_cod = v_subtarea.Subtarea_cod, Tiempo = v_subtarea.Tiempo - Math.Round(v_subtarea.Tiempo * v_proporcion, 2) }).ToList(),
            Cargas = v_derecha
        };
        Siguiente_cod = p_cod;
        Fin_min = null;
        Fin_max = null;
        Fin = p_instante;
        Tiempo = Math.Round(Tiempo * v_proporcion, 2);
        foreach (ActividadSubtarea v_subtarea in Subtareas)
            v_subtarea.Tiempo = Math.Round(v_subtarea.Tiempo * v_proporcion, 2);
        Cargas = v_izquierda;
        return v_nueva;
    }

    /// <summary>
    /// Suma a esta actividad otra de la misma tarea: va del primer inicio al último fin, con los
    /// límites de inicio de la que empieza antes y los de fin de la que acaba después; los tiempos
    /// y las subtareas se suman, y las cargas se juntan (sumadas las de un mismo periodo). Los
    /// recursos son los de esta, más los de la otra para las necesidades que esta no tenga.
    /// </summary>
    public void Une(Actividad p_otra)
    {
        if (p_otra.Inicio < Inicio || Inicio == null)
        {
            Inicio = p_otra.Inicio;
            Inicio_min = p_otra.Inicio_min;
            Inicio_max = p_otra.Inicio_max;
        }
        if (p_otra.Fin > Fin || Fin == null)
        {
            Fin = p_otra.Fin;
            Fin_min = p_otra.Fin_min;
            Fin_max = p_otra.Fin_max;
        }
        Tiempo += p_otra.Tiempo;
        foreach (ActividadSubtarea v_otra in p_otra.Subtareas)
        {
            ActividadSubtarea? v_subtarea = Subtareas.FirstOrDefault(v_subtarea => v_subtarea.Subtarea_cod == v_otra.Subtarea_cod);
            if (v_subtarea != null)
                v_subtarea.Tiempo += v_otra.Tiempo;
            else
                Subtareas.Add(new ActividadSubtarea { Subtarea_cod = v_otra.Subtarea_cod, Tiempo = v_otra.Tiempo });
        }
        Cargas = Cargas.Concat(p_otra.Cargas)
            .GroupBy(v_carga => (v_carga.Inicio, v_carga.Fin))
            .Select(v_periodo => new ActividadCarga { Inicio = v_periodo.Key.Inicio, Fin = v_periodo.Key.Fin, Tiempo = v_periodo.Sum(v_carga => v_carga.Tiempo) })
            .OrderBy(v_carga => v_carga.Inicio)
            .ToList();
        Recursos.AddRange(p_otra.Recursos
            .Where(v_otro => !Recursos.Any(v_recurso => v_recurso.N_recurso == v_otro.N_recurso))
            .Select(v_otro => new ActividadRecurso { N_recurso = v_otro.N_recurso, N_opcion = v_otro.N_opcion }));
    }
}
