using Dalrazo.Filtros;

namespace Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Recursos;

/// <summary>
/// Devuelve las capacidades de un recurso (las que trajo la carga de la planificación) sumadas por
/// periodo, filtradas, ordenadas y paginadas.
/// </summary>
public interface IRecursosCapacidadesDameLista
{
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.InexistenciaException">El recurso no existe.</exception>
    Task<Capacidad[]> EjecutaAsync(string p_recurso_cod, Agrupacion? p_agrupacion, Condicion? p_filtros, Ordenacion? p_orden, int? p_pagina, int? p_elementos);

    /// <summary>
    /// Periodo por el que se suman las capacidades; sin agrupación (o Ninguna) cada una va sola.
    /// </summary>
    public enum Agrupacion
    {
        Ninguna,
        Unica,
        Anual,
        Mensual,
        Semanal,
        Diaria
    }

    /// <summary>
    /// Capacidad de un periodo: su primer inicio, su último fin y la suma de sus tiempos (minutos).
    /// </summary>
    public record Capacidad(DateTime Inicio, DateTime Fin, decimal Tiempo);
}
