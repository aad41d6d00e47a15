/*
 * Returns one task's card under the store's lock. It looks the task up by code and copies its
 * fields, adding the name the store gives for the task's category code.
 */
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Tareas;

namespace Dalrazo.Planner.Api.CasosDeUso.Tareas;

/// <summary>
/// La ficha de una tarea.
/// </summary>
public class TareasDameFicha : ITareasDameFicha
{
    private readonly Almacen _almacen;

    public TareasDameFicha(Almacen p_almacen) => _almacen = p_almacen;

    public Task<ITareasDameFicha.Tarea> EjecutaAsync(string p_tarea_cod)
    {
        lock (_almacen.Cerrojo)
        {
            Tarea v_tarea = _almacen.DameTarea(p_tarea_cod);
            return Task.FromResult(new ITareasDameFicha.Tarea(v_tarea.Cod, v_tarea.Planificacion_cod, v_tarea.Nombre, v_tarea.Descripcion, v_tarea.Imagen,
                v_tarea.Categoria_cod, _almacen.DameCategoriaNom(v_tarea.Categoria_cod), v_tarea.Creacion, v_tarea.Plazo,
                v_tarea.Subcontratada, v_tarea.Datos_extra));
        }
    }
}
