/*
 * Removes one article by code inside the store's lock; an unknown code throws
 * InexistenciaException, so a missing article is reported rather than ignored.
 */
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Articulos;

namespace Dalrazo.Planner.Api.CasosDeUso.Articulos;

public class ArticulosElimina : IArticulosElimina
{
    private readonly Almacen _almacen;

    public ArticulosElimina(Almacen p_almacen) => _almacen = p_almacen;

    public Task EjecutaAsync(string p_articulo_cod)
    {
        lock (_almacen.Cerrojo)
        {
            _almacen.Articulos.Remove(ArticulosComun.Articulo(_almacen, p_articulo_cod));
        }
        return Task.CompletedTask;
    }
}
