/*
 * Removes a company by code under the store's lock. An unknown code throws InexistenciaException
 * from Busca rather than being ignored.
 */
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Empresas;

namespace Dalrazo.Planner.Api.CasosDeUso.Empresas;

public class EmpresasElimina : IEmpresasElimina
{
    private readonly Almacen _almacen;

    public EmpresasElimina(Almacen p_almacen) => _almacen = p_almacen;

    public Task EjecutaAsync(string p_empresa_cod)
    {
        lock (_almacen.Cerrojo)
        {
            _almacen.Empresas.Remove(Empresa.Busca(_almacen, p_empresa_cod));
        }
        return Task.CompletedTask;
    }
}
