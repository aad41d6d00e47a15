namespace Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades;

/// <summary>
/// Devuelve el recurso elegido en una actividad para una necesidad de recurso de su tarea.
/// </summary>
public interface IActividadesRecursosDameFicha
{
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.InexistenciaException">La actividad o el recurso de la actividad no existe.</exception>
    Task<Recurso> EjecutaAsync(string p_actividad_cod, int p_n_recurso);

    /// <summary>
    /// Recurso de la actividad, con la forma del de <see cref="IActividadesRecursosAsigna"/>.
    /// </summary>
    public record Recurso : IActividadesRecursosAsigna.Recurso
    {
        public Recurso(IActividadesRecursosAsigna.Recurso p_recurso) : base(p_recurso) { }
    }
}
