using Dalrazo.Jsons.Modelos;

namespace Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Empresas;

/// <summary>
/// Modifica una empresa con operaciones JSON Patch sobre Nombre, Configuracion_cod y Datos_extra.
/// </summary>
public interface IEmpresasModifica
{
    /// <summary>
    /// Devuelve la empresa modificada.
    /// </summary>
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.InexistenciaException">La empresa no existe.</exception>
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.ParametrosIncorrectosException">Una operación falla o el resultado no es válido.</exception>
    Task<Empresa> EjecutaAsync(string p_empresa_cod, JsonPatchOperacion[] p_peticion);

    /// <summary>
    /// Devuelve las operaciones aplicadas.
    /// </summary>
    Task<JsonPatchOperacion[]> EjecutaJsonPatchAsync(string p_empresa_cod, JsonPatchOperacion[] p_patch);

    public record Empresa(string Cod, string Nombre, string Configuracion_cod, string Configuracion_nom, Dictionary<string, string>? Datos_extra);
}
