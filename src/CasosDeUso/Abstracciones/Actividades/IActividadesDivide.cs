namespace Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades;

/// <summary>
/// Divide una actividad por un instante en dos, a su izquierda y a su derecha; los tiempos, las subtareas y las cargas se reparten.
/// </summary>
public interface IActividadesDivide
{
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.InexistenciaException">La actividad no existe.</exception>
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.OperacionDenegadaException">La configuración no permite partir actividades o el instante no está dentro de la actividad.</exception>
    Task<Actividad[]> EjecutaAsync(string p_actividad_cod, DateTime p_instante);

    /// <summary>
    /// Ficha de una actividad, con la forma de la de <see cref="IActividadesAsigna"/>.
    /// </summary>
    public record Actividad : IActividadesAsigna.Actividad
    {
        public Actividad(IActividadesAsigna.Actividad p_actividad) : base(p_actividad) { }
    }
}
