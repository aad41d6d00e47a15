using Dalrazo.Filtros;

namespace Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Tareas;

/// <summary>
/// Devuelve los artículos que consume una tarea, con el nombre, la descripción, la imagen y la unidad del artículo.
/// </summary>
public interface ITareasConsumosDameLista
{
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.InexistenciaException">No existe la tarea.</exception>
    Task<Consumo[]> EjecutaAsync(string p_tarea_cod, Condicion? p_filtros, Ordenacion? p_orden, int? p_pagina, int? p_elementos);

    public record Consumo(string Articulo_cod, string Articulo_nom, string? Articulo_des, string? Articulo_ima, string Articulo_uni, decimal Cantidad);
}
