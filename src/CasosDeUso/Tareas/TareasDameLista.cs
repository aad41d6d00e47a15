/*
 * Lists the tasks of one planning under the store's lock. It resolves the planning, keeps the
 * tasks whose planning code matches, maps each to a row with its category name, and lets
 * DamePagina apply the filter, order and page arguments.
 */
using Dalrazo.Filtros;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Tareas;

namespace Dalrazo.Planner.Api.CasosDeUso.Tareas;

/// <summary>
/// Las tareas de una planificación.
/// </summary>
public class TareasDameLista : ITareasDameLista
{
    private readonly Almacen _almacen;

    public TareasDameLista(Almacen p_almacen) => _almacen = p_almacen;

    public Task<ITareasDameLista.Tarea[]> EjecutaAsync(string p_planificacion_cod, Condicion? p_filtros, Ordenacion? p_orden, int? p_pagina, int? p_elementos)
    {
        lock (_almacen.Cerrojo)
        {
            Planificacion v_planificacion = _almacen.DamePlanificacion(p_planificacion_cod);
            // Where and Select are deferred. They run when DamePagina builds the returned array,
            // which happens before the lock is released, so the task list is only read under the
            // lock.
            IEnumerable<Tarea> v_tareas = _almacen.Tareas.Where(v_tarea => v_tarea.Planificacion_cod == v_planificacion.Cod);
            return Task.FromResult(v_tareas
                .Select(v_tarea => new ITareasDameLista.Tarea(v_tarea.Cod, v_tarea.Planificacion_cod, v_tarea.Nombre, v_tarea.Descripcion, v_tarea.Imagen,
                    v_tarea.Categoria_cod, _almacen.DameCategoriaNom(v_tarea.Categoria_cod), v_tarea.Creacion, v_tarea.Plazo,
                    v_tarea.Subcontratada, v_tarea.Datos_extra))
                .DamePagina(p_filtros, p_orden, p_pagina, p_elementos));
        }
    }
}
