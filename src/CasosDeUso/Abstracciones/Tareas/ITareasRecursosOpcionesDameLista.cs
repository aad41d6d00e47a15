using Dalrazo.Filtros;

namespace Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Tareas;

/// <summary>
/// Devuelve las opciones de uno de los recursos que necesita una tarea, con los datos del recurso.
/// </summary>
public interface ITareasRecursosOpcionesDameLista
{
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.InexistenciaException">No existe la tarea o no necesita ese recurso.</exception>
    Task<Opcion[]> EjecutaAsync(string p_tarea_cod, int p_n_recurso, Condicion? p_filtros, Ordenacion? p_orden, int? p_pagina, int? p_elementos);

    public record Opcion(int N_opcion, string Recurso_cod, string Recurso_nom, string? Recurso_des, string? Recurso_ima, decimal Porcentaje,
        string Categoria_cod, string Categoria_nom);
}
