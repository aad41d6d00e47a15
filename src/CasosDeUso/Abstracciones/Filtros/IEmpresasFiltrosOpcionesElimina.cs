namespace Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Filtros;

/// <summary>
/// Elimina una opción propia de una empresa de un filtro.
/// </summary>
public interface IEmpresasFiltrosOpcionesElimina
{
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.InexistenciaException">No existe la empresa, el filtro en su configuración o la opción.</exception>
    Task EjecutaAsync(string p_empresa_cod, string p_filtro_cod, int p_n_opcion);
}
