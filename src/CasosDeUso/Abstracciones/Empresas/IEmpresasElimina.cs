namespace Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Empresas;

/// <summary>
/// Elimina una empresa.
/// </summary>
public interface IEmpresasElimina
{
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.InexistenciaException">La empresa no existe.</exception>
    Task EjecutaAsync(string p_empresa_cod);
}
