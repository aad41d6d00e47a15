/*
 * Lists the store's modes as code, name and description records, filtered, sorted and paged by
 * DamePagina; with no page size every mode is returned.
 */
using Dalrazo.Filtros;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Opciones;

namespace Dalrazo.Planner.Api.CasosDeUso.Opciones;

public class OpcionesModosDameLista : IOpcionesModosDameLista
{
    private readonly Almacen _almacen;

    public OpcionesModosDameLista(Almacen p_almacen) => _almacen = p_almacen;

    public Task<IOpcionesModosDameLista.Modo[]> EjecutaAsync(Condicion? p_filtros, Ordenacion? p_orden, int? p_pagina, int? p_elementos)
    {
        // A page or element count below 1 makes DamePagina throw ParametrosIncorrectosException.
        return Task.FromResult(_almacen.Opciones.Modos
            .Select(v_modo => new IOpcionesModosDameLista.Modo(v_modo.Cod, v_modo.Nombre, v_modo.Descripcion))
            .DamePagina(p_filtros, p_orden, p_pagina, p_elementos));
    }
}
