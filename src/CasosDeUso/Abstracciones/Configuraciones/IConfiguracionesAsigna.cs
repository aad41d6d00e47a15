namespace Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Configuraciones;

/// <summary>
/// Asigna los valores de una configuración; un valor no dado (null) conserva el que tenía.
/// </summary>
public interface IConfiguracionesAsigna
{
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.InexistenciaException">No existe la configuración.</exception>
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.ParametrosIncorrectosException">El nombre, el modo o una regla no son válidos.</exception>
    Task<Configuracion> EjecutaAsync(string cod, string? p_nombre = null, string? p_modo_cod = null, string[]? p_reglas_cod = null, bool? p_particion = null, ConfiguracionSemana? p_semana = null);

    public enum ConfiguracionSemana { Lunes, Domingo }

    public record Configuracion(string Cod, string Nombre, string Modo_cod, string[] Reglas_cod, bool Particion, Configuracion.ConfiguracionSemana Semana)
    {
        public enum ConfiguracionSemana { Lunes, Domingo }
    }
}
