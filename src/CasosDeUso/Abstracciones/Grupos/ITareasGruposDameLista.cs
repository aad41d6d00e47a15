using Dalrazo.Filtros;

namespace Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Grupos;

/// <summary>
/// Devuelve los grupos a los que pertenece una tarea, filtrados, ordenados y paginados.
/// </summary>
public interface ITareasGruposDameLista
{
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.InexistenciaException">No existe la tarea.</exception>
    Task<Grupo[]> EjecutaAsync(string p_tarea_cod, Condicion? p_filtros, Ordenacion? p_orden, int? p_pagina, int? p_elementos);

    public record Grupo(string Cod, string Planificacion_cod, string Nombre, string? Descripcion, string? Imagen, string Categoria_cod,
        string Categoria_nom, Dictionary<string, string>? Datos_extra);
}
