namespace Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Escenarios;

/// <summary>
/// Crea un escenario de una planificación, en blanco o a partir de otro escenario.
/// </summary>
public interface IEscenariosCrea
{
    /// <param name="p_escenario_cod">Escenario del que parte el nuevo (su modo, reglas y actividades); null para ninguno.</param>
    /// <param name="p_modo_cod">Modo; null toma el del escenario de partida o el de la configuración.</param>
    /// <param name="p_reglas_cod">Reglas; null toma las del escenario de partida o las de la configuración.</param>
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.InexistenciaException">No existe la planificación o el escenario de partida.</exception>
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.ParametrosIncorrectosException">Datos incorrectos.</exception>
    Task<Escenario> EjecutaAsync(string p_planificacion_cod, string? p_escenario_cod, string p_nombre, string? p_modo_cod, string[]? p_reglas_cod);

    public record Escenario(string Cod, string Planificacion_cod, string Nombre, string Modo_cod, string[] Reglas_cod, Escenario.EscenarioEstado Estado)
    {
        public enum EscenarioEstado { Planificando, Planificado, Aplicando }
    }
}
