namespace Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Empresas;

/// <summary>
/// Devuelve la ficha de una empresa.
/// </summary>
public interface IEmpresasDameFicha
{
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.InexistenciaException">La empresa no existe.</exception>
    Task<Empresa> EjecutaAsync(string p_empresa_cod);

    public record Empresa(string Cod, string Nombre, string Configuracion_cod, string Configuracion_nom, Dictionary<string, string>? Datos_extra);
}
