namespace Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Escenarios;

/// <summary>
/// Entrega el escenario al planificador; el escenario queda Planificando hasta que acaba.
/// </summary>
public interface IEscenariosReplanifica
{
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.InexistenciaException">No existe el escenario.</exception>
    Task EjecutaAsync(string p_escenario_cod);
}
