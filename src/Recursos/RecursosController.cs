/*
 * Exposes HTTP endpoints to list, read, create, update and delete resources and to list their
 * capacities. Each endpoint delegates to a use-case interface resolved from the request's
 * services. Each public action takes route, query or body values and returns 400 with the model
 * state when binding or validation failed; otherwise it calls a private helper of matching name.
 * List actions first turn the raw filtros and orden query strings into Condicion and Ordenacion
 * objects. Helpers await the use case's EjecutaAsync and convert its result through
 * AModeloDeRespuesta before wrapping it in a 200, 201 or 204 result.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Dalrazo.Filtros;
using Dalrazo.Mvc.Atributos;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Recursos;
using System.ComponentModel.DataAnnotations;

namespace Dalrazo.Planner.Api.Controladores.Recursos;

/// <summary>
/// Every action carries its own absolute route starting with a slash; there is no controller-level
/// route prefix.
/// </summary>
[ApiController]
public class RecursosController : ControllerBase
{
    /// <summary>
    /// Lists the resources of one group. IgnoreApi hides it from API explorer output, as it does
    /// every action here except recursosDameLista. An omitted pagina defaults to 1 and an omitted
    /// elementos to null.
    /// </summary>
    [Authorize] // Debe ser el primero para que se active
    [Route("/grupos/{grupo_cod}/recursos", Name = "gruposRecursosDameLista")]
    [HttpGet]
    [Produces("application/json", "application/problem+json")]
    [ProducesResponseType(typeof(GruposRecursosDameListaOkRecurso[]), StatusCodes.Status200OK)]
    [ValidacionDeModelo]
    [ApiExplorerSettings(IgnoreApi = true)]
    public async Task<IActionResult> AccionGruposRecursosDameListaAsync(
        [FromServices] IGruposRecursosDameLista p_casoDeUso,
        [FromRoute(Name = "grupo_cod"), Required] string p_grupo_cod,
        [FromQuery(Name = "filtros")] string p_filtros,
        [FromQuery(Name = "orden")] string p_orden,
        [FromQuery(Name = "pagina")] int? p_pagina = 1,
        [FromQuery(Name = "elementos")] int? p_elementos = null)
    {
        // Estos códigos de error solo se generan en "ModelState.IsValid" de la primera acción ejecutada
        if (!ModelState.IsValid) { return BadRequest(ModelState); }
        // The filter and order strings are parsed before the helper runs, so the helper and the
        // use case only see Condicion and Ordenacion objects.
        return await GruposRecursosDameListaAsync(
            p_grupo_cod,
            Condicion.Crea(p_filtros), Ordenacion.Crea(p_orden), p_pagina, p_elementos,
            p_casoDeUso);
    }

    /// <summary>
    /// Takes already parsed arguments and no binding attributes; the action above is its only
    /// caller here.
    /// </summary>
    private async Task<IActionResult> GruposRecursosDameListaAsync(
        string p_grupo_cod,
        Condicion p_filtros, Ordenacion p_orden, int? p_pagina, int? p_elementos,
        IGruposRecursosDameLista p_casoDeUso)
    {
        // Paging values are forwarded unchanged, including a null elementos; how they limit the
        // list is up to the use case.
        var v_resultado = await p_casoDeUso.EjecutaAsync(p_grupo_cod, p_filtros, p_orden, p_pagina, p_elementos);

        // Each result is converted with its AModeloDeRespuesta and collected with ToArray, so an
        // empty result still gives an empty JSON array with status 200.
        return Ok(
            v_resultado.
            Select(p_resultado_sub => p_resultado_sub.AModeloDeRespuesta()).
            ToArray());
    }

    /// <summary>
    /// The same kind of listing, keyed by a planning code, plus three flags that default to false:
    /// extras, extras_grupos and extras_capacidades. It lacks IgnoreApi, so it is the only action
    /// in this controller listed by the API explorer.
    /// </summary>
    [Authorize] // Debe ser el primero para que se active
    [Route("/planificaciones/{planificacion_cod}/recursos", Name = "recursosDameLista")]
    [HttpGet]
    [Produces("application/json", "application/problem+json")]
    [ProducesResponseType(typeof(RecursosDameListaOkRecurso[]), StatusCodes.Status200OK)]
    [ValidacionDeModelo]
    public async Task<IActionResult> AccionRecursosDameListaAsync(
        [FromServices] IRecursosDameLista p_casoDeUso,
        [FromRoute(Name = "planificacion_cod"), Required] string p_planificacion_cod,
        [FromQuery(Name = "filtros")] string p_filtros,
        [FromQuery(Name = "orden")] string p_orden,
        [FromQuery(Name = "pagina")] int? p_pagina = 1,
        [FromQuery(Name = "elementos")] int? p_elementos = null,
        [FromQuery(Name = "extras")] bool? p_extras = false,
        [FromQuery(Name = "extras_grupos")] bool? p_extras_grupos = false,
        [FromQuery(Name = "extras_capacidades")] bool? p_extras_capacidades = false)
    {
        // Estos códigos de error solo se generan en "ModelState.IsValid" de la primera acción ejecutada
        if (!ModelState.IsValid) { return BadRequest(ModelState); }
        // The flags are passed on as nullable bools; a client sending only extras=true gives true,
        // false, false.
        return await RecursosDameListaAsync(
            p_planificacion_cod,
            Condicion.Crea(p_filtros), Ordenacion.Crea(p_orden), p_pagina, p_elementos, p_extras, p_extras_grupos, p_extras_capacidades,
            p_casoDeUso);
    }

    private async Task<IActionResult> RecursosDameListaAsync(
        string p_planificacion_cod,
        Condicion p_filtros, Ordenacion p_orden, int? p_pagina, int? p_elementos, bool? p_extras, bool? p_extras_grupos, bool? p_extras_capacidades,
        IRecursosDameLista p_casoDeUso)
    {
        // The use case receives all three flags and decides what optional data to load; the
        // controller does not use them again.
        var v_resultado = await p_casoDeUso.EjecutaAsync(p_planificacion_cod, p_filtros, p_orden, p_pagina, p_elementos, p_extras, p_extras_grupos, p_extras_capacidades);

        return Ok(
            v_resultado.
            Select(p_resultado_sub => p_resultado_sub.AModeloDeRespuesta()).
            ToArray());
    }

    /// <summary>
    /// Creates a resource under a planning. It shares its route template with recursosDameLista and
    /// is selected by the POST verb. Consumes limits accepted bodies to JSON.
    /// </summary>
    [Authorize] // Debe ser el primero para que se active
    [Route("/planificaciones/{planificacion_cod}/recursos", Name = "recursosCrea")]
    [HttpPost]
    [Consumes("application/json")]
    [Produces("application/json", "application/problem+json")]
    [ProducesResponseType(typeof(RecursosCreaCreadoRecurso), StatusCodes.Status201Created)]
    [ProducesResponseType(typeof(RecursosCreaProhibidoRespuesta), StatusCodes.Status403Forbidden)]
    [ValidacionDeModelo]
    [ApiExplorerSettings(IgnoreApi = true)]
    public async Task<IActionResult> AccionRecursosCreaAsync(
        [FromServices] IRecursosCrea p_casoDeUso,
        [FromRoute(Name = "planificacion_cod"), Required] string p_planificacion_cod,
        [FromBody, Required] RecursosCreaRecurso p_peticion)
    {
        // Estos códigos de error solo se generan en "ModelState.IsValid" de la primera acción ejecutada
        if (!ModelState.IsValid) { return BadRequest(ModelState); }
        return await RecursosCreaAsync(
            p_planificacion_cod,
            p_peticion,
            p_casoDeUso);
    }

    private async Task<IActionResult> RecursosCreaAsync(
        string p_planificacion_cod,
        RecursosCreaRecurso p_peticion,
        IRecursosCrea p_casoDeUso)
    {
        // The validated body model is handed to the use case exactly as bound.
        var v_resultado = await p_casoDeUso.EjecutaAsync(
            p_planificacion_cod,
            p_peticion);

        // A null action name makes CreatedAtAction use the current action when building the
        // Location header; the body is the created resource converted through AModeloDeRespuesta.
        return CreatedAtAction(null, v_resultado.AModeloDeRespuesta());
    }

    /// <summary>
    /// Reads one resource by code; the same /recursos/{recurso_cod} template also serves PUT and
    /// DELETE, told apart by HTTP verb. The 404 type is response metadata; neither this action nor
    /// its helper returns 404 directly.
    /// </summary>
    [Authorize] // Debe ser el primero para que se active
    [Route("/recursos/{recurso_cod}", Name = "recursosDameFicha")]
    [HttpGet]
    [Produces("application/json", "application/problem+json")]
    [ProducesResponseType(typeof(RecursosDameFichaOkRecurso), StatusCodes.Status200OK)]
    [ProducesResponseType(typeof(RecursosDameFichaNoEncontradoRespuesta), StatusCodes.Status404NotFound)]
    [ValidacionDeModelo]
    [ApiExplorerSettings(IgnoreApi = true)]
    public async Task<IActionResult> AccionRecursosDameFichaAsync(
        [FromServices] IRecursosDameFicha p_casoDeUso,
        [FromRoute(Name = "recurso_cod"), Required] string p_recurso_cod,
        [FromQuery(Name = "extras")] bool? p_extras = false,
        [FromQuery(Name = "extras_grupos")] bool? p_extras_grupos = false,
        [FromQuery(Name = "extras_capacidades")] bool? p_extras_capacidades = false)
    {
        // Estos códigos de error solo se generan en "ModelState.IsValid" de la primera acción ejecutada
        if (!ModelState.IsValid) { return BadRequest(ModelState); }
        return await RecursosDameFichaAsync(
            p_recurso_cod, p_extras, p_extras_grupos, p_extras_capacidades,
            p_casoDeUso);
    }

    private async Task<IActionResult> RecursosDameFichaAsync(
        string p_recurso_cod,
        bool? p_extras, bool? p_extras_grupos, bool? p_extras_capacidades,
        IRecursosDameFicha p_casoDeUso)
    {
        // Unlike the list actions, no filters or paging apply; only the three extras flags travel
        // with the code.
        var v_resultado = await p_casoDeUso.EjecutaAsync(
            p_recurso_cod, p_extras, p_extras_grupos, p_extras_capacidades);

        // The single result is converted and returned with status 200.
        return Ok(v_resultado.AModeloDeRespuesta());
    }

    /// <summary>
    /// Updates the resource named in the route from the JSON body through PUT. The 403 and 404
    /// types are metadata only, as neither this action nor its helper returns them.
    /// </summary>
    [Authorize] // Debe ser el primero para que se active
    [Route("/recursos/{recurso_cod}", Name = "recursosAsigna")]
    [HttpPut]
    [Consumes("application/json")]
    [Produces("application/json", "application/problem+json")]
    [ProducesResponseType(typeof(RecursosAsignaOkRecurso), StatusCodes.Status200OK)]
    [ProducesResponseType(typeof(RecursosAsignaProhibidoRespuesta), StatusCodes.Status403Forbidden)]
    [ProducesResponseType(typeof(RecursosAsignaNoEncontradoRespuesta), StatusCodes.Status404NotFound)]
    [ValidacionDeModelo]
    [ApiExplorerSettings(IgnoreApi = true)]
    public async Task<IActionResult> AccionRecursosAsignaAsync(
        [FromServices] IRecursosAsigna p_casoDeUso,
        [FromRoute(Name = "recurso_cod"), Required] string p_recurso_cod,
        [FromBody, Required] RecursosAsignaRecurso p_peticion)
    {
        // Estos códigos de error solo se generan en "ModelState.IsValid" de la primera acción ejecutada
        if (!ModelState.IsValid) { return BadRequest(ModelState); }
        return await RecursosAsignaAsync(
            p_recurso_cod,
            p_peticion,
            p_casoDeUso);
    }

    private async Task<IActionResult> RecursosAsignaAsync(
        string p_recurso_cod,
        RecursosAsignaRecurso p_peticion,
        IRecursosAsigna p_casoDeUso)
    {
        // Both the route code and the body go to the use case; the controller does not compare the
        // two.
        var v_resultado = await p_casoDeUso.EjecutaAsync(
            p_recurso_cod,
            p_peticion);

        // Returns the updated resource converted through AModeloDeRespuesta with status 200, not
        // 201.
        return Ok(v_resultado.AModeloDeRespuesta());
    }

    /// <summary>
    /// Deletes a resource by code through DELETE on the shared /recursos/{recurso_cod} template.
    /// </summary>
    [Authorize] // Debe ser el primero para que se active
    [Route("/recursos/{recurso_cod}", Name = "recursosElimina")]
    [HttpDelete]
    [Produces("application/json", "application/problem+json")]
    [ProducesResponseType(StatusCodes.Status204NoContent)]
    [ProducesResponseType(typeof(RecursosEliminaProhibidoRespuesta), StatusCodes.Status403Forbidden)]
    [ProducesResponseType(typeof(RecursosEliminaNoEncontradoRespuesta), StatusCodes.Status404NotFound)]
    [ValidacionDeModelo]
    [ApiExplorerSettings(IgnoreApi = true)]
    public async Task<IActionResult> AccionRecursosEliminaAsync(
        [FromServices] IRecursosElimina p_casoDeUso,
        [FromRoute(Name = "recurso_cod"), Required] string p_recurso_cod)
    {
        // Estos códigos de error solo se generan en "ModelState.IsValid" de la primera acción ejecutada
        if (!ModelState.IsValid) { return BadRequest(ModelState); }
        return await RecursosEliminaAsync(
            p_recurso_cod,
            p_casoDeUso);
    }

    private async Task<IActionResult> RecursosEliminaAsync(
        string p_recurso_cod,
        IRecursosElimina p_casoDeUso)
    {
        // The controller returns 204 whenever this await completes; only an exception from the use
        // case prevents that.
        await p_casoDeUso.EjecutaAsync(p_recurso_cod);

        // NoContent sends 204 with an empty body, matching the declared 204 that has no response
        // type.
        return NoContent();
    }

    /// <summary>
    /// Lists the capacities of one resource, with an optional agrupacion enum from the query plus
    /// the usual filters, order and paging.
    /// </summary>
    [Authorize] // Debe ser el primero para que se active
    [Route("/recursos/{recurso_cod}/capacidades", Name = "recursosCapacidadesDameLista")]
    [HttpGet]
    [Produces("application/json", "application/problem+json")]
    [ProducesResponseType(typeof(RecursosCapacidadesDameListaOkCapacidad[]), StatusCodes.Status200OK)]
    [ValidacionDeModelo]
    [ApiExplorerSettings(IgnoreApi = true)]
    public async Task<IActionResult> AccionRecursosCapacidadesDameListaAsync(
        [FromServices] IRecursosCapacidadesDameLista p_casoDeUso,
        [FromRoute(Name = "recurso_cod"), Required] string p_recurso_cod,
        [FromQuery(Name = "agrupacion")] RecursosCapacidadesDameListaAgrupacion? p_agrupacion,
        [FromQuery(Name = "filtros")] string p_filtros,
        [FromQuery(Name = "orden")] string p_orden,
        [FromQuery(Name = "pagina")] int? p_pagina = 1,
        [FromQuery(Name = "elementos")] int? p_elementos = null)
    {
        // Estos códigos de error solo se generan en "ModelState.IsValid" de la primera acción ejecutada
        if (!ModelState.IsValid) { return BadRequest(ModelState); }
        // When agrupacion is absent from the query it arrives as null and is forwarded as null for
        // the use case to handle.
        return await RecursosCapacidadesDameListaAsync(
            p_recurso_cod, p_agrupacion,
            Condicion.Crea(p_filtros), Ordenacion.Crea(p_orden), p_pagina, p_elementos,
            p_casoDeUso);
    }

    /// <summary>
    /// The argument order matches the use case: resource code and grouping first, then filters,
    /// order and paging.
    /// </summary>
    private async Task<IActionResult> RecursosCapacidadesDameListaAsync(
        string p_recurso_cod, RecursosCapacidadesDameListaAgrupacion? p_agrupacion,
        Condicion p_filtros, Ordenacion p_orden, int? p_pagina, int? p_elementos,
        IRecursosCapacidadesDameLista p_casoDeUso)
    {
        var v_resultado = await p_casoDeUso.EjecutaAsync(
            p_recurso_cod, p_agrupacion,
            p_filtros, p_orden, p_pagina, p_elementos);

        // Uses the same array conversion as the other lists, so a resource with no matching
        // capacities gives an empty array with 200.
        return Ok(
            v_resultado.
            Select(p_resultado_sub => p_resultado_sub.AModeloDeRespuesta()).
            ToArray());
    }
}
