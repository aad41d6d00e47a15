/*
 * Lists the filters of one configuration, page by page. Under the store lock it checks that the
 * configuration exists and keeps the filters whose configuration code matches. It then maps each
 * filter to a result record and hands them to DamePagina, which filters, sorts and pages them and
 * returns an array.
 */
using Dalrazo.CasosDeUso.Excepciones;
using Dalrazo.Filtros;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Filtros;

namespace Dalrazo.Planner.Api.CasosDeUso.Filtros;

public class FiltrosDameLista : IFiltrosDameLista
{
    private readonly Almacen _almacen;

    public FiltrosDameLista(Almacen p_almacen) => _almacen = p_almacen;

    public Task<IFiltrosDameLista.Filtro[]> EjecutaAsync(string p_configuracion_cod, Condicion? p_filtros, Ordenacion? p_orden, int? p_pagina, int? p_elementos)
    {
        lock (_almacen.Cerrojo)
        {
            // An unknown configuration fails with InexistenciaException rather than returning an
            // empty list; a known configuration with no filters gives an empty array.
            if (!_almacen.Configuraciones.Any(v_configuracion => v_configuracion.Cod == p_configuracion_cod))
            {
                throw new InexistenciaException($"No existe la configuración '{p_configuracion_cod}'.");
            }
            // Mapping happens before DamePagina, so conditions and ordering apply to the result
            // record's fields; with page 2 and 10 elements, items 11 to 20 after filtering and
            // sorting come back.
            return Task.FromResult(_almacen.Filtros
                .Where(v_filtro => v_filtro.Configuracion_cod == p_configuracion_cod)
                .Select(AResultado)
                .DamePagina(p_filtros, p_orden, p_pagina, p_elementos));
        }
    }

    /// <summary>
    /// El filtro del almacén como resultado.
    /// </summary>
    internal static IFiltrosDameLista.Filtro AResultado(Filtro p_filtro)
    {
        return new IFiltrosDameLista.Filtro(p_filtro.Cod, p_filtro.Nombre, p_filtro.Configuracion_cod, p_filtro.Seccion, p_filtro.Etiqueta_seccion, p_filtro.Etiqueta,
            Enum.Parse<IFiltrosDameLista.Filtro.FiltroTipo_valores>(p_filtro.Tipo_valores), p_filtro.Cantidad_min, p_filtro.Cantidad_max, p_filtro.Repetible,
            p_filtro.Campos.Select(v_campo => new IFiltrosDameLista.Filtro.Campo(v_campo.Nombre, v_campo.Etiqueta, v_campo.Nullable, Enum.Parse<IFiltrosDameLista.Filtro.Campo.CampoTipo>(v_campo.Tipo),
                v_campo.Longitud_min, v_campo.Longitud_max, v_campo.Precision, v_campo.Valor_min, v_campo.Valor_max, v_campo.Patron)).ToArray());
    }
}
