using Dalrazo.Jsons.Modelos;

namespace Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Subtareas;

/// <summary>
/// Modifica un tipo de subtarea con operaciones JSON Patch sobre Nombre, Ajustable, Tipo y Datos_extra.
/// </summary>
public interface ISubtareasModifica
{
    /// <summary>
    /// Devuelve el tipo de subtarea modificado.
    /// </summary>
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.InexistenciaException">El tipo de subtarea no existe.</exception>
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.ParametrosIncorrectosException">Una operación falla o el resultado no es válido.</exception>
    Task<Subtarea> EjecutaAsync(string p_subtarea_cod, JsonPatchOperacion[] p_peticion);

    /// <summary>
    /// Devuelve las operaciones aplicadas.
    /// </summary>
    Task<JsonPatchOperacion[]> EjecutaJsonPatchAsync(string p_subtarea_cod, JsonPatchOperacion[] p_patch);

    public record Subtarea(string Cod, string Configuracion_cod, string Nombre, bool Ajustable, Subtarea.SubtareaTipo Tipo, Dictionary<string, string>? Datos_extra)
    {
        public enum SubtareaTipo { Unica, Inicial, Diaria }
    }
}
