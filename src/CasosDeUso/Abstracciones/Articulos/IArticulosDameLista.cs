using Dalrazo.Filtros;

namespace Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Articulos;

/// <summary>
/// Devuelve los artículos de una planificación, filtrados, ordenados y paginados.
/// </summary>
public interface IArticulosDameLista
{
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.InexistenciaException">La planificación no existe.</exception>
    Task<Articulo[]> EjecutaAsync(string p_planificacion_cod, Condicion? p_filtros, Ordenacion? p_orden, int? p_pagina, int? p_elementos);

    public record Articulo(string Cod, string Planificacion_cod, string Nombre, string? Descripcion, string? Imagen, string Unidad, Dictionary<string, string>? Datos_extra);
}
