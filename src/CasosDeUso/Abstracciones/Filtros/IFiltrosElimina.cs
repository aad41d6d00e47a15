namespace Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Filtros;

/// <summary>
/// Elimina un filtro con sus opciones y las de las empresas.
/// </summary>
public interface IFiltrosElimina
{
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.InexistenciaException">No existe el filtro.</exception>
    Task EjecutaAsync(string p_filtro_cod);
}
