/*
 * Lists the categories of one configuration and pages them through DamePagina with the caller's
 * filters, order and paging, all inside the store's lock.
 */
using Dalrazo.Filtros;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Categorias;

namespace Dalrazo.Planner.Api.CasosDeUso.Categorias;

public class CategoriasDameLista : ICategoriasDameLista
{
    private readonly Almacen _almacen;

    public CategoriasDameLista(Almacen p_almacen) => _almacen = p_almacen;

    public Task<ICategoriasDameLista.Categoria[]> EjecutaAsync(string p_configuracion_cod, Condicion? p_filtros, Ordenacion? p_orden, int? p_pagina, int? p_elementos)
    {
        lock (_almacen.Cerrojo)
        {
            // Checked first so an unknown configuration throws InexistenciaException instead of
            // giving a list; a known configuration with no categories passes an empty sequence on
            // to DamePagina.
            Categoria.CompruebaConfiguracion(_almacen, p_configuracion_cod);
            return Task.FromResult(_almacen.Categorias
                .Where(v_categoria => v_categoria.Configuracion_cod == p_configuracion_cod)
                .Select(v_categoria => new ICategoriasDameLista.Categoria(v_categoria.Cod, v_categoria.Configuracion_cod, v_categoria.Nombre,
                    Enum.Parse<ICategoriasDameLista.Categoria.CategoriaTipo>(v_categoria.Tipo), v_categoria.Grupal, v_categoria.Datos_extra))
                .DamePagina(p_filtros, p_orden, p_pagina, p_elementos));
        }
    }
}
