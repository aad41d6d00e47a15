/*
 * Lists the options of a filter in pages. Under the store lock it checks the filter, keeps the
 * options with that filter code and sorts them by option number. It then maps them and passes them
 * to DamePagina.
 */
using Dalrazo.Filtros;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Filtros;

namespace Dalrazo.Planner.Api.CasosDeUso.Filtros;

public class FiltrosOpcionesDameLista : IFiltrosOpcionesDameLista
{
    private readonly Almacen _almacen;

    public FiltrosOpcionesDameLista(Almacen p_almacen) => _almacen = p_almacen;

    public Task<IFiltrosOpcionesDameLista.Opcion[]> EjecutaAsync(string p_filtro_cod, Condicion? p_filtros, Ordenacion? p_orden, int? p_pagina, int? p_elementos)
    {
        lock (_almacen.Cerrojo)
        {
            // The returned filter is discarded; the call is kept only for its lookup of the filter
            // code.
            _almacen.DameFiltro(p_filtro_cod);
            return Task.FromResult(_almacen.FiltrosOpciones
                .Where(v_opcion => v_opcion.Filtro_cod == p_filtro_cod)
                .OrderBy(v_opcion => v_opcion.N_opcion)
                .Select(AResultado)
                .DamePagina(p_filtros, p_orden, p_pagina, p_elementos));
        }
    }

    /// <summary>
    /// La opción del almacén como resultado.
    /// </summary>
    internal static IFiltrosOpcionesDameLista.Opcion AResultado(FiltroOpcion p_opcion)
    {
        return new IFiltrosOpcionesDameLista.Opcion(p_opcion.N_opcion, p_opcion.Campos.Select(v_campo => new IFiltrosOpcionesDameLista.Opcion.Campo(v_campo.Valor, v_campo.Nombre)).ToArray());
    }
}
