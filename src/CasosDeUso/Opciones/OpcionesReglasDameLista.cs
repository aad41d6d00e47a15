/*
 * Lists the store's rules as code, name and description records, filtered, sorted and paged by
 * DamePagina; with no page size every rule is returned.
 */
using Dalrazo.Filtros;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Opciones;

namespace Dalrazo.Planner.Api.CasosDeUso.Opciones;

public class OpcionesReglasDameLista : IOpcionesReglasDameLista
{
    private readonly Almacen _almacen;

    public OpcionesReglasDameLista(Almacen p_almacen) => _almacen = p_almacen;

    public Task<IOpcionesReglasDameLista.Regla[]> EjecutaAsync(Condicion? p_filtros, Ordenacion? p_orden, int? p_pagina, int? p_elementos)
    {
        // A page or element count below 1 makes DamePagina throw ParametrosIncorrectosException.
        return Task.FromResult(_almacen.Opciones.Reglas
            .Select(v_regla => new IOpcionesReglasDameLista.Regla(v_regla.Cod, v_regla.Nombre, v_regla.Descripcion))
            .DamePagina(p_filtros, p_orden, p_pagina, p_elementos));
    }
}
