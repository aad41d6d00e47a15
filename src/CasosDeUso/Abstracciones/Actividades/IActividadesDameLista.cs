using Dalrazo.Filtros;

namespace Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades;

/// <summary>
/// Devuelve las actividades de un escenario, filtradas, ordenadas y paginadas, con los datos adicionales pedidos.
/// </summary>
public interface IActividadesDameLista
{
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.InexistenciaException">El escenario no existe.</exception>
    Task<Actividad[]> EjecutaAsync(string p_escenario_cod, Condicion? p_filtros, Ordenacion? p_orden, int? p_pagina, int? p_elementos, bool? p_extras, bool? p_extras_tarea, bool? p_extras_grupos_tarea, bool? p_extras_grupos_recursos, bool? p_extras_recursos, bool? p_extras_dependientes, bool? p_extras_dependencias, bool? p_extras_subtareas, bool? p_extras_cargas, bool? p_extras_consumos, bool? p_extras_productos);

    /// <summary>
    /// Ficha de una actividad, con la forma de la de <see cref="IActividadesAsigna"/>.
    /// </summary>
    public record Actividad : IActividadesAsigna.Actividad
    {
        public Actividad(IActividadesAsigna.Actividad p_actividad) : base(p_actividad) { }
    }
}
