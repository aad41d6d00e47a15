namespace Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Configuraciones;

/// <summary>
/// Asigna los valores de una configuración.
/// </summary>
public interface IConfiguracionesAsigna
{
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.InexistenciaException">No existe la configuración.</exception>
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.ParametrosIncorrectosException">El nombre, el modo o una regla no son válidos.</exception>
    Task<Configuracion> EjecutaAsync(string cod, string p_nombre, string p_modo_cod, string[] p_reglas_cod, bool p_particion, ConfiguracionSemana p_semana);

    public enum ConfiguracionSemana { Lunes, Domingo }

    public record Configuracion(string Cod, string Nombre, string Modo_cod, string[] Reglas_cod, bool Particion, Configuracion.ConfiguracionSemana Semana)
    {
        public enum ConfiguracionSemana { Lunes, Domingo }
    }
}
