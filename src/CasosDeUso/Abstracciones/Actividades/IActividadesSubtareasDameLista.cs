using Dalrazo.Filtros;

namespace Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades;

/// <summary>
/// Devuelve las subtareas de una actividad, filtradas, ordenadas y paginadas.
/// </summary>
public interface IActividadesSubtareasDameLista
{
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.InexistenciaException">La actividad no existe.</exception>
    Task<Subtarea[]> EjecutaAsync(string p_actividad_cod, Condicion? p_filtros, Ordenacion? p_orden, int? p_pagina, int? p_elementos);

    /// <summary>
    /// Subtarea de la actividad, con la forma del de <see cref="IActividadesSubtareasAsigna"/>.
    /// </summary>
    public record Subtarea : IActividadesSubtareasAsigna.Subtarea
    {
        public Subtarea(IActividadesSubtareasAsigna.Subtarea p_subtarea) : base(p_subtarea) { }
    }
}
