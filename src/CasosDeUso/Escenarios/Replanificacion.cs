/*
 * Hands a scenario's planning data to the Dalrazo.Planificador engine in the background and stores
 * what the engine returns. Replanifica marks the scenario Planificando and builds the engine input
 * under the Cerrojo lock, then starts Planifica on the thread pool without awaiting it. When the
 * engine finishes, Planifica takes the lock again. If the scenario still exists, it replaces the
 * scenario's activities and warnings via Sustituye and marks it Planificado. The input is built
 * from new engine objects and lists, so the engine runs outside the lock.
 */
using Dalrazo.CasosDeUso.Excepciones;
using Motor = Dalrazo.Planificador;

namespace Dalrazo.Planner.Api.CasosDeUso.Escenarios;

/// <summary>
/// Entrega un escenario al planificador (el sustituto de Dalrazo.Planificador). Lo pueden usar los
/// casos de uso que replanifican: new Replanificacion(almacen).Replanifica(escenario_cod).
/// </summary>
public class Replanificacion
{
    private readonly Almacen _almacen;

    public Replanificacion(Almacen p_almacen) => _almacen = p_almacen;

    /// <summary>
    /// Pone el escenario Planificando y lo planifica aparte: al acabar sustituye sus actividades y
    /// avisos por los del planificador y lo pone Planificado. Vuelve sin esperar a que acabe.
    /// </summary>
    /// <exception cref="InexistenciaException">No existe el escenario.</exception>
    public void Replanifica(string p_escenario_cod)
    {
        // Declared outside the lock so that the input built under it can be passed to the
        // background task after the lock is released.
        Motor.Entrada v_entrada;
        lock (_almacen.Cerrojo)
        {
            Escenario v_escenario = _almacen.Escenarios.FirstOrDefault(v_escenario => v_escenario.Cod == p_escenario_cod)
                ?? throw new InexistenciaException($"No existe el escenario '{p_escenario_cod}'.");
            // Set before the task is scheduled, so anyone reading the scenario after this method
            // returns sees Planificando.
            v_escenario.Estado = "Planificando";
            v_entrada = Entrada(v_escenario.Planificacion_cod);
        }
        // The task is neither awaited nor kept. Planifica's finally block is what moves the
        // scenario out of Planificando, even when the engine throws.
        Task.Run(() => Planifica(p_escenario_cod, v_entrada));
    }

    /// <summary>
    /// Las tareas y los recursos de la planificación, con lo que trajo su carga.
    /// </summary>
    private Motor.Entrada Entrada(string p_planificacion_cod)
    {
        // If no planning matches the code, Inicio falls back to DateTime.Today. A matching
        // planning gives its start day at 00:00. Tasks and resources are filtered by the same code
        // either way and may come out empty.
        Planificacion? v_planificacion = _almacen.Planificaciones.FirstOrDefault(v_planificacion => v_planificacion.Cod == p_planificacion_cod);
        return new Motor.Entrada
        {
            Inicio = v_planificacion?.Inicio.ToDateTime(TimeOnly.MinValue) ?? DateTime.Today,
            Tareas = _almacen.Tareas.Where(v_tarea => v_tarea.Planificacion_cod == p_planificacion_cod).Select(v_tarea => new Motor.Tarea
            {
                Cod = v_tarea.Cod,
                Nombre = v_tarea.Nombre,
                Plazo = v_tarea.Plazo,
                Dependencias_cod = v_tarea.Dependencias_cod.ToList(),
                Recursos = v_tarea.Recursos.Select(v_recurso => new Motor.TareaRecurso
                {
                    N_recurso = v_recurso.N_recurso,
                    N_opcion_por_defecto = v_recurso.N_opcion_por_defecto,
                    Opciones = v_recurso.Opciones.Select(v_opcion => new Motor.Opcion { N_opcion = v_opcion.N_opcion, Recurso_cod = v_opcion.Recurso_cod, Porcentaje = v_opcion.Porcentaje }).ToList()
                }).ToList(),
                Subtareas = v_tarea.Subtareas.Select(v_subtarea => new Motor.Subtarea { Subtarea_cod = v_subtarea.Subtarea_cod, Tiempo = v_subtarea.Tiempo }).ToList()
            }).ToList(),
            Recursos = _almacen.Recursos.Where(v_recurso => v_recurso.Planificacion_cod == p_planificacion_cod).Select(v_recurso => new Motor.Recurso
            {
                Cod = v_recurso.Cod,
                Nombre = v_recurso.Nombre,
                Capacidades = v_recurso.Capacidades.Select(v_capacidad => new Motor.Capacidad { Inicio = v_capacidad.Inicio, Fin = v_capacidad.Fin, Tiempo = v_capacidad.Tiempo }).ToList()
            }).ToList()
        };
    }

    /// <summary>
    /// Planifica y deja el resultado en el escenario, si aún existe.
    /// </summary>
    private void Planifica(string p_escenario_cod, Motor.Entrada p_entrada)
    {
        // Stays null if the engine throws. The finally block then marks the scenario Planificado
        // but keeps its previous activities and warnings.
        Motor.Resultado? v_resultado = null;
        try
        {
            v_resultado = Motor.Planificador.Planifica(p_entrada);
        }
        finally
        {
            // The lock is taken again only after the engine has finished, so the store is not held
            // while planning runs.
            lock (_almacen.Cerrojo)
            {
                Escenario? v_escenario = _almacen.Escenarios.FirstOrDefault(v_escenario => v_escenario.Cod == p_escenario_cod);
                // The scenario may have been deleted while the engine ran (EscenariosElimina
                // removes it under the same lock). In that case the result is dropped.
                if (v_escenario != null)
                {
                    if (v_resultado != null)
                        Sustituye(p_escenario_cod, v_resultado);
                    // Set even after a failed run, so the scenario does not stay Planificando.
                    v_escenario.Estado = "Planificado";
                }
            }
        }
    }

    /// <summary>
    /// Sustituye las actividades y los avisos del escenario por los del resultado.
    /// </summary>
    private void Sustituye(string p_escenario_cod, Motor.Resultado p_resultado)
    {
        // Old activities and warnings of the scenario are removed before the new ones are added,
        // so each run replaces the previous result instead of adding to it.
        _almacen.Actividades.RemoveAll(v_actividad => v_actividad.Escenario_cod == p_escenario_cod);
        _almacen.Avisos.RemoveAll(v_aviso => v_aviso.Escenario_cod == p_escenario_cod);
        // Each new activity gets a fresh code from NuevoCod. Subcontratada is copied from the
        // stored task with the same Tarea_cod, and is false if that task no longer exists.
        _almacen.Actividades.AddRange(p_resultado.Actividades.Select(v_actividad => new Actividad
        {
            Cod = _almacen.NuevoCod(),
            Escenario_cod = p_escenario_cod,
            Tarea_cod = v_actividad.Tarea_cod,
            Subcontratada = _almacen.Tareas.FirstOrDefault(v_tarea => v_tarea.Cod == v_actividad.Tarea_cod)?.Subcontratada ?? false,
            Inicio = v_actividad.Inicio,
            Fin = v_actividad.Fin,
            Tiempo = v_actividad.Tiempo,
            Recursos = v_actividad.Recursos.Select(v_recurso => new ActividadRecurso { N_recurso = v_recurso.N_recurso, N_opcion = v_recurso.N_opcion }).ToList(),
            Subtareas = v_actividad.Subtareas.Select(v_subtarea => new ActividadSubtarea { Subtarea_cod = v_subtarea.Subtarea_cod, Tiempo = v_subtarea.Tiempo }).ToList(),
            Cargas = v_actividad.Cargas.Select(v_carga => new ActividadCarga { Inicio = v_carga.Inicio, Fin = v_carga.Fin, Tiempo = v_carga.Tiempo }).ToList()
        }));
        // Warnings are rebuilt the same way: a new code from NuevoCod and this scenario's code,
        // with the remaining fields copied from the engine's warning.
        _almacen.Avisos.AddRange(p_resultado.Avisos.Select(v_aviso => new Aviso
        {
            Cod = _almacen.NuevoCod(),
            Escenario_cod = p_escenario_cod,
            Tipo = v_aviso.Tipo,
            Titulo = v_aviso.Titulo,
            Subtitulo = v_aviso.Subtitulo,
            Tarea_cod = v_aviso.Tarea_cod,
            Recurso_cod = v_aviso.Recurso_cod,
            Fecha = v_aviso.Fecha,
            Descripcion = v_aviso.Descripcion,
            Solucion = v_aviso.Solucion
        }));
    }
}
