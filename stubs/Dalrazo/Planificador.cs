// Stand-in for the planning engine (Dalrazo.Planificador), which can't be had here. A plain
// schedule: one activity a task, with the task's default (or first) resource options and its
// subtasks; the activities go one after another on their resources from the plan's start, each
// task after the tasks it depends on, with no regard to the capacities' spans, the mode or the
// rules. Each activity gets one load a calendar day it spans. Warnings it raises:
//   Retraso      a task ends after its deadline
//   Incapacidad  a task uses a resource that has no capacity
//   Sobrecarga   a resource is loaded above the sum of its capacities
//   Dependencia  a task depends on a task that is not planned or on itself through others
using System.Globalization;

namespace Dalrazo.Planificador
{
    /// <summary>
    /// Lo que se planifica: las tareas y los recursos de una planificación desde su inicio.
    /// </summary>
    public class Entrada
    {
        public DateTime Inicio { get; set; }
        public List<Tarea> Tareas { get; set; } = new();
        public List<Recurso> Recursos { get; set; } = new();
    }

    public class Tarea
    {
        public string Cod { get; set; } = "";
        public string Nombre { get; set; } = "";
        public DateTime? Plazo { get; set; }
        public List<TareaRecurso> Recursos { get; set; } = new();
        public List<string> Dependencias_cod { get; set; } = new();
        public List<Subtarea> Subtareas { get; set; } = new();
    }

    public class TareaRecurso
    {
        public int N_recurso { get; set; }
        public int? N_opcion_por_defecto { get; set; }
        public List<Opcion> Opciones { get; set; } = new();
    }

    public class Opcion
    {
        public int N_opcion { get; set; }
        public string Recurso_cod { get; set; } = "";
        public decimal Porcentaje { get; set; } = 1m;
    }

    public class Subtarea
    {
        public string Subtarea_cod { get; set; } = "";
        public decimal Tiempo { get; set; }
    }

    public class Recurso
    {
        public string Cod { get; set; } = "";
        public string Nombre { get; set; } = "";
        public List<Capacidad> Capacidades { get; set; } = new();
    }

    public class Capacidad
    {
        public DateTime Inicio { get; set; }
        public DateTime Fin { get; set; }
        public decimal Tiempo { get; set; }
    }

    /// <summary>
    /// Lo que devuelve: una actividad por tarea y los avisos.
    /// </summary>
    public class Resultado
    {
        public List<Actividad> Actividades { get; set; } = new();
        public List<Aviso> Avisos { get; set; } = new();
    }

    public class Actividad
    {
        public string Tarea_cod { get; set; } = "";
        public DateTime Inicio { get; set; }
        public DateTime Fin { get; set; }
        public decimal Tiempo { get; set; }
        /// <summary>Opción elegida (N_opcion) de cada recurso de la tarea (N_recurso).</summary>
        public List<(int N_recurso, int N_opcion)> Recursos { get; set; } = new();
        public List<Subtarea> Subtareas { get; set; } = new();
        public List<Carga> Cargas { get; set; } = new();
    }

    public class Carga
    {
        public DateTime Inicio { get; set; }
        public DateTime Fin { get; set; }
        public decimal Tiempo { get; set; }
    }

    public class Aviso
    {
        /// <summary>"Incapacidad", "Retraso", "Sobrecarga" o "Dependencia".</summary>
        public string Tipo { get; set; } = "";
        public string Titulo { get; set; } = "";
        public string Subtitulo { get; set; } = "";
        public string? Tarea_cod { get; set; }
        public string? Recurso_cod { get; set; }
        public DateTime Fecha { get; set; }
        public string Descripcion { get; set; } = "";
        public string Solucion { get; set; } = "";
    }

    /// <summary>
    /// El planificador.
    /// </summary>
    public static class Planificador
    {
        public static Resultado Planifica(Entrada p_entrada)
        {
            Resultado v_resultado = new();
            Dictionary<string, Tarea> v_tareas = p_entrada.Tareas.ToDictionary(v_tarea => v_tarea.Cod);
            Dictionary<string, Recurso> v_recursos = p_entrada.Recursos.ToDictionary(v_recurso => v_recurso.Cod);
            Dictionary<string, DateTime> v_libres = new();
            Dictionary<string, decimal> v_cargados = new();
            Dictionary<string, Actividad> v_hechas = new();

            foreach (Tarea v_tarea in Ordena(p_entrada.Tareas, v_tareas, v_resultado, p_entrada.Inicio))
            {
                List<(int N_recurso, Opcion Opcion)> v_elegidas = v_tarea.Recursos
                    .Where(v_necesidad => v_necesidad.Opciones.Count > 0)
                    .Select(v_necesidad => (v_necesidad.N_recurso, v_necesidad.Opciones.FirstOrDefault(v_opcion => v_opcion.N_opcion == v_necesidad.N_opcion_por_defecto) ?? v_necesidad.Opciones[0]))
                    .ToList();
                DateTime v_inicio = p_entrada.Inicio;
                foreach (string v_dependencia in v_tarea.Dependencias_cod.Where(v_hechas.ContainsKey))
                    v_inicio = Max(v_inicio, v_hechas[v_dependencia].Fin);
                foreach (var v_elegida in v_elegidas)
                    v_inicio = Max(v_inicio, v_libres.GetValueOrDefault(v_elegida.Opcion.Recurso_cod, v_inicio));
                decimal v_tiempo = v_tarea.Subtareas.Sum(v_subtarea => v_subtarea.Tiempo);
                DateTime v_fin = v_inicio.AddMinutes((double)v_tiempo);

                Actividad v_actividad = new()
                {
                    Tarea_cod = v_tarea.Cod,
                    Inicio = v_inicio,
                    Fin = v_fin,
                    Tiempo = v_tiempo,
                    Recursos = v_elegidas.Select(v_elegida => (v_elegida.N_recurso, v_elegida.Opcion.N_opcion)).ToList(),
                    Subtareas = v_tarea.Subtareas.Select(v_subtarea => new Subtarea { Subtarea_cod = v_subtarea.Subtarea_cod, Tiempo = v_subtarea.Tiempo }).ToList(),
                    Cargas = Cargas(v_inicio, v_fin)
                };
                v_resultado.Actividades.Add(v_actividad);
                v_hechas[v_tarea.Cod] = v_actividad;

                foreach (var v_elegida in v_elegidas)
                {
                    string v_recurso_cod = v_elegida.Opcion.Recurso_cod;
                    v_libres[v_recurso_cod] = v_fin;
                    v_cargados[v_recurso_cod] = v_cargados.GetValueOrDefault(v_recurso_cod) + v_tiempo * v_elegida.Opcion.Porcentaje;
                    if (!v_recursos.TryGetValue(v_recurso_cod, out Recurso? v_recurso) || v_recurso.Capacidades.Count == 0)
                    {
                        v_resultado.Avisos.Add(new Aviso
                        {
                            Tipo = "Incapacidad",
                            Titulo = $"Recurso sin capacidad: {v_recurso?.Nombre ?? v_recurso_cod}",
                            Subtitulo = $"Tarea {v_tarea.Nombre}",
                            Tarea_cod = v_tarea.Cod,
                            Recurso_cod = v_recurso_cod,
                            Fecha = v_inicio,
                            Descripcion = $"La tarea {v_tarea.Nombre} usa el recurso {v_recurso?.Nombre ?? v_recurso_cod}, que no tiene capacidad.",
                            Solucion = "Dar capacidad al recurso o elegir otra opción de recurso para la tarea."
                        });
                    }
                }
                if (v_tarea.Plazo != null && v_fin > v_tarea.Plazo)
                {
                    v_resultado.Avisos.Add(new Aviso
                    {
                        Tipo = "Retraso",
                        Titulo = $"Retraso de la tarea {v_tarea.Nombre}",
                        Subtitulo = $"Acaba el {Texto(v_fin)}; su plazo es el {Texto(v_tarea.Plazo.Value)}",
                        Tarea_cod = v_tarea.Cod,
                        Fecha = v_fin,
                        Descripcion = $"La tarea {v_tarea.Nombre} acaba {(int)(v_fin - v_tarea.Plazo.Value).TotalMinutes} minutos después de su plazo.",
                        Solucion = "Adelantar la tarea, repartirla entre otros recursos o ampliar su plazo."
                    });
                }
            }

            foreach (var (v_recurso_cod, v_cargado) in v_cargados)
            {
                if (!v_recursos.TryGetValue(v_recurso_cod, out Recurso? v_recurso) || v_recurso.Capacidades.Count == 0)
                    continue;
                decimal v_capacidad = v_recurso.Capacidades.Sum(v_capacidad => v_capacidad.Tiempo);
                if (v_cargado > v_capacidad)
                {
                    v_resultado.Avisos.Add(new Aviso
                    {
                        Tipo = "Sobrecarga",
                        Titulo = $"Sobrecarga del recurso {v_recurso.Nombre}",
                        Subtitulo = $"{v_cargado} de {v_capacidad} minutos",
                        Recurso_cod = v_recurso_cod,
                        Fecha = v_libres[v_recurso_cod],
                        Descripcion = $"El recurso {v_recurso.Nombre} tiene {v_cargado} minutos de carga y {v_capacidad} de capacidad.",
                        Solucion = "Ampliar la capacidad del recurso o pasar tareas a otros recursos."
                    });
                }
            }
            return v_resultado;
        }

        /// <summary>
        /// Las tareas en el orden de la entrada, cada una tras aquellas de las que depende; las que
        /// dependen de tareas que no se planifican o de sí mismas van al final con un aviso.
        /// </summary>
        private static List<Tarea> Ordena(List<Tarea> p_tareas, Dictionary<string, Tarea> p_indice, Resultado p_resultado, DateTime p_inicio)
        {
            List<Tarea> v_orden = new();
            HashSet<string> v_puestas = new();
            List<Tarea> v_pendientes = new(p_tareas);
            while (v_pendientes.Count > 0)
            {
                Tarea? v_lista = v_pendientes.FirstOrDefault(v_tarea => v_tarea.Dependencias_cod.All(v_dependencia => v_puestas.Contains(v_dependencia) || !p_indice.ContainsKey(v_dependencia)));
                if (v_lista == null)
                {
                    v_lista = v_pendientes[0];
                    Avisa(p_resultado, v_lista, "forma parte de un ciclo de dependencias", p_inicio);
                }
                foreach (string v_dependencia in v_lista.Dependencias_cod.Where(v_dependencia => !p_indice.ContainsKey(v_dependencia)))
                    Avisa(p_resultado, v_lista, $"depende de la tarea {v_dependencia}, que no se planifica", p_inicio);
                v_orden.Add(v_lista);
                v_puestas.Add(v_lista.Cod);
                v_pendientes.Remove(v_lista);
            }
            return v_orden;
        }

        private static void Avisa(Resultado p_resultado, Tarea p_tarea, string p_motivo, DateTime p_fecha)
        {
            p_resultado.Avisos.Add(new Aviso
            {
                Tipo = "Dependencia",
                Titulo = $"Dependencia de la tarea {p_tarea.Nombre}",
                Subtitulo = "Dependencia que no se puede cumplir",
                Tarea_cod = p_tarea.Cod,
                Fecha = p_fecha,
                Descripcion = $"La tarea {p_tarea.Nombre} {p_motivo}.",
                Solucion = "Revisar las dependencias de la tarea en el sistema de producción."
            });
        }

        /// <summary>
        /// Una carga por día natural entre el inicio y el fin.
        /// </summary>
        private static List<Carga> Cargas(DateTime p_inicio, DateTime p_fin)
        {
            List<Carga> v_cargas = new();
            for (DateTime v_desde = p_inicio; v_desde < p_fin; v_desde = v_desde.Date.AddDays(1))
            {
                DateTime v_hasta = Min(p_fin, v_desde.Date.AddDays(1));
                v_cargas.Add(new Carga { Inicio = v_desde, Fin = v_hasta, Tiempo = (decimal)(v_hasta - v_desde).TotalMinutes });
            }
            return v_cargas;
        }

        private static DateTime Max(DateTime p_a, DateTime p_b) => p_a > p_b ? p_a : p_b;

        private static DateTime Min(DateTime p_a, DateTime p_b) => p_a < p_b ? p_a : p_b;

        private static string Texto(DateTime p_fecha) => p_fecha.ToString("yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture);
    }
}
