/*
 * Lists the articles of one planning and hands the projected records to DamePagina with the
 * caller's filters, order and paging.
 */
using Dalrazo.Filtros;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Articulos;

namespace Dalrazo.Planner.Api.CasosDeUso.Articulos;

public class ArticulosDameLista : IArticulosDameLista
{
    private readonly Almacen _almacen;

    public ArticulosDameLista(Almacen p_almacen) => _almacen = p_almacen;

    public Task<IArticulosDameLista.Articulo[]> EjecutaAsync(string p_planificacion_cod, Condicion? p_filtros, Ordenacion? p_orden, int? p_pagina, int? p_elementos)
    {
        lock (_almacen.Cerrojo)
        {
            // Checked first so an unknown planning throws InexistenciaException instead of giving
            // a list; a known planning with no articles passes an empty sequence on.
            ArticulosComun.Planificacion(_almacen, p_planificacion_cod);
            return Task.FromResult(_almacen.Articulos
                .Where(v_articulo => v_articulo.Planificacion_cod == p_planificacion_cod)
                .Select(v_articulo => new IArticulosDameLista.Articulo(v_articulo.Cod, v_articulo.Planificacion_cod, v_articulo.Nombre, v_articulo.Descripcion, v_articulo.Imagen, v_articulo.Unidad, v_articulo.Datos_extra))
                .DamePagina(p_filtros, p_orden, p_pagina, p_elementos));
        }
    }
}
