using Dalrazo.Filtros;

namespace Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Opciones;

/// <summary>
/// Devuelve los modos de planificación, filtrados, ordenados y paginados.
/// </summary>
public interface IOpcionesModosDameLista
{
    Task<Modo[]> EjecutaAsync(Condicion? p_filtros, Ordenacion? p_orden, int? p_pagina, int? p_elementos);

    public record Modo(string Cod, string? Nombre, string? Descripcion);
}
