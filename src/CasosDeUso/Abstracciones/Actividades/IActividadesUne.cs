namespace Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades;

/// <summary>
/// Une una actividad con otra compatible (del mismo escenario y de la misma tarea), que desaparece; los tiempos, las subtareas y las cargas se suman.
/// </summary>
public interface IActividadesUne
{
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.InexistenciaException">Alguna de las actividades no existe.</exception>
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.OperacionDenegadaException">Las actividades no son compatibles.</exception>
    Task<Actividad> EjecutaAsync(string p_actividad_cod, string p_otra_actividad_cod);

    /// <summary>
    /// Ficha de una actividad, con la forma de la de <see cref="IActividadesAsigna"/>.
    /// </summary>
    public record Actividad : IActividadesAsigna.Actividad
    {
        public Actividad(IActividadesAsigna.Actividad p_actividad) : base(p_actividad) { }
    }
}
