using Dalrazo.Filtros;

namespace Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Avisos;

/// <summary>
/// Devuelve los avisos de un escenario, filtrados, ordenados y paginados.
/// </summary>
public interface IAvisosDameLista
{
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.InexistenciaException">No existe el escenario.</exception>
    Task<Aviso[]> EjecutaAsync(string p_escenario_cod, Condicion? p_filtros, Ordenacion? p_orden, int? p_pagina, int? p_elementos);

    public record Aviso(string Cod, string Escenario_cod, string? Tarea_cod, string? Tarea_nom, string Titulo, string Subtitulo, Aviso.AvisoTipo Tipo, string? Recurso_cod, string? Articulo_cod, DateTime Fecha, string Descripcion, string Solucion, bool Ignorado)
    {
        public enum AvisoTipo { Incapacidad, Retraso, Sobrecarga, Carencia, Dependencia }
    }
}
