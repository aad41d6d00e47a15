using Dalrazo.Jsons.Modelos;

namespace Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades;

/// <summary>
/// Modifica con operaciones JSON Patch el tiempo (Tiempo) de una subtarea de la actividad y devuelve la subtarea o las operaciones aplicadas.
/// </summary>
public interface IActividadesSubtareasModifica
{
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.InexistenciaException">La actividad o su subtarea no existe.</exception>
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.OperacionDenegadaException">La clase de subtarea no es ajustable.</exception>
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.ParametrosIncorrectosException">Una operación no se puede aplicar o el tiempo es negativo.</exception>
    Task<Subtarea> EjecutaAsync(string p_actividad_cod, string p_subtarea_cod, JsonPatchOperacion[] p_operaciones);

    /// <inheritdoc cref="EjecutaAsync"/>
    Task<JsonPatchOperacion[]> EjecutaJsonPatchAsync(string p_actividad_cod, string p_subtarea_cod, JsonPatchOperacion[] p_operaciones);

    /// <summary>
    /// Subtarea de la actividad, con la forma del de <see cref="IActividadesSubtareasAsigna"/>.
    /// </summary>
    public record Subtarea : IActividadesSubtareasAsigna.Subtarea
    {
        public Subtarea(IActividadesSubtareasAsigna.Subtarea p_subtarea) : base(p_subtarea) { }
    }
}
