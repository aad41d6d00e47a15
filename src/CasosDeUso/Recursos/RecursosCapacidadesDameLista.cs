using Dalrazo.Filtros;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Recursos;

namespace Dalrazo.Planner.Api.CasosDeUso.Recursos;

public class RecursosCapacidadesDameLista : IRecursosCapacidadesDameLista
{
    private readonly Almacen _almacen;

    public RecursosCapacidadesDameLista(Almacen p_almacen) => _almacen = p_almacen;

    public Task<IRecursosCapacidadesDameLista.Capacidad[]> EjecutaAsync(string p_recurso_cod, IRecursosCapacidadesDameLista.Agrupacion? p_agrupacion, Condicion? p_filtros, Ordenacion? p_orden, int? p_pagina, int? p_elementos)
    {
        lock (_almacen.Cerrojo)
        {
            Recurso v_recurso = RecursosComun.Recurso(_almacen, p_recurso_cod);
            IEnumerable<RecursoCapacidad> v_capacidades = v_recurso.Capacidades.OrderBy(v_capacidad => v_capacidad.Inicio);
            if (p_agrupacion is null or IRecursosCapacidadesDameLista.Agrupacion.Ninguna)
            {
                return Task.FromResult(v_capacidades
                    .Select(v_capacidad => new IRecursosCapacidadesDameLista.Capacidad(v_capacidad.Inicio, v_capacidad.Fin, v_capacidad.Tiempo))
                    .DamePagina(p_filtros, p_orden, p_pagina, p_elementos));
            }
            DayOfWeek v_primer_dia = PrimerDiaDeLaSemana(v_recurso.Planificacion_cod);
            return Task.FromResult(v_capacidades
                .GroupBy(v_capacidad => Periodo(v_capacidad.Inicio, p_agrupacion.Value, v_primer_dia))
                .Select(v_periodo => new IRecursosCapacidadesDameLista.Capacidad(
                    v_periodo.Min(v_capacidad => v_capacidad.Inicio),
                    v_periodo.Max(v_capacidad => v_capacidad.Fin),
                    v_periodo.Sum(v_capacidad => v_capacidad.Tiempo)))
                .DamePagina(p_filtros, p_orden, p_pagina, p_elementos));
        }
    }

    /// <summary>
    /// El primer día de la semana según la configuración de la planificación: domingo si su Semana
/// es "Domingo", si no lunes.
    /// </summary>
    private DayOfWeek PrimerDiaDeLaSemana(string p_planificacion_cod)
    {
        string? v_configuracion_cod = _almacen.Planificaciones.FirstOrDefault(v_planificacion => v_planificacion.Cod == p_planificacion_cod)?.Configuracion_cod;
        string? v_semana = _almacen.Configuraciones.FirstOrDefault(v_configuracion => v_configuracion.Cod == v_configuracion_cod)?.Semana;
        return v_semana == "Domingo" ? DayOfWeek.Sunday : DayOfWeek.Monday;
    }

    /// <summary>
    /// El comienzo del periodo al que pertenece un instante (para Unica, uno solo para todos).
    /// </summary>
    private static DateTime Periodo(DateTime p_instante, IRecursosCapacidadesDameLista.Agrupacion p_agrupacion, DayOfWeek p_primer_dia)
    {
        return p_agrupacion switch
        {
            IRecursosCapacidadesDameLista.Agrupacion.Anual => new DateTime(p_instante.Year, 1, 1),
            IRecursosCapacidadesDameLista.Agrupacion.Mensual => new DateTime(p_instante.Year, p_instante.Month, 1),
            IRecursosCapacidadesDameLista.Agrupacion.Semanal => p_instante.Date.AddDays(-(((int)p_instante.DayOfWeek - (int)p_primer_dia + 7) % 7)),
            IRecursosCapacidadesDameLista.Agrupacion.Diaria => p_instante.Date,
            _ => DateTime.MinValue
        };
    }
}
