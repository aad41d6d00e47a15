using Dalrazo.Filtros;

namespace Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades;

/// <summary>
/// Devuelve los recursos elegidos en una actividad, filtrados, ordenados y paginados.
/// </summary>
public interface IActividadesRecursosDameLista
{
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.InexistenciaException">La actividad no existe.</exception>
    Task<Recurso[]> EjecutaAsync(string p_actividad_cod, Condicion? p_filtros, Ordenacion? p_orden, int? p_pagina, int? p_elementos);

    /// <summary>
    /// Recurso de la actividad, con la forma del de <see cref="IActividadesRecursosAsigna"/>.
    /// </summary>
    public record Recurso : IActividadesRecursosAsigna.Recurso
    {
        public Recurso(IActividadesRecursosAsigna.Recurso p_recurso) : base(p_recurso) { }
    }
}
