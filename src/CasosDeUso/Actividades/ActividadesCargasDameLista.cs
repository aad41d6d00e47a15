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
            IEnumerable<ActividadCarga> v_cargas = v_actividad.Cargas.OrderBy(v_carga => v_carga.Inicio);
            if (p_agrupacion is null or IActividadesCargasDameLista.Agrupacion.Ninguna)
            {
                return Task.FromResult(v_cargas
                    .Select(v_carga => new IActividadesCargasDameLista.Carga(v_carga.Inicio, v_carga.Fin, v_carga.Tiempo))
                    .DamePagina(p_filtros, p_orden, p_pagina, p_elementos));
            }
            DayOfWeek v_primer_dia = ActividadesComun.Configuracion(_almacen, v_actividad)?.Semana == "Domingo" ? DayOfWeek.Sunday : DayOfWeek.Monday;
            return Task.FromResult(v_cargas
                .GroupBy(v_carga => Periodo(v_carga.Inicio, p_agrupacion.Value, v_primer_dia))
                .Select(v_periodo => new IActividadesCargasDameLista.Carga(
                    v_periodo.Min(v_carga => v_carga.Inicio),
                    v_periodo.Max(v_carga => v_carga.Fin),
                    v_periodo.Sum(v_carga => v_carga.Tiempo)))
                .DamePagina(p_filtros, p_orden, p_pagina, p_elementos));
        }
    }

    /// <summary>
    /// El comienzo del periodo al que pertenece un instante (para Unica, uno solo para todos); la
    /// semana empieza el día que dice la configuración de la planificación.
    /// </summary>
    private static DateTime Periodo(DateTime p_instante, IActividadesCargasDameLista.Agrupacion p_agrupacion, DayOfWeek p_primer_dia)
    {
        return p_agrupacion switch
        {
            IActividadesCargasDameLista.Agrupacion.Anual => new DateTime(p_instante.Year, 1, 1),
            IActividadesCargasDameLista.Agrupacion.Mensual => new DateTime(p_instante.Year, p_instante.Month, 1),
            IActividadesCargasDameLista.Agrupacion.Semanal => p_instante.Date.AddDays(-(((int)p_instante.DayOfWeek - (int)p_primer_dia + 7) % 7)),
            IActividadesCargasDameLista.Agrupacion.Diaria => p_instante.Date,
            _ => DateTime.MinValue
        };
    }
}
