using Dalrazo.Filtros;

namespace Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Planificaciones;

/// <summary>
/// Devuelve los filtros de una planificación, filtrados, ordenados y paginados.
/// </summary>
public interface IPlanificacionesFiltrosDameLista
{
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.InexistenciaException">La planificación no existe.</exception>
    Task<Filtro[]> EjecutaAsync(string p_planificacion_cod, Condicion? p_filtros, Ordenacion? p_orden, int? p_pagina, int? p_elementos);

    public record Filtro(string Filtro_cod, Filtro.Valor[] Valores)
    {
        public record Valor(Valor.Campo[] Campos)
        {
            public record Campo(object? Valor);
        }
    }
}
