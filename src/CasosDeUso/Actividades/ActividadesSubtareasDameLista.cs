/*
 * Lists the subtasks of one activity as a filtered, ordered page. Under the store's lock, each
 * ActividadSubtarea is projected through ActividadesComun.Subtarea and passed to DamePagina with
 * the caller's filters, order, page and size.
 */
using Dalrazo.Filtros;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades;

namespace Dalrazo.Planner.Api.CasosDeUso.Actividades;

public class ActividadesSubtareasDameLista : IActividadesSubtareasDameLista
{
    private readonly Almacen _almacen;

    public ActividadesSubtareasDameLista(Almacen p_almacen) => _almacen = p_almacen;

    public Task<IActividadesSubtareasDameLista.Subtarea[]> EjecutaAsync(string p_actividad_cod, Condicion? p_filtros, Ordenacion? p_orden, int? p_pagina, int? p_elementos)
    {
        lock (_almacen.Cerrojo)
        {
            Actividad v_actividad = ActividadesComun.Actividad(_almacen, p_actividad_cod);
            // DamePagina returns an array, so every projection is done while the lock is still
            // held.
            return Task.FromResult(v_actividad.Subtareas
                .Select(v_subtarea => new IActividadesSubtareasDameLista.Subtarea(ActividadesComun.Subtarea(_almacen, v_actividad, v_subtarea)))
                .DamePagina(p_filtros, p_orden, p_pagina, p_elementos));
        }
    }
}
