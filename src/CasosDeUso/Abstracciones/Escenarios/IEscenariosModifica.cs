using Dalrazo.Jsons.Modelos;

namespace Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Escenarios;

/// <summary>
/// Modifica el nombre, el modo o las reglas de un escenario con operaciones JSON Patch.
/// </summary>
public interface IEscenariosModifica
{
    /// <summary>Aplica las operaciones y devuelve el escenario.</summary>
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.InexistenciaException">No existe el escenario.</exception>
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.ParametrosIncorrectosException">Una operación no se puede aplicar o deja datos incorrectos.</exception>
    Task<Escenario> EjecutaAsync(string p_escenario_cod, JsonPatchOperacion[] p_operaciones);

    /// <summary>Aplica las operaciones y devuelve las operaciones aplicadas.</summary>
    Task<JsonPatchOperacion[]> EjecutaJsonPatchAsync(string p_escenario_cod, JsonPatchOperacion[] p_operaciones);

    public record Escenario(string Cod, string Planificacion_cod, string Nombre, string Modo_cod, string[] Reglas_cod, Escenario.EscenarioEstado Estado)
    {
        public enum EscenarioEstado { Planificando, Planificado, Aplicando }
    }
}
