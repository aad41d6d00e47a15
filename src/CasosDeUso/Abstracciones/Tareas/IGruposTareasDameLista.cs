using Dalrazo.Filtros;

namespace Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Tareas;

/// <summary>
/// Devuelve las tareas de un grupo, filtradas, ordenadas y paginadas.
/// </summary>
public interface IGruposTareasDameLista
{
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.InexistenciaException">No existe el grupo.</exception>
    Task<Tarea[]> EjecutaAsync(string p_grupo_cod, Condicion? p_filtros, Ordenacion? p_orden, int? p_pagina, int? p_elementos);

    public record Tarea(string Cod, string Planificacion_cod, string Nombre, string? Descripcion, string? Imagen, string Categoria_cod,
        string Categoria_nom, DateTime Creacion, DateTime? Plazo, bool Subcontratada, Dictionary<string, string>? Datos_extra);
}
