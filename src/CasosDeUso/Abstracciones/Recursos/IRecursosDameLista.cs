using Dalrazo.Filtros;

namespace Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Recursos;

/// <summary>
/// Devuelve los recursos de una planificación, filtrados, ordenados y paginados; extras (o
/// extras_grupos, extras_capacidades) añade sus grupos (por la carga) y capacidades.
/// </summary>
public interface IRecursosDameLista
{
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.InexistenciaException">La planificación no existe.</exception>
    Task<Recurso[]> EjecutaAsync(string p_planificacion_cod, Condicion? p_filtros, Ordenacion? p_orden, int? p_pagina, int? p_elementos, bool? p_extras, bool? p_extras_grupos, bool? p_extras_capacidades);

    public record Recurso(string Cod, string Planificacion_cod, string Nombre, string? Descripcion, string? Imagen, string Categoria_cod, string Categoria_nom, DateTime? Inicio, DateTime? Fin, decimal Tiempo, Dictionary<string, string>? Datos_extra, Recurso.RecursoGrupo[]? Grupos, Recurso.RecursoCapacidad[]? Capacidades)
    {
        public record RecursoGrupo(string Cod, string Planificacion_cod, string Nombre, string? Descripcion, string? Imagen, string Categoria_cod, string Categoria_nom, Dictionary<string, string>? Datos_extra);

        public record RecursoCapacidad(DateTime Inicio, DateTime Fin, decimal Tiempo);
    }
}
