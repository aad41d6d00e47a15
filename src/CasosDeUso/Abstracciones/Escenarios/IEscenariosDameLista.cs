using Dalrazo.Filtros;

namespace Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Escenarios;

/// <summary>
/// Devuelve los escenarios de una planificación, filtrados, ordenados y paginados.
/// </summary>
public interface IEscenariosDameLista
{
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.InexistenciaException">No existe la planificación.</exception>
    Task<Escenario[]> EjecutaAsync(string p_planificacion_cod, Condicion? p_filtros, Ordenacion? p_orden, int? p_pagina, int? p_elementos);

    public record Escenario(string Cod, string Planificacion_cod, string Nombre, string Modo_cod, string[] Reglas_cod, Escenario.EscenarioEstado Estado)
    {
        public enum EscenarioEstado { Planificando, Planificado, Aplicando }
    }
}
