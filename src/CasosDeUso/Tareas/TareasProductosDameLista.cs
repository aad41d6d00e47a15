/*
 * Lists the articles a task produces, under the store's lock. It walks the task's Productos, looks
 * each article up by code in the store's article list, and returns the article's data with the
 * produced quantity, paged with DamePagina.
 */
using Dalrazo.Filtros;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Tareas;

namespace Dalrazo.Planner.Api.CasosDeUso.Tareas;

/// <summary>
/// Los artículos que produce una tarea, que trae la carga de la planificación, con los datos del artículo.
/// </summary>
public class TareasProductosDameLista : ITareasProductosDameLista
{
    private readonly Almacen _almacen;

    public TareasProductosDameLista(Almacen p_almacen) => _almacen = p_almacen;

    public Task<ITareasProductosDameLista.Articulo[]> EjecutaAsync(string p_tarea_cod, Condicion? p_filtros, Ordenacion? p_orden, int? p_pagina, int? p_elementos)
    {
        lock (_almacen.Cerrojo)
        {
            return Task.FromResult(_almacen.DameTarea(p_tarea_cod).Productos
                .Select(v_producto =>
                {
                    // An article code missing from the store still yields a row with that code and
                    // quantity. Its name and unit are empty and its description and image are
                    // null.
                    Articulo? v_articulo = _almacen.Articulos.FirstOrDefault(v_articulo => v_articulo.Cod == v_producto.Articulo_cod);
                    return new ITareasProductosDameLista.Articulo(v_producto.Articulo_cod, v_articulo?.Nombre ?? "", v_articulo?.Descripcion,
                        v_articulo?.Imagen, v_articulo?.Unidad ?? "", v_producto.Cantidad);
                })
                .DamePagina(p_filtros, p_orden, p_pagina, p_elementos));
        }
    }
}
