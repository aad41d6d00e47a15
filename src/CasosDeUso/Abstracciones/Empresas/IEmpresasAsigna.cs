namespace Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Empresas;

/// <summary>
/// Sustituye el nombre, la configuración y los datos extra de una empresa.
/// </summary>
public interface IEmpresasAsigna
{
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.InexistenciaException">La empresa no existe.</exception>
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.ParametrosIncorrectosException">La configuración no existe.</exception>
    Task<Empresa> EjecutaAsync(string p_empresa_cod, string p_nombre, string p_configuracion_cod, Dictionary<string, string>? p_datos_extra);

    public record Empresa(string Cod, string Nombre, string Configuracion_cod, string Configuracion_nom, Dictionary<string, string>? Datos_extra);
}
