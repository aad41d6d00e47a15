/*
 * Lists an activity's loads, optionally grouped into periods, then filtered, sorted and paged.
 */
using Dalrazo.Filtros;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades;

namespace Dalrazo.Planner.Api.CasosDeUso.Actividades;

public class ActividadesCargasDameLista : IActividadesCargasDameLista
{
    private readonly Almacen _almacen;

    public ActividadesCargasDameLista(Almacen p_almacen) => _almacen = p_almacen;

    public Task<IActividadesCargasDameLista.Carga[]> EjecutaAsync(string p_actividad_cod, IActividadesCargasDameLista.Agrupacion? p_agrupacion, Condicion? p_filtros, Ordenacion? p_orden, int? p_pagina, int? p_elementos)
    {
        lock (_almacen.Cerrojo)
        {
            Actividad v_actividad = ActividadesComun.Actividad(_almacen, p_actividad_cod);
            // A null grouping passes null to Periodos.Agrupa. The week comes from the
            // configuration of the planning of the activity's scenario, and is null when that
            // chain breaks. Paging runs after grouping, so filters see the grouped periods.
            return Task.FromResult(Periodos.Agrupa(v_actividad.Cargas.Select(v_carga => (v_carga.Inicio, v_carga.Fin, v_carga.Tiempo)), p_agrupacion?.ToString(), ActividadesComun.Configuracion(_almacen, v_actividad)?.Semana)
                .Select(v_carga => new IActividadesCargasDameLista.Carga(v_carga.Inicio, v_carga.Fin, v_carga.Tiempo))
                .DamePagina(p_filtros, p_orden, p_pagina, p_elementos));
        }
    }
}
