namespace Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Empresas;

/// <summary>
/// Crea una empresa, unida al usuario identificado.
/// </summary>
public interface IEmpresasCrea
{
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.ParametrosIncorrectosException">La configuración no existe.</exception>
    Task<Empresa> EjecutaAsync(string p_nombre, string p_configuracion_cod, Dictionary<string, string>? p_datos_extra);

    public record Empresa(string Cod, string Nombre, string Configuracion_cod, string Configuracion_nom, Dictionary<string, string>? Datos_extra);
}
