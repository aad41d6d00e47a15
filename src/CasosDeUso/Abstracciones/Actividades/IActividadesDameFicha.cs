namespace Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades;

/// <summary>
/// Devuelve la ficha de una actividad con los datos adicionales pedidos.
/// </summary>
public interface IActividadesDameFicha
{
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.InexistenciaException">La actividad no existe.</exception>
    Task<Actividad> EjecutaAsync(string p_actividad_cod, bool? p_extras, bool? p_extras_tarea, bool? p_extras_grupos_tarea, bool? p_extras_grupos_recursos, bool? p_extras_recursos, bool? p_extras_dependientes, bool? p_extras_dependencias, bool? p_extras_subtareas, bool? p_extras_cargas, bool? p_extras_consumos, bool? p_extras_productos);

    /// <summary>
    /// Ficha de una actividad, con la forma de la de <see cref="IActividadesAsigna"/>.
    /// </summary>
    public record Actividad : IActividadesAsigna.Actividad
    {
        public Actividad(IActividadesAsigna.Actividad p_actividad) : base(p_actividad) { }
    }
}
