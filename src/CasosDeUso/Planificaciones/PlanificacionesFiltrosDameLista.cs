/*
 * Lists a planning's filters with their values, each field wrapped in a Campo, and hands them to
 * DamePagina for the caller's condition, order and page.
 */
using Dalrazo.Filtros;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Planificaciones;

namespace Dalrazo.Planner.Api.CasosDeUso.Planificaciones;

public class PlanificacionesFiltrosDameLista : IPlanificacionesFiltrosDameLista
{
    private readonly Almacen _almacen;

    public PlanificacionesFiltrosDameLista(Almacen p_almacen) => _almacen = p_almacen;

    public Task<IPlanificacionesFiltrosDameLista.Filtro[]> EjecutaAsync(string p_planificacion_cod, Condicion? p_filtros, Ordenacion? p_orden, int? p_pagina, int? p_elementos)
    {
        lock (_almacen.Cerrojo)
        {
            // An unknown planning throws InexistenciaException, and a planning with no filters
            // yields an empty array. Mapping and paging both run inside the lock.
            return Task.FromResult(_almacen.BuscaPlanificacion(p_planificacion_cod).Filtros
                .Select(v_filtro => new IPlanificacionesFiltrosDameLista.Filtro(v_filtro.Filtro_cod, v_filtro.Valores
                    .Select(v_valor => new IPlanificacionesFiltrosDameLista.Filtro.Valor(v_valor.Campos
                        .Select(v_campo => new IPlanificacionesFiltrosDameLista.Filtro.Valor.Campo(v_campo)).ToArray())).ToArray()))
                .DamePagina(p_filtros, p_orden, p_pagina, p_elementos));
        }
    }
}
