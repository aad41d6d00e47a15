namespace Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Escenarios;

/// <summary>
/// Aplica el escenario a su planificación: entrega sus actividades al sistema de producción.
/// </summary>
public interface IEscenariosAplica
{
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.InexistenciaException">No existe el escenario o su planificación.</exception>
    Task EjecutaAsync(string p_escenario_cod);
}
