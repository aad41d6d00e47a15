using Dalrazo.Filtros;

namespace Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Tareas;

/// <summary>
/// Devuelve los recursos que necesita una tarea, cada uno con su opción por defecto.
/// </summary>
public interface ITareasRecursosDameLista
{
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.InexistenciaException">No existe la tarea.</exception>
    Task<Recurso[]> EjecutaAsync(string p_tarea_cod, Condicion? p_filtros, Ordenacion? p_orden, int? p_pagina, int? p_elementos);

    public record Recurso(int N_recurso, string Tipo, Recurso.RecursoOpcion? Opcion_por_defecto)
    {
        public record RecursoOpcion(int N_opcion, string Recurso_cod, string Recurso_nom, string? Recurso_des, string? Recurso_ima,
            decimal Porcentaje, string Categoria_cod, string Categoria_nom);
    }

    /// <summary>
    /// Una opción de un recurso de la tarea junto con el número y el tipo del recurso.
    /// </summary>
    public record Opcion(int N_recurso, string Tipo, int N_opcion, string Recurso_cod, string Recurso_nom, string? Recurso_des,
        string? Recurso_ima, decimal Porcentaje, string Categoria_cod, string Categoria_nom);
}
