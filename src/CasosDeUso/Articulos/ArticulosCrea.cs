/*
 * Adds a new article to an existing planning inside the store's lock and returns its snapshot,
 * taking the code from the store's shared counter.
 */
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Articulos;

namespace Dalrazo.Planner.Api.CasosDeUso.Articulos;

public class ArticulosCrea : IArticulosCrea
{
    private readonly Almacen _almacen;

    public ArticulosCrea(Almacen p_almacen) => _almacen = p_almacen;

    public Task<IArticulosCrea.Articulo> EjecutaAsync(string p_planificacion_cod, string p_nombre, string? p_descripcion, string? p_imagen, string p_unidad, Dictionary<string, string>? p_datos_extra)
    {
        lock (_almacen.Cerrojo)
        {
            // Called only for its exception: an unknown planning stops here before a code is
            // consumed or anything is added.
            ArticulosComun.Planificacion(_almacen, p_planificacion_cod);
            // NuevoCod's counter is shared with categories, so codes are unique across both; e.g.
            // if a category took "1", this article gets "2".
            Articulo v_articulo = new()
            {
                Cod = _almacen.NuevoCod(),
                Planificacion_cod = p_planificacion_cod,
                Nombre = p_nombre,
                Descripcion = p_descripcion,
                Imagen = p_imagen,
                Unidad = p_unidad,
                Datos_extra = p_datos_extra
            };
            _almacen.Articulos.Add(v_articulo);
            return Task.FromResult(new IArticulosCrea.Articulo(v_articulo.Cod, v_articulo.Planificacion_cod, v_articulo.Nombre, v_articulo.Descripcion, v_articulo.Imagen, v_articulo.Unidad, v_articulo.Datos_extra));
        }
    }
}
