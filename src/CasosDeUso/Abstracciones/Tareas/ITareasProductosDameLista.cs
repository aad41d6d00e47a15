using Dalrazo.Filtros;

namespace Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Tareas;

/// <summary>
/// Devuelve los artículos que produce una tarea, con los datos del artículo y la cantidad.
/// </summary>
public interface ITareasProductosDameLista
{
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.InexistenciaException">No existe la tarea.</exception>
    Task<Articulo[]> EjecutaAsync(string p_tarea_cod, Condicion? p_filtros, Ordenacion? p_orden, int? p_pagina, int? p_elementos);

    public record Articulo(string Cod, string Nombre, string? Descripcion, string? Imagen, string Unidad, decimal Cantidad);
}
