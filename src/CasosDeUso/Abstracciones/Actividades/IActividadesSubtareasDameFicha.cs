namespace Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades;

/// <summary>
/// Devuelve una subtarea de una actividad.
/// </summary>
public interface IActividadesSubtareasDameFicha
{
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.InexistenciaException">La actividad o su subtarea no existe.</exception>
    Task<Subtarea> EjecutaAsync(string p_actividad_cod, string p_subtarea_cod);

    /// <summary>
    /// Subtarea de la actividad, con la forma del de <see cref="IActividadesSubtareasAsigna"/>.
    /// </summary>
    public record Subtarea : IActividadesSubtareasAsigna.Subtarea
    {
        public Subtarea(IActividadesSubtareasAsigna.Subtarea p_subtarea) : base(p_subtarea) { }
    }
}
