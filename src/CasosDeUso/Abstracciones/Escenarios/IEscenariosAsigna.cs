namespace Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Escenarios;

/// <summary>
/// Asigna el nombre, el modo y las reglas de un escenario.
/// </summary>
public interface IEscenariosAsigna
{
    /// <param name="p_modo_cod">Modo; null lo deja como está.</param>
    /// <param name="p_reglas_cod">Reglas; null las deja como están.</param>
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.InexistenciaException">No existe el escenario.</exception>
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.ParametrosIncorrectosException">Datos incorrectos.</exception>
    Task<Escenario> EjecutaAsync(string p_escenario_cod, string p_nombre, string? p_modo_cod, string[]? p_reglas_cod);

    public record Escenario(string Cod, string Planificacion_cod, string Nombre, string Modo_cod, string[] Reglas_cod, Escenario.EscenarioEstado Estado)
    {
        public enum EscenarioEstado { Planificando, Planificado, Aplicando }
    }
}
