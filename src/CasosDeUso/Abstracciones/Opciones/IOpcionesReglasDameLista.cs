using Dalrazo.Filtros;

namespace Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Opciones;

/// <summary>
/// Devuelve las reglas de planificación, filtradas, ordenadas y paginadas.
/// </summary>
public interface IOpcionesReglasDameLista
{
    Task<Regla[]> EjecutaAsync(Condicion? p_filtros, Ordenacion? p_orden, int? p_pagina, int? p_elementos);

    public record Regla(string Cod, string Nombre, string? Descripcion);
}
