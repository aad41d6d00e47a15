namespace Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Filtros;

/// <summary>
/// Elimina una opción de un filtro.
/// </summary>
public interface IFiltrosOpcionesElimina
{
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.InexistenciaException">No existe el filtro o la opción.</exception>
    Task EjecutaAsync(string p_filtro_cod, int p_n_opcion);
}
