/*
 * Deletes one of a company's own options for a filter under the Cerrojo lock. The lookup throws
 * first if anything is missing, so nothing is removed then. Other numbers are not renumbered; if
 * the highest number is deleted, the next creation reuses it.
 */
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Filtros;

namespace Dalrazo.Planner.Api.CasosDeUso.Filtros;

public class EmpresasFiltrosOpcionesElimina : IEmpresasFiltrosOpcionesElimina
{
    private readonly Almacen _almacen;

    public EmpresasFiltrosOpcionesElimina(Almacen p_almacen) => _almacen = p_almacen;

    public Task EjecutaAsync(string p_empresa_cod, string p_filtro_cod, int p_n_opcion)
    {
        lock (_almacen.Cerrojo)
        {
            _almacen.EmpresasFiltrosOpciones.Remove(_almacen.DameOpcionDeEmpresa(p_empresa_cod, p_filtro_cod, p_n_opcion));
            return Task.CompletedTask;
        }
    }
}
