using Dalrazo.Filtros;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Recursos;

namespace Dalrazo.Planner.Api.Controladores.Recursos;

/// <summary>
/// Extensiones para facilitar la interacción con la entrada de datos.
/// </summary>
public static class RecursosCapacidadesDameListaExtensiones
{
    /// <summary>
    /// Proporciona los valores del recurso como parámetros.
    /// </summary>
    public static Task<IRecursosCapacidadesDameLista.Capacidad[]> EjecutaAsync(
        this IRecursosCapacidadesDameLista p_casoDeUso,
        string p_recurso_cod,
        RecursosCapacidadesDameListaAgrupacion? p_agrupacion,
        Condicion p_filtros,
        Ordenacion p_orden,
        int? p_pagina,
        int? p_elementos
    )
    {
        // The grouping is converted before the call, so an undefined enum value throws
        // ParametrosIncorrectosException at this point and the use case never runs. Filters,
        // order, page and page size are passed on unchanged, with null page values left to the use
        // case.
        return p_casoDeUso.EjecutaAsync(
            p_recurso_cod,
            RecursosCapacidadesDameListaAgrupacionExtensiones.AModeloDeCasoDeUso(p_agrupacion),
            p_filtros,
            p_orden,
            p_pagina,
            p_elementos
        );
    }
}
