using Dalrazo.Filtros;

namespace Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Ajustes;

/// <summary>
/// Devuelve los ajustes de un usuario, filtrados, ordenados y paginados.
/// </summary>
public interface IAjustesDameLista
{
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.InexistenciaException">No existe el usuario.</exception>
    Task<Ajuste[]> EjecutaAsync(string p_usuario_cod, Condicion? p_filtros, Ordenacion? p_orden, int? p_pagina, int? p_elementos);

    public record Ajuste(string Cod, object? Datos);
}
