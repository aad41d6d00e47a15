/*
 * Removes a resource by code from the store under its lock; an unknown code throws
 * InexistenciaException and removes nothing.
 */
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Recursos;

namespace Dalrazo.Planner.Api.CasosDeUso.Recursos;

public class RecursosElimina : IRecursosElimina
{
    private readonly Almacen _almacen;

    public RecursosElimina(Almacen p_almacen) => _almacen = p_almacen;

    public Task EjecutaAsync(string p_recurso_cod)
    {
        lock (_almacen.Cerrojo)
        {
            // The lookup and the removal share one lock, so the instance found is the one removed.
            _almacen.Recursos.Remove(RecursosComun.Recurso(_almacen, p_recurso_cod));
        }
        return Task.CompletedTask;
    }
}
