/*
 * Returns a snapshot of one article by its code, read inside the store's lock so a concurrent edit
 * is never seen half applied; an unknown code throws InexistenciaException.
 */
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Articulos;

namespace Dalrazo.Planner.Api.CasosDeUso.Articulos;

public class ArticulosDameFicha : IArticulosDameFicha
{
    private readonly Almacen _almacen;

    public ArticulosDameFicha(Almacen p_almacen) => _almacen = p_almacen;

    public Task<IArticulosDameFicha.Articulo> EjecutaAsync(string p_articulo_cod)
    {
        lock (_almacen.Cerrojo)
        {
            Articulo v_articulo = ArticulosComun.Articulo(_almacen, p_articulo_cod);
            return Task.FromResult(new IArticulosDameFicha.Articulo(v_articulo.Cod, v_articulo.Planificacion_cod, v_articulo.Nombre, v_articulo.Descripcion, v_articulo.Imagen, v_articulo.Unidad, v_articulo.Datos_extra));
        }
    }
}
