using Dalrazo.Filtros;

namespace Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Subtareas;

/// <summary>
/// Devuelve las tipos de subtarea de una configuración, filtradas, ordenadas y paginadas.
/// </summary>
public interface ISubtareasDameLista
{
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.InexistenciaException">La configuración no existe.</exception>
    Task<Subtarea[]> EjecutaAsync(string p_configuracion_cod, Condicion? p_filtros, Ordenacion? p_orden, int? p_pagina, int? p_elementos);

    public record Subtarea(string Cod, string Configuracion_cod, string Nombre, bool Ajustable, Subtarea.SubtareaTipo Tipo, Dictionary<string, string>? Datos_extra)
    {
        public enum SubtareaTipo { Unica, Inicial, Diaria }
    }
}
