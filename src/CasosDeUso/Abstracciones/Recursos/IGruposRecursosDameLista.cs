using Dalrazo.Filtros;

namespace Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Recursos;

/// <summary>
/// Devuelve los recursos de un grupo (los que trajo la carga de la planificación), filtrados,
/// ordenados y paginados.
/// </summary>
public interface IGruposRecursosDameLista
{
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.InexistenciaException">El grupo no existe.</exception>
    Task<Recurso[]> EjecutaAsync(string p_grupo_cod, Condicion? p_filtros, Ordenacion? p_orden, int? p_pagina, int? p_elementos);

    public record Recurso(string Cod, string Planificacion_cod, string Nombre, string? Descripcion, string? Imagen, string Categoria_cod, string Categoria_nom, DateTime? Inicio, DateTime? Fin, decimal Tiempo, Dictionary<string, string>? Datos_extra, Recurso.RecursoGrupo[]? Grupos, Recurso.RecursoCapacidad[]? Capacidades)
    {
        public record RecursoGrupo(string Cod, string Planificacion_cod, string Nombre, string? Descripcion, string? Imagen, string Categoria_cod, string Categoria_nom, Dictionary<string, string>? Datos_extra);

        public record RecursoCapacidad(DateTime Inicio, DateTime Fin, decimal Tiempo);
    }
}
