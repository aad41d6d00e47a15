/*
 * Declares looking up one configuration by its code, returned as a record nested in this
 * interface.
 */
namespace Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Configuraciones;

/// <summary>
/// Devuelve una configuración.
/// </summary>
public interface IConfiguracionesDameFicha
{
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.InexistenciaException">No existe la configuración.</exception>
    Task<Configuracion> EjecutaAsync(string cod);

    /// <summary>
    /// Semana uses this record's own nested enum, so the same-named enums of the other
    /// configuration interfaces must be converted before assigning.
    /// </summary>
    public record Configuracion(string Cod, string Nombre, string Modo_cod, string[] Reglas_cod, bool Particion, Configuracion.ConfiguracionSemana Semana)
    {
        public enum ConfiguracionSemana { Lunes, Domingo }
    }
}
