/*
 * Replaces the data of an existing task under the store lock and returns it with its category
 * name. The task is found first, then the category is validated against the configuration of the
 * task's planning as a non-group task category. Both checks come before any write, so a failure
 * leaves the task unchanged.
 */
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Tareas;

namespace Dalrazo.Planner.Api.CasosDeUso.Tareas;

/// <summary>
/// Asigna los datos de una tarea; sus sub-listas no cambian.
/// </summary>
public class TareasAsigna : ITareasAsigna
{
    private readonly Almacen _almacen;

    public TareasAsigna(Almacen p_almacen) => _almacen = p_almacen;

    public Task<ITareasAsigna.Tarea> EjecutaAsync(string? p_tarea_cod, string? p_nombre, string? p_descripcion, string? p_imagen, string? p_categoria_cod,
        DateTime p_creacion, DateTime? p_plazo, bool p_subcontratada, Dictionary<string, string>? p_datos_extra)
    {
        lock (_almacen.Cerrojo)
        {
            Tarea v_tarea = _almacen.DameTarea(p_tarea_cod);
            Categoria v_categoria = _almacen.DameCategoriaDeTarea(_almacen.DamePlanificacion(v_tarea.Planificacion_cod), p_categoria_cod);
            // A null name is stored as an empty string. The other nullable fields are stored as
            // given, so null clears them.
            v_tarea.Nombre = p_nombre ?? "";
            v_tarea.Descripcion = p_descripcion;
            v_tarea.Imagen = p_imagen;
            v_tarea.Categoria_cod = v_categoria.Cod;
            v_tarea.Creacion = p_creacion;
            v_tarea.Plazo = p_plazo;
            v_tarea.Subcontratada = p_subcontratada;
            v_tarea.Datos_extra = p_datos_extra;
            // The category name comes from the category already validated above, with no second
            // lookup.
            return Task.FromResult(new ITareasAsigna.Tarea(v_tarea.Cod, v_tarea.Planificacion_cod, v_tarea.Nombre, v_tarea.Descripcion, v_tarea.Imagen,
                v_tarea.Categoria_cod, v_categoria.Nombre, v_tarea.Creacion, v_tarea.Plazo, v_tarea.Subcontratada, v_tarea.Datos_extra));
        }
    }
}
