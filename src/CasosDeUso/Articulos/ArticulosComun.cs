using Dalrazo.CasosDeUso.Excepciones;

namespace Dalrazo.Planner.Api.CasosDeUso.Articulos;

/// <summary>
/// Búsquedas comunes de los casos de uso de artículos (dentro del cerrojo del almacén).
/// </summary>
internal static class ArticulosComun
{
    /// <summary>
    /// La planificación del código dado.
    /// </summary>
    /// <exception cref="InexistenciaException">No existe.</exception>
    public static Planificacion Planificacion(Almacen p_almacen, string p_planificacion_cod)
    {
        return p_almacen.Planificaciones.FirstOrDefault(v_planificacion => v_planificacion.Cod == p_planificacion_cod)
            ?? throw new InexistenciaException($"No existe la planificación '{p_planificacion_cod}'.");
    }

    /// <summary>
    /// El artículo del código dado.
    /// </summary>
    /// <exception cref="InexistenciaException">No existe.</exception>
    public static Articulo Articulo(Almacen p_almacen, string p_articulo_cod)
    {
        return p_almacen.Articulos.FirstOrDefault(v_articulo => v_articulo.Cod == p_articulo_cod)
            ?? throw new InexistenciaException($"No existe el artículo '{p_articulo_cod}'.");
    }
}
