/*
 * Lists the resource needs of one activity as a filtered, ordered page. Under the store's lock,
 * each ActividadRecurso of the activity is projected through ActividadesComun.Recurso and then
 * handed to DamePagina with the caller's filters, order, page and size.
 */
using Dalrazo.Filtros;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades;

namespace Dalrazo.Planner.Api.CasosDeUso.Actividades;

public class ActividadesRecursosDameLista : IActividadesRecursosDameLista
{
    private readonly Almacen _almacen;

    public ActividadesRecursosDameLista(Almacen p_almacen) => _almacen = p_almacen;

    public Task<IActividadesRecursosDameLista.Recurso[]> EjecutaAsync(string p_actividad_cod, Condicion? p_filtros, Ordenacion? p_orden, int? p_pagina, int? p_elementos)
    {
        lock (_almacen.Cerrojo)
        {
            Actividad v_actividad = ActividadesComun.Actividad(_almacen, p_actividad_cod);
            // DamePagina produces an array, so the whole projection is evaluated before the lock
            // is released.
            return Task.FromResult(v_actividad.Recursos
                .Select(v_recurso => new IActividadesRecursosDameLista.Recurso(ActividadesComun.Recurso(_almacen, v_actividad, v_recurso)))
                .DamePagina(p_filtros, p_orden, p_pagina, p_elementos));
        }
    }
}
