/*
 * Maps every stored company to the interface's record, resolving its configuration name at read
 * time (empty if that configuration is gone). It pages the result through DamePagina with the
 * optional filter, order, page and size, all under the store's lock.
 */
using Dalrazo.Filtros;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Empresas;

namespace Dalrazo.Planner.Api.CasosDeUso.Empresas;

public class EmpresasDameLista : IEmpresasDameLista
{
    private readonly Almacen _almacen;

    public EmpresasDameLista(Almacen p_almacen) => _almacen = p_almacen;

    public Task<IEmpresasDameLista.Empresa[]> EjecutaAsync(Condicion? p_filtros, Ordenacion? p_orden, int? p_pagina, int? p_elementos)
    {
        lock (_almacen.Cerrojo)
        {
            return Task.FromResult(_almacen.Empresas
                .Select(v_empresa => new IEmpresasDameLista.Empresa(v_empresa.Cod, v_empresa.Nombre, v_empresa.Configuracion_cod, v_empresa.Configuracion_nom(_almacen), v_empresa.Datos_extra))
                .DamePagina(p_filtros, p_orden, p_pagina, p_elementos));
        }
    }
}
