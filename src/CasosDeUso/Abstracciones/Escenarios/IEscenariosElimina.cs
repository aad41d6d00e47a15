namespace Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Escenarios;

/// <summary>
/// Elimina un escenario con sus actividades y avisos.
/// </summary>
public interface IEscenariosElimina
{
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.InexistenciaException">No existe el escenario.</exception>
    Task EjecutaAsync(string p_escenario_cod);
}
