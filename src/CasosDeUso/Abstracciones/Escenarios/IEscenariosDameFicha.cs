namespace Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Escenarios;

/// <summary>
/// Devuelve la ficha de un escenario.
/// </summary>
public interface IEscenariosDameFicha
{
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.InexistenciaException">No existe el escenario.</exception>
    Task<Escenario> EjecutaAsync(string p_escenario_cod);

    public record Escenario(string Cod, string Planificacion_cod, string Nombre, string Modo_cod, string[] Reglas_cod, Escenario.EscenarioEstado Estado)
    {
        public enum EscenarioEstado { Planificando, Planificado, Aplicando }
    }
}
