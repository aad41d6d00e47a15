using Dalrazo.Jsons.Modelos;

namespace Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Configuraciones;

/// <summary>
/// Modifica una configuración con operaciones JSON Patch sobre sus campos (/Nombre, /Modo_cod,
/// /Reglas_cod, /Particion, /Semana); sin operaciones la deja como está.
/// </summary>
public interface IConfiguracionesModifica
{
    /// <summary>Devuelve la configuración modificada.</summary>
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.InexistenciaException">No existe la configuración.</exception>
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.ParametrosIncorrectosException">Una operación falla o el resultado no es válido.</exception>
    Task<Configuracion> EjecutaAsync(string cod, JsonPatchOperacion[] p_operaciones);

    /// <summary>Devuelve las operaciones aplicadas.</summary>
    Task<JsonPatchOperacion[]> EjecutaJsonPatchAsync(string p_configuracion_cod, JsonPatchOperacion[] p_operaciones);

    public record Configuracion(string Cod, string Nombre, string Modo_cod, string[] Reglas_cod, bool Particion, Configuracion.ConfiguracionSemana Semana)
    {
        public enum ConfiguracionSemana { Lunes, Domingo }
    }
}
