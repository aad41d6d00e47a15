namespace Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Recursos;

/// <summary>
/// Elimina un recurso.
/// </summary>
public interface IRecursosElimina
{
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.InexistenciaException">El recurso no existe.</exception>
    Task EjecutaAsync(string p_recurso_cod);
}
