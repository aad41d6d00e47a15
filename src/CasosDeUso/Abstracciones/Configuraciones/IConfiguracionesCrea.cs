namespace Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Configuraciones;

/// <summary>
/// Crea una configuración con un código nuevo.
/// </summary>
public interface IConfiguracionesCrea
{
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.ParametrosIncorrectosException">El nombre, el modo o una regla no son válidos.</exception>
    Task<Configuracion> EjecutaAsync(string nombre, string modo_cod, string[] reglas_cod, bool particion, ConfiguracionSemana semana);

    public enum ConfiguracionSemana { Lunes, Domingo }

    public record Configuracion(string Cod, string Nombre, string Modo_cod, string[] Reglas_cod, bool Particion, Configuracion.ConfiguracionSemana Semana)
    {
        public enum ConfiguracionSemana { Lunes, Domingo }
    }
}
