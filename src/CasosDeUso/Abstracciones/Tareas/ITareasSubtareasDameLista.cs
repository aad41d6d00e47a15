using Dalrazo.Filtros;

namespace Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Tareas;

/// <summary>
/// Devuelve las subtareas de una tarea con sus tiempos.
/// </summary>
public interface ITareasSubtareasDameLista
{
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.InexistenciaException">No existe la tarea.</exception>
    Task<Subtarea[]> EjecutaAsync(string p_tarea_cod, Condicion? p_filtros, Ordenacion? p_orden, int? p_pagina, int? p_elementos);

    public record Subtarea(string Subtarea_cod, decimal Tiempo);
}
