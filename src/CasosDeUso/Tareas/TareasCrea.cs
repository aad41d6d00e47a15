/*
 * Creates a task in a planning under the store's lock. It resolves the planning and the task's
 * category, draws a new code, adds the task to the store's task list and returns its data. The
 * category name comes from the category it resolved. The work is synchronous, and a lock body
 * cannot await, so the result is handed back as an already completed task.
 */
using Dalrazo.CasosDeUso.Excepciones;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Tareas;

namespace Dalrazo.Planner.Api.CasosDeUso.Tareas;

/// <summary>
/// Crea una tarea en una planificación; sus sub-listas las trae luego la carga de la planificación.
/// </summary>
public class TareasCrea : ITareasCrea
{
    private readonly Almacen _almacen;

    public TareasCrea(Almacen p_almacen) => _almacen = p_almacen;

    public Task<ITareasCrea.Tarea> EjecutaAsync(string? p_planificacion_cod, string? p_nombre, string? p_descripcion, string? p_imagen, string? p_categoria_cod,
        DateTime p_creacion, DateTime? p_plazo, bool p_subcontratada, Dictionary<string, string>? p_datos_extra)
    {
        // Almacen is registered as a singleton while use cases are scoped, so Cerrojo is shared by
        // every request. The new code is drawn and the task added in one step under it.
        lock (_almacen.Cerrojo)
        {
            Planificacion v_planificacion = _almacen.DamePlanificacion(p_planificacion_cod);
            Categoria v_categoria = _almacen.DameCategoriaDeTarea(v_planificacion, p_categoria_cod);
            // The planning code stored is the one of the planning found, not the raw argument. A
            // null name is stored as an empty string.
            Tarea v_tarea = new()
            {
                Cod = _almacen.NuevoCod(),
                Planificacion_cod = v_planificacion.Cod,
                Nombre = p_nombre ?? "",
                Descripcion = p_descripcion,
                Imagen = p_imagen,
                Categoria_cod = v_categoria.Cod,
                Creacion = p_creacion,
                Plazo = p_plazo,
                Subcontratada = p_subcontratada,
                Datos_extra = p_datos_extra
            };
            _almacen.Tareas.Add(v_tarea);
            return Task.FromResult(new ITareasCrea.Tarea(v_tarea.Cod, v_tarea.Planificacion_cod, v_tarea.Nombre, v_tarea.Descripcion, v_tarea.Imagen,
                v_tarea.Categoria_cod, v_categoria.Nombre, v_tarea.Creacion, v_tarea.Plazo, v_tarea.Subcontratada, v_tarea.Datos_extra));
        }
    }
}
