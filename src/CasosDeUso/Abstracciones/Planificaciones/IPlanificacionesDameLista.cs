/*
 * Declares the paged listing of a company's plannings, shaped by an optional condition, ordering,
 * page and page size. Each item has the same fields as the single planning record.
 */
using Dalrazo.Filtros;

namespace Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Planificaciones;

/// <summary>
/// Devuelve las planificaciones de una empresa, filtradas, ordenadas y paginadas.
/// </summary>
public interface IPlanificacionesDameLista
{
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.InexistenciaException">La empresa no existe.</exception>
    Task<Planificacion[]> EjecutaAsync(string p_empresa_cod, Condicion? p_filtros, Ordenacion? p_orden, int? p_pagina, int? p_elementos);

    public record Planificacion(string Cod, string Empresa_cod, string Configuracion_cod, string Configuracion_nom, string Nombre, int Cantidad_tareas, DateOnly Inicio, DateOnly Fin, DateTime? Cargada, DateTime? Aplicada, string? Escenario_cod, Planificacion.PlanificacionEstado Estado, Planificacion.Filtro[] Filtros)
    {
        public enum PlanificacionEstado { Cargando, SinAplicar, Aplicando, Aplicada }

        /// <summary>
        /// Unlike the filter assignment contracts, which wrap each field in a Campo record, these
        /// values carry their fields as a bare object array.
        /// </summary>
        public record Filtro(string Filtro_cod, Filtro.Valor[] Valores)
        {
            public record Valor(object?[] Campos);
        }
    }
}
