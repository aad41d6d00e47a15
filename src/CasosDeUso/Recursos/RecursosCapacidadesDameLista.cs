/*
 * Returns a resource's capacity periods, optionally grouped, then filtered, ordered and paged.
 * Under the store lock the capacities become (start, end, time) tuples. These go to
 * Periodos.Agrupa together with the grouping name and the week setting of the planning's
 * configuration, and the grouped periods are mapped to result records.
 */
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
            // An unknown resource code throws InexistenciaException before any grouping.
            Recurso v_recurso = RecursosComun.Recurso(_almacen, p_recurso_cod);
            // A null grouping is passed on as a null string; otherwise the enum member's name is
            // passed.
            return Task.FromResult(Periodos.Agrupa(v_recurso.Capacidades.Select(v_capacidad => (v_capacidad.Inicio, v_capacidad.Fin, v_capacidad.Tiempo)), p_agrupacion?.ToString(), Semana(v_recurso.Planificacion_cod))
                .Select(v_capacidad => new IRecursosCapacidadesDameLista.Capacidad(v_capacidad.Inicio, v_capacidad.Fin, v_capacidad.Tiempo))
                .DamePagina(p_filtros, p_orden, p_pagina, p_elementos));
        }
    }

    /// <summary>
    /// La Semana de la configuración de la planificación.
    /// </summary>
    private string? Semana(string p_planificacion_cod)
    {
        // Either lookup may find nothing. An unknown planning gives a null configuration code, and
        // a missing configuration makes Semana return null instead of throwing.
        string? v_configuracion_cod = _almacen.Planificaciones.FirstOrDefault(v_planificacion => v_planificacion.Cod == p_planificacion_cod)?.Configuracion_cod;
        return _almacen.Configuraciones.FirstOrDefault(v_configuracion => v_configuracion.Cod == v_configuracion_cod)?.Semana;
    }
}
