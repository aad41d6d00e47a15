/*
 * Lists a company's own options for one filter, sorted by option number and then handed to
 * DamePagina along with the request's condition, sort and page arguments. Everything is read under
 * the Cerrojo lock.
 */
using Dalrazo.Filtros;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Filtros;

namespace Dalrazo.Planner.Api.CasosDeUso.Filtros;

public class EmpresasFiltrosOpcionesDameLista : IEmpresasFiltrosOpcionesDameLista
{
    private readonly Almacen _almacen;

    public EmpresasFiltrosOpcionesDameLista(Almacen p_almacen) => _almacen = p_almacen;

    public Task<IEmpresasFiltrosOpcionesDameLista.Opcion[]> EjecutaAsync(string p_empresa_cod, string p_filtro_cod, Condicion? p_filtros, Ordenacion? p_orden, int? p_pagina, int? p_elementos)
    {
        lock (_almacen.Cerrojo)
        {
            // Called only for its checks; its result is discarded. An unknown company, or a filter
            // outside its configuration, throws instead of giving an empty list.
            _almacen.DameFiltroDeEmpresa(p_empresa_cod, p_filtro_cod);
            // The sort by N_opcion happens before DamePagina receives the sequence.
            return Task.FromResult(_almacen.EmpresasFiltrosOpciones
                .Where(v_opcion => v_opcion.Empresa_cod == p_empresa_cod && v_opcion.Filtro_cod == p_filtro_cod)
                .OrderBy(v_opcion => v_opcion.N_opcion)
                .Select(AResultado)
                .DamePagina(p_filtros, p_orden, p_pagina, p_elementos));
        }
    }

    /// <summary>
    /// La opción del almacén como resultado.
    /// </summary>
    internal static IEmpresasFiltrosOpcionesDameLista.Opcion AResultado(EmpresaFiltroOpcion p_opcion)
    {
        return new IEmpresasFiltrosOpcionesDameLista.Opcion(p_opcion.N_opcion, p_opcion.Campos.Select(v_campo => new IEmpresasFiltrosOpcionesDameLista.Opcion.Campo(v_campo.Valor, v_campo.Nombre)).ToArray());
    }
}
