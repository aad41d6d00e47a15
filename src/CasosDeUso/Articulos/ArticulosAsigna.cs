/*
 * Overwrites every editable field of an existing article inside the store's lock and returns a
 * snapshot of the result; the article's code and its planning are never changed here.
 */
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Articulos;

namespace Dalrazo.Planner.Api.CasosDeUso.Articulos;

public class ArticulosAsigna : IArticulosAsigna
{
    private readonly Almacen _almacen;

    public ArticulosAsigna(Almacen p_almacen) => _almacen = p_almacen;

    public Task<IArticulosAsigna.Articulo> EjecutaAsync(string p_articulo_cod, string p_nombre, string? p_descripcion, string? p_imagen, string p_unidad, Dictionary<string, string>? p_datos_extra)
    {
        lock (_almacen.Cerrojo)
        {
            // Throws InexistenciaException when no article has this code, before any field is
            // touched, so a missing code leaves the store unchanged.
            Articulo v_articulo = ArticulosComun.Articulo(_almacen, p_articulo_cod);
            v_articulo.Nombre = p_nombre;
            v_articulo.Descripcion = p_descripcion;
            v_articulo.Imagen = p_imagen;
            v_articulo.Unidad = p_unidad;
            v_articulo.Datos_extra = p_datos_extra;
            return Task.FromResult(new IArticulosAsigna.Articulo(v_articulo.Cod, v_articulo.Planificacion_cod, v_articulo.Nombre, v_articulo.Descripcion, v_articulo.Imagen, v_articulo.Unidad, v_articulo.Datos_extra));
        }
    }
}
