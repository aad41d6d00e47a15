namespace Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Subtareas;

/// <summary>
/// Elimina un tipo de subtarea.
/// </summary>
public interface ISubtareasElimina
{
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.InexistenciaException">El tipo de subtarea no existe.</exception>
    Task EjecutaAsync(string p_subtarea_cod);
}
