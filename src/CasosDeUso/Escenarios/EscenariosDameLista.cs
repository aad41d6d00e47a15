/*
 * Lists the scenarios of one planning under the store's lock, paged through DamePagina with the
 * optional filter, order, page and size.
 */
using Dalrazo.CasosDeUso.Excepciones;
using Dalrazo.Filtros;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Escenarios;

namespace Dalrazo.Planner.Api.CasosDeUso.Escenarios;

public class EscenariosDameLista : IEscenariosDameLista
{
    private readonly Almacen _almacen;

    public EscenariosDameLista(Almacen p_almacen) => _almacen = p_almacen;

    public Task<IEscenariosDameLista.Escenario[]> EjecutaAsync(string p_planificacion_cod, Condicion? p_filtros, Ordenacion? p_orden, int? p_pagina, int? p_elementos)
    {
        lock (_almacen.Cerrojo)
        {
            // The planning is checked first, so an unknown planning throws InexistenciaException
            // rather than looking the same as a planning with no scenarios.
            if (!_almacen.Planificaciones.Any(v_planificacion => v_planificacion.Cod == p_planificacion_cod))
                throw new InexistenciaException($"No existe la planificación '{p_planificacion_cod}'.");
            return Task.FromResult(_almacen.Escenarios
                .Where(v_escenario => v_escenario.Planificacion_cod == p_planificacion_cod)
                .Select(v_escenario => new IEscenariosDameLista.Escenario(v_escenario.Cod, v_escenario.Planificacion_cod, v_escenario.Nombre, v_escenario.Modo_cod, v_escenario.Reglas_cod.ToArray(), Enum.Parse<IEscenariosDameLista.Escenario.EscenarioEstado>(v_escenario.Estado)))
                .DamePagina(p_filtros, p_orden, p_pagina, p_elementos));
        }
    }
}
