using Dalrazo.Filtros;

namespace Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades;

/// <summary>
/// Devuelve las cargas de una actividad sumadas por periodo, filtradas, ordenadas y paginadas.
/// </summary>
public interface IActividadesCargasDameLista
{
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.InexistenciaException">La actividad no existe.</exception>
    Task<Carga[]> EjecutaAsync(string p_actividad_cod, Agrupacion? p_agrupacion, Condicion? p_filtros, Ordenacion? p_orden, int? p_pagina, int? p_elementos);

    /// <summary>
    /// Periodo por el que se suman las cargas; sin agrupación (o Ninguna) cada una va sola.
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
    /// Carga de un periodo: su primer inicio, su último fin y la suma de sus tiempos (minutos).
    /// </summary>
    public record Carga(DateTime Inicio, DateTime Fin, decimal Tiempo);
}
