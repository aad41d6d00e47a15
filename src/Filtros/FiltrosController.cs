/*
 * Serves an HTTP API for filters and their numbered options, reached three ways: under a
 * configuration code, directly by filter code, and under a company code plus a filter code. Every
 * endpoint takes the same two steps. A public action bound by routing checks ModelState and
 * returns 400 on failure, then hands the bound values to a private helper of the same name without
 * the Accion prefix. The helper calls the use-case object injected for the request through
 * FromServices and calls AModeloDeRespuesta on its result to build the response body. List
 * endpoints parse the raw filter and sort strings first, and PATCH endpoints choose between two
 * use-case methods by the Accept header.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Threading.Tasks;

using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Dalrazo.Mvc.Atributos;

using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Filtros;

namespace Dalrazo.Planner.Api.Controladores.Filtros;

/// <summary>
/// The class keeps no fields, so endpoints share nothing but the services the container supplies
/// per request. ApiController requires attribute routing, which is why every action declares its
/// own Route with a name.
/// </summary>
[ApiController]
public class FiltrosController
  : ControllerBase
{
  /// <summary>
  /// Lists the filters of one configuration. The filtros and orden query strings arrive raw and are
  /// turned into typed values before the use case sees them. When absent, pagina falls back to 1
  /// and elementos stays null, and both pass through unchanged. A value that cannot bind, such as
  /// pagina=abc, makes ModelState invalid and ends in 400.
  /// </summary>
  [Authorize]
  [Route("/configuraciones/{configuracion_cod}/filtros", Name = "filtrosDameLista")]
  [HttpGet]
  [Produces("application/json", "application/problem+json")]
  [ProducesResponseType(200, Type = typeof(FiltrosDameListaOkFiltro[]))]
  [ValidacionDeModelo]
  [ApiExplorerSettings(IgnoreApi=true)]
  public async Task<IActionResult> AccionFiltrosDameListaAsync(
      [FromServices] IFiltrosDameLista p_casoDeUso,
      [FromRoute(Name = "configuracion_cod")][Required] string p_configuracion_cod,
      [FromQuery(Name="filtros")] string? p_filtros,
      [FromQuery(Name="orden")] string? p_orden,
      [FromQuery(Name="pagina")] int? p_pagina = 1,
      [FromQuery(Name="elementos")] int? p_elementos = null)
  {
    // Any binding or validation error stops the request here with a 400 whose body lists the
    // ModelState entries, and the use case is never invoked. This includes a missing required
    // route code.
    if(!ModelState.IsValid)
    {
      return BadRequest(ModelState);
    }

    // Parsing happens in the public action, so the helper only ever receives Condicion and
    // Ordenacion values. A null filtros or orden, meaning the parameter was missing from the
    // query, is handed to Crea as is.
    return await this.FiltrosDameListaAsync(p_configuracion_cod, Dalrazo.Filtros.Condicion.Crea(p_filtros), Dalrazo.Filtros.Ordenacion.Crea(p_orden), p_pagina, p_elementos, p_casoDeUso);
  }

  /// <summary>
  /// Runs the list use case with the configuration code, parsed condition, order and paging values
  /// in that order.
  /// </summary>
  private async Task<IActionResult> FiltrosDameListaAsync(string p_configuracion_cod, Dalrazo.Filtros.Condicion p_filtros, Dalrazo.Filtros.Ordenacion p_orden, int? p_pagina, int? p_elementos, IFiltrosDameLista p_casoDeUso)
  {
    var resultado = await p_casoDeUso.EjecutaAsync(p_configuracion_cod, p_filtros, p_orden, p_pagina, p_elementos);
    // Each element is projected through AModeloDeRespuesta, and ToArray materializes the
    // projection before Ok, so the serializer gets a finished array. An empty result still answers
    // 200 with [].
    return this.Ok(resultado.Select((v_resultado_sub) => {return v_resultado_sub.AModeloDeRespuesta();}).ToArray());
  }

  /// <summary>
  /// Creates a filter inside the configuration named in the route, using the JSON body. Consumes
  /// restricts the request Content-Type to application/json, so a body sent with another content
  /// type is refused with 415 before this method runs.
  /// </summary>
  [Authorize]
  [Route("/configuraciones/{configuracion_cod}/filtros", Name = "filtrosCrea")]
  [HttpPost]
  [Consumes("application/json")]
  [Produces("application/json", "application/problem+json")]
  [ProducesResponseType(201, Type = typeof(FiltrosCreaCreadoFiltro))]
  [ProducesResponseType(403, Type = typeof(FiltrosCreaProhibidoRespuesta))]
  [ValidacionDeModelo]
  [ApiExplorerSettings(IgnoreApi=true)]
  public async Task<IActionResult> AccionFiltrosCreaAsync(
      [FromServices] IFiltrosCrea p_casoDeUso,
      [FromRoute(Name = "configuracion_cod")][Required] string p_configuracion_cod,
      [FromBody][Required] FiltrosCreaFiltro p_peticion)
  {
    // A missing body fails the Required check on p_peticion, and that failure is answered here
    // with 400.
    if(!ModelState.IsValid)
    {
      return BadRequest(ModelState);
    }

    return await this.FiltrosCreaAsync(p_configuracion_cod, p_peticion, p_casoDeUso);
  }

  /// <summary>
  /// Sends the configuration code and the body to the creation use case and answers 201 with the
  /// mapped result as body.
  /// </summary>
  private async Task<IActionResult> FiltrosCreaAsync(string p_configuracion_cod, FiltrosCreaFiltro p_peticion, IFiltrosCrea p_casoDeUso)
  {
    var resultado = await p_casoDeUso.EjecutaAsync(p_configuracion_cod, p_peticion);
    // A null action name makes CreatedAtAction point at the current action. The Location header is
    // therefore built from this POST route and its ambient configuracion_cod, giving the
    // collection URL rather than a URL for the new filter.
    return this.CreatedAtAction(null, resultado.AModeloDeRespuesta());
  }


  /// <summary>
  /// Fetches one filter by its code alone; the configuration is not part of this route. On success
  /// it answers 200 with the mapped model.
  /// </summary>
  [Authorize]
  [Route("/filtros/{filtro_cod}", Name = "filtrosDameFicha")]
  [HttpGet]
  [Produces("application/json", "application/problem+json")]
  [ProducesResponseType(200, Type = typeof(FiltrosDameFichaOkFiltro))]
  [ProducesResponseType(404, Type = typeof(FiltrosDameFichaNoEncontradoRespuesta))]
  [ValidacionDeModelo]
  [ApiExplorerSettings(IgnoreApi=true)]
  public async Task<IActionResult> AccionFiltrosDameFichaAsync(
      [FromServices] IFiltrosDameFicha p_casoDeUso,
      [FromRoute(Name = "filtro_cod")][Required] string p_filtro_cod)
  {
    if(!ModelState.IsValid)
    {
      return BadRequest(ModelState);
    }

    return await this.FiltrosDameFichaAsync(p_filtro_cod, p_casoDeUso);
  }

  private async Task<IActionResult> FiltrosDameFichaAsync(string p_filtro_cod, IFiltrosDameFicha p_casoDeUso)
  {
    // This class itself produces only 200, 201, 204 and 400. The 404 declared above is not
    // returned by any line of the controller. An exception from the use case propagates out of
    // this method.
    var resultado = await p_casoDeUso.EjecutaAsync(p_filtro_cod);
    return this.Ok(resultado.AModeloDeRespuesta());
  }

  /// <summary>
  /// Replaces a filter's data from a typed JSON body. This differs from PATCH on the same route,
  /// whose body is a list of patch operations. The 403 and 404 shapes are declared for
  /// documentation only and are not produced here.
  /// </summary>
  [Authorize]
  [Route("/filtros/{filtro_cod}", Name = "filtrosAsigna")]
  [HttpPut]
  [Consumes("application/json")]
  [Produces("application/json", "application/problem+json")]
  [ProducesResponseType(200, Type = typeof(FiltrosAsignaOkFiltro))]
  [ProducesResponseType(403, Type = typeof(FiltrosAsignaProhibidoRespuesta))]
  [ProducesResponseType(404, Type = typeof(FiltrosAsignaNoEncontradoRespuesta))]
  [ValidacionDeModelo]
  [ApiExplorerSettings(IgnoreApi=true)]
  public async Task<IActionResult> AccionFiltrosAsignaAsync(
      [FromServices] IFiltrosAsigna p_casoDeUso,
      [FromRoute(Name = "filtro_cod")][Required] string p_filtro_cod,
      [FromBody][Required] FiltrosAsignaFiltro p_peticion)
  {
    if(!ModelState.IsValid)
    {
      return BadRequest(ModelState);
    }

    return await this.FiltrosAsignaAsync(p_filtro_cod, p_peticion, p_casoDeUso);
  }

  private async Task<IActionResult> FiltrosAsignaAsync(string p_filtro_cod, FiltrosAsignaFiltro p_peticion, IFiltrosAsigna p_casoDeUso)
  {
    var resultado = await p_casoDeUso.EjecutaAsync(p_filtro_cod, p_peticion);
    return this.Ok(resultado.AModeloDeRespuesta());
  }

  /// <summary>
  /// Applies a list of JSON Patch operations to a filter. The two 200 declarations describe the two
  /// bodies this endpoint can send, and the helper picks between them from the Accept header.
  /// </summary>
  [Authorize]
  [Route("/filtros/{filtro_cod}", Name = "filtrosModifica")]
  [HttpPatch]
  [Consumes("application/json")]
  [Produces("application/json", "application/json-patch+json", "application/problem+json")]
  [ProducesResponseType(200, Type = typeof(FiltrosModificaOkFiltro))]
  [ProducesResponseType(200, Type = typeof(Dalrazo.Jsons.Modelos.JsonPatchOperacion[]))]
  [ProducesResponseType(403, Type = typeof(FiltrosModificaProhibidoRespuesta))]
  [ProducesResponseType(404, Type = typeof(FiltrosModificaNoEncontradoRespuesta))]
  [ValidacionDeModelo]
  [ApiExplorerSettings(IgnoreApi=true)]
  public async Task<IActionResult> AccionFiltrosModificaAsync(
      [FromServices] IFiltrosModifica p_casoDeUso,
      [FromRoute(Name = "filtro_cod")][Required] string p_filtro_cod,
      [FromBody][Required] Dalrazo.Jsons.Modelos.JsonPatchOperacion[] p_peticion)
  {
    if(!ModelState.IsValid)
    {
      return BadRequest(ModelState);
    }

    return await this.FiltrosModificaAsync(p_filtro_cod, p_peticion, p_casoDeUso);
  }

  /// <summary>
  /// Picks the response form from the Accept header. With no Accept header at all it behaves as if
  /// application/json had been asked for.
  /// </summary>
  private async Task<IActionResult> FiltrosModificaAsync(string p_filtro_cod, Dalrazo.Jsons.Modelos.JsonPatchOperacion[] p_peticion, IFiltrosModifica p_casoDeUso)
  {
    // TryGetValue fails only when the header is absent. An empty Accept value still succeeds, does
    // not match below, and lands in the default branch.
    if(!this.HttpContext.Request.Headers.TryGetValue("Accept", out var v_accept_value))
    {
      v_accept_value = "application/json";
    }

    // The whole header must equal this one media type exactly. Accept: application/json-patch+json
    // takes this branch. A value such as application/json-patch+json;q=1, or a list such as
    // application/json, application/json-patch+json, does not match and gets the full model
    // instead.
    if(v_accept_value == "application/json-patch+json")
    {
      // In this branch the result of EjecutaJsonPatchAsync is sent as it comes, with no
      // AModeloDeRespuesta mapping.
      var v_resultado_patch = await p_casoDeUso.EjecutaJsonPatchAsync(p_filtro_cod, p_peticion);
      return this.Ok(v_resultado_patch);
    }

    // Default branch: the same operations go to EjecutaAsync and the result is mapped like every
    // other endpoint. Only one of the two use-case methods runs per request.
    var resultado = await p_casoDeUso.EjecutaAsync(p_filtro_cod, p_peticion);
    return this.Ok(resultado.AModeloDeRespuesta());
  }

  /// <summary>
  /// Deletes a filter by its code. Success is a 204 with no body.
  /// </summary>
  [Authorize]
  [Route("/filtros/{filtro_cod}", Name = "filtrosElimina")]
  [HttpDelete]
  [Produces("application/json", "application/problem+json")]
  [ProducesResponseType(204)]
  [ProducesResponseType(403, Type = typeof(FiltrosEliminaProhibidoRespuesta))]
  [ProducesResponseType(404, Type = typeof(FiltrosEliminaNoEncontradoRespuesta))]
  [ValidacionDeModelo]
  [ApiExplorerSettings(IgnoreApi=true)]
  public async Task<IActionResult> AccionFiltrosEliminaAsync(
      [FromServices] IFiltrosElimina p_casoDeUso,
      [FromRoute(Name = "filtro_cod")][Required] string p_filtro_cod)
  {
    if(!ModelState.IsValid)
    {
      return BadRequest(ModelState);
    }

    return await this.FiltrosEliminaAsync(p_filtro_cod, p_casoDeUso);
  }

  /// <summary>
  /// Nothing is returned by the use case, so there is nothing to map. The 204 is reached only after
  /// the awaited call completes without throwing.
  /// </summary>
  private async Task<IActionResult> FiltrosEliminaAsync(string p_filtro_cod, IFiltrosElimina p_casoDeUso)
  {
    await p_casoDeUso.EjecutaAsync(p_filtro_cod);
    return this.NoContent();
  }

  /// <summary>
  /// Lists the options of one filter with the same query conventions as the configuration filter
  /// list: filtros and orden are parsed by Crea, pagina defaults to 1 and elementos to null.
  /// </summary>
  [Authorize]
  [Route("/filtros/{filtro_cod}/opciones", Name = "filtrosOpcionesDameLista")]
  [HttpGet]
  [Produces("application/json", "application/problem+json")]
  [ProducesResponseType(200, Type = typeof(FiltrosOpcionesDameListaOkOpcion[]))]
  [ValidacionDeModelo]
  [ApiExplorerSettings(IgnoreApi=true)]
  public async Task<IActionResult> AccionFiltrosOpcionesDameListaAsync(
      [FromServices] IFiltrosOpcionesDameLista p_casoDeUso,
      [FromRoute(Name = "filtro_cod")][Required] string p_filtro_cod,
      [FromQuery(Name="filtros")] string? p_filtros,
      [FromQuery(Name="orden")] string? p_orden,
      [FromQuery(Name="pagina")] int? p_pagina = 1,
      [FromQuery(Name="elementos")] int? p_elementos = null)
  {
    if(!ModelState.IsValid)
    {
      return BadRequest(ModelState);
    }

    return await this.FiltrosOpcionesDameListaAsync(p_filtro_cod, Dalrazo.Filtros.Condicion.Crea(p_filtros), Dalrazo.Filtros.Ordenacion.Crea(p_orden), p_pagina, p_elementos, p_casoDeUso);
  }

  private async Task<IActionResult> FiltrosOpcionesDameListaAsync(string p_filtro_cod, Dalrazo.Filtros.Condicion p_filtros, Dalrazo.Filtros.Ordenacion p_orden, int? p_pagina, int? p_elementos, IFiltrosOpcionesDameLista p_casoDeUso)
  {
    // Both the result and the empty case are handled as in the filter list: each element is
    // mapped, and an empty result is sent as an empty array with 200.
    var resultado = await p_casoDeUso.EjecutaAsync(p_filtro_cod, p_filtros, p_orden, p_pagina, p_elementos);
    return this.Ok(resultado.Select((v_resultado_sub) => {return v_resultado_sub.AModeloDeRespuesta();}).ToArray());
  }

  /// <summary>
  /// Creates an option under the filter given in the route. The body must be JSON, and success is
  /// 201 with the mapped option.
  /// </summary>
  [Authorize]
  [Route("/filtros/{filtro_cod}/opciones", Name = "filtrosOpcionesCrea")]
  [HttpPost]
  [Consumes("application/json")]
  [Produces("application/json", "application/problem+json")]
  [ProducesResponseType(201, Type = typeof(FiltrosOpcionesCreaCreadoOpcion))]
  [ProducesResponseType(403, Type = typeof(FiltrosOpcionesCreaProhibidoRespuesta))]
  [ValidacionDeModelo]
  [ApiExplorerSettings(IgnoreApi=true)]
  public async Task<IActionResult> AccionFiltrosOpcionesCreaAsync(
      [FromServices] IFiltrosOpcionesCrea p_casoDeUso,
      [FromRoute(Name = "filtro_cod")][Required] string p_filtro_cod,
      [FromBody][Required] FiltrosOpcionesCreaOpcion p_peticion)
  {
    if(!ModelState.IsValid)
    {
      return BadRequest(ModelState);
    }

    return await this.FiltrosOpcionesCreaAsync(p_filtro_cod, p_peticion, p_casoDeUso);
  }

  private async Task<IActionResult> FiltrosOpcionesCreaAsync(string p_filtro_cod, FiltrosOpcionesCreaOpcion p_peticion, IFiltrosOpcionesCrea p_casoDeUso)
  {
    var resultado = await p_casoDeUso.EjecutaAsync(p_filtro_cod, p_peticion);
    // As with filter creation, the null action name makes Location come from the current route,
    // here the filter's option collection, not from the new option.
    return this.CreatedAtAction(null, resultado.AModeloDeRespuesta());
  }


  /// <summary>
  /// Fetches one option, addressed by the filter code plus the integer n_opcion. The route template
  /// has no type constraint, so /filtros/F1/opciones/abc still matches. Binding abc to int then
  /// fails and the request ends in 400 from the check below, not 404.
  /// </summary>
  [Authorize]
  [Route("/filtros/{filtro_cod}/opciones/{n_opcion}", Name = "filtrosOpcionesDameFicha")]
  [HttpGet]
  [Produces("application/json", "application/problem+json")]
  [ProducesResponseType(200, Type = typeof(FiltrosOpcionesDameFichaOkOpcion))]
  [ProducesResponseType(404, Type = typeof(FiltrosOpcionesDameFichaNoEncontradoRespuesta))]
  [ValidacionDeModelo]
  [ApiExplorerSettings(IgnoreApi=true)]
  public async Task<IActionResult> AccionFiltrosOpcionesDameFichaAsync(
      [FromServices] IFiltrosOpcionesDameFicha p_casoDeUso,
      [FromRoute(Name = "filtro_cod")][Required] string p_filtro_cod,
      [FromRoute(Name = "n_opcion")][Required] int p_n_opcion)
  {
    if(!ModelState.IsValid)
    {
      return BadRequest(ModelState);
    }

    return await this.FiltrosOpcionesDameFichaAsync(p_filtro_cod, p_n_opcion, p_casoDeUso);
  }

  /// <summary>
  /// The filter code and option number go to the use case in route order, and the result is mapped
  /// to its response model.
  /// </summary>
  private async Task<IActionResult> FiltrosOpcionesDameFichaAsync(string p_filtro_cod, int p_n_opcion, IFiltrosOpcionesDameFicha p_casoDeUso)
  {
    var resultado = await p_casoDeUso.EjecutaAsync(p_filtro_cod, p_n_opcion);
    return this.Ok(resultado.AModeloDeRespuesta());
  }

  /// <summary>
  /// Replaces one option. The filter code and option number come from the route, and the new data
  /// comes from the typed body.
  /// </summary>
  [Authorize]
  [Route("/filtros/{filtro_cod}/opciones/{n_opcion}", Name = "filtrosOpcionesAsigna")]
  [HttpPut]
  [Consumes("application/json")]
  [Produces("application/json", "application/problem+json")]
  [ProducesResponseType(200, Type = typeof(FiltrosOpcionesAsignaOkOpcion))]
  [ProducesResponseType(403, Type = typeof(FiltrosOpcionesAsignaProhibidoRespuesta))]
  [ProducesResponseType(404, Type = typeof(FiltrosOpcionesAsignaNoEncontradoRespuesta))]
  [ValidacionDeModelo]
  [ApiExplorerSettings(IgnoreApi=true)]
  public async Task<IActionResult> AccionFiltrosOpcionesAsignaAsync(
      [FromServices] IFiltrosOpcionesAsigna p_casoDeUso,
      [FromRoute(Name = "filtro_cod")][Required] string p_filtro_cod,
      [FromRoute(Name = "n_opcion")][Required] int p_n_opcion,
      [FromBody][Required] FiltrosOpcionesAsignaOpcion p_peticion)
  {
    if(!ModelState.IsValid)
    {
      return BadRequest(ModelState);
    }

    return await this.FiltrosOpcionesAsignaAsync(p_filtro_cod, p_n_opcion, p_peticion, p_casoDeUso);
  }

  private async Task<IActionResult> FiltrosOpcionesAsignaAsync(string p_filtro_cod, int p_n_opcion, FiltrosOpcionesAsignaOpcion p_peticion, IFiltrosOpcionesAsigna p_casoDeUso)
  {
    var resultado = await p_casoDeUso.EjecutaAsync(p_filtro_cod, p_n_opcion, p_peticion);
    return this.Ok(resultado.AModeloDeRespuesta());
  }

  /// <summary>
  /// Patches one option with JSON Patch operations. As with the filter PATCH, the Accept header
  /// decides whether the caller gets the mapped option or the operations result.
  /// </summary>
  [Authorize]
  [Route("/filtros/{filtro_cod}/opciones/{n_opcion}", Name = "filtrosOpcionesModifica")]
  [HttpPatch]
  [Consumes("application/json")]
  [Produces("application/json", "application/json-patch+json", "application/problem+json")]
  [ProducesResponseType(200, Type = typeof(FiltrosOpcionesModificaOkOpcion))]
  [ProducesResponseType(200, Type = typeof(Dalrazo.Jsons.Modelos.JsonPatchOperacion[]))]
  [ProducesResponseType(403, Type = typeof(FiltrosOpcionesModificaProhibidoRespuesta))]
  [ProducesResponseType(404, Type = typeof(FiltrosOpcionesModificaNoEncontradoRespuesta))]
  [ValidacionDeModelo]
  [ApiExplorerSettings(IgnoreApi=true)]
  public async Task<IActionResult> AccionFiltrosOpcionesModificaAsync(
      [FromServices] IFiltrosOpcionesModifica p_casoDeUso,
      [FromRoute(Name = "filtro_cod")][Required] string p_filtro_cod,
      [FromRoute(Name = "n_opcion")][Required] int p_n_opcion,
      [FromBody][Required] Dalrazo.Jsons.Modelos.JsonPatchOperacion[] p_peticion)
  {
    if(!ModelState.IsValid)
    {
      return BadRequest(ModelState);
    }

    return await this.FiltrosOpcionesModificaAsync(p_filtro_cod, p_n_opcion, p_peticion, p_casoDeUso);
  }

  /// <summary>
  /// Uses the same Accept rule as the filter PATCH helper: a missing header means application/json,
  /// and only an exact application/json-patch+json selects the patch branch. Here n_opcion is
  /// passed as an extra key to both use-case methods.
  /// </summary>
  private async Task<IActionResult> FiltrosOpcionesModificaAsync(string p_filtro_cod, int p_n_opcion, Dalrazo.Jsons.Modelos.JsonPatchOperacion[] p_peticion, IFiltrosOpcionesModifica p_casoDeUso)
  {
    if(!this.HttpContext.Request.Headers.TryGetValue("Accept", out var v_accept_value))
    {
      v_accept_value = "application/json";
    }

    if(v_accept_value == "application/json-patch+json")
    {
      var v_resultado_patch = await p_casoDeUso.EjecutaJsonPatchAsync(p_filtro_cod, p_n_opcion, p_peticion);
      return this.Ok(v_resultado_patch);
    }

    var resultado = await p_casoDeUso.EjecutaAsync(p_filtro_cod, p_n_opcion, p_peticion);
    return this.Ok(resultado.AModeloDeRespuesta());
  }

  /// <summary>
  /// Deletes one option of a filter. An n_opcion that is not an integer is answered with 400 during
  /// binding, before any deletion is attempted.
  /// </summary>
  [Authorize]
  [Route("/filtros/{filtro_cod}/opciones/{n_opcion}", Name = "filtrosOpcionesElimina")]
  [HttpDelete]
  [Produces("application/json", "application/problem+json")]
  [ProducesResponseType(204)]
  [ProducesResponseType(403, Type = typeof(FiltrosOpcionesEliminaProhibidoRespuesta))]
  [ProducesResponseType(404, Type = typeof(FiltrosOpcionesEliminaNoEncontradoRespuesta))]
  [ValidacionDeModelo]
  [ApiExplorerSettings(IgnoreApi=true)]
  public async Task<IActionResult> AccionFiltrosOpcionesEliminaAsync(
      [FromServices] IFiltrosOpcionesElimina p_casoDeUso,
      [FromRoute(Name = "filtro_cod")][Required] string p_filtro_cod,
      [FromRoute(Name = "n_opcion")][Required] int p_n_opcion)
  {
    if(!ModelState.IsValid)
    {
      return BadRequest(ModelState);
    }

    return await this.FiltrosOpcionesEliminaAsync(p_filtro_cod, p_n_opcion, p_casoDeUso);
  }

  /// <summary>
  /// Answers 204 only after the deletion call has completed.
  /// </summary>
  private async Task<IActionResult> FiltrosOpcionesEliminaAsync(string p_filtro_cod, int p_n_opcion, IFiltrosOpcionesElimina p_casoDeUso)
  {
    await p_casoDeUso.EjecutaAsync(p_filtro_cod, p_n_opcion);
    return this.NoContent();
  }

  /// <summary>
  /// Lists a filter's options under a company code. This is the only action in the class without
  /// ApiExplorerSettings(IgnoreApi=true), so it is the single endpoint here that the API explorer
  /// exposes.
  /// </summary>
  [Authorize]
  [Route("/empresas/{empresa_cod}/filtros/{filtro_cod}/opciones", Name = "empresasFiltrosOpcionesDameLista")]
  [HttpGet]
  [Produces("application/json", "application/problem+json")]
  [ProducesResponseType(200, Type = typeof(EmpresasFiltrosOpcionesDameListaOkOpcion[]))]
  [ValidacionDeModelo]
  public async Task<IActionResult> AccionEmpresasFiltrosOpcionesDameListaAsync(
      [FromServices] IEmpresasFiltrosOpcionesDameLista p_casoDeUso,
      [FromRoute(Name = "empresa_cod")][Required] string p_empresa_cod,
      [FromRoute(Name = "filtro_cod")][Required] string p_filtro_cod,
      [FromQuery(Name="filtros")] string? p_filtros,
      [FromQuery(Name="orden")] string? p_orden,
      [FromQuery(Name="pagina")] int? p_pagina = 1,
      [FromQuery(Name="elementos")] int? p_elementos = null)
  {
    if(!ModelState.IsValid)
    {
      return BadRequest(ModelState);
    }

    // Both route codes are forwarded, company first, followed by the parsed filter and order. For
    // example, GET /empresas/E1/filtros/F1/opciones with no query reaches the use case with E1,
    // F1, pagina 1 and elementos null.
    return await this.EmpresasFiltrosOpcionesDameListaAsync(p_empresa_cod, p_filtro_cod, Dalrazo.Filtros.Condicion.Crea(p_filtros), Dalrazo.Filtros.Ordenacion.Crea(p_orden), p_pagina, p_elementos, p_casoDeUso);
  }

  private async Task<IActionResult> EmpresasFiltrosOpcionesDameListaAsync(string p_empresa_cod, string p_filtro_cod, Dalrazo.Filtros.Condicion p_filtros, Dalrazo.Filtros.Ordenacion p_orden, int? p_pagina, int? p_elementos, IEmpresasFiltrosOpcionesDameLista p_casoDeUso)
  {
    var resultado = await p_casoDeUso.EjecutaAsync(p_empresa_cod, p_filtro_cod, p_filtros, p_orden, p_pagina, p_elementos);
    return this.Ok(resultado.Select((v_resultado_sub) => {return v_resultado_sub.AModeloDeRespuesta();}).ToArray());
  }

  /// <summary>
  /// Creates an option under a company and filter pair from the JSON body. Success is 201 with the
  /// mapped option.
  /// </summary>
  [Authorize]
  [Route("/empresas/{empresa_cod}/filtros/{filtro_cod}/opciones", Name = "empresasFiltrosOpcionesCrea")]
  [HttpPost]
  [Consumes("application/json")]
  [Produces("application/json", "application/problem+json")]
  [ProducesResponseType(201, Type = typeof(EmpresasFiltrosOpcionesCreaCreadoOpcion))]
  [ProducesResponseType(403, Type = typeof(EmpresasFiltrosOpcionesCreaProhibidoRespuesta))]
  [ValidacionDeModelo]
  [ApiExplorerSettings(IgnoreApi=true)]
  public async Task<IActionResult> AccionEmpresasFiltrosOpcionesCreaAsync(
      [FromServices] IEmpresasFiltrosOpcionesCrea p_casoDeUso,
      [FromRoute(Name = "empresa_cod")][Required] string p_empresa_cod,
      [FromRoute(Name = "filtro_cod")][Required] string p_filtro_cod,
      [FromBody][Required] EmpresasFiltrosOpcionesCreaOpcion p_peticion)
  {
    if(!ModelState.IsValid)
    {
      return BadRequest(ModelState);
    }

    return await this.EmpresasFiltrosOpcionesCreaAsync(p_empresa_cod, p_filtro_cod, p_peticion, p_casoDeUso);
  }

  private async Task<IActionResult> EmpresasFiltrosOpcionesCreaAsync(string p_empresa_cod, string p_filtro_cod, EmpresasFiltrosOpcionesCreaOpcion p_peticion, IEmpresasFiltrosOpcionesCrea p_casoDeUso)
  {
    var resultado = await p_casoDeUso.EjecutaAsync(p_empresa_cod, p_filtro_cod, p_peticion);
    // Because the action name is null, the Location header is built from this route and carries
    // both empresa_cod and filtro_cod.
    return this.CreatedAtAction(null, resultado.AModeloDeRespuesta());
  }


  /// <summary>
  /// Fetches one option under a company and filter. As with the other n_opcion routes, a
  /// non-numeric option number is a binding error and ends in 400.
  /// </summary>
  [Authorize]
  [Route("/empresas/{empresa_cod}/filtros/{filtro_cod}/opciones/{n_opcion}", Name = "empresasFiltrosOpcionesDameFicha")]
  [HttpGet]
  [Produces("application/json", "application/problem+json")]
  [ProducesResponseType(200, Type = typeof(EmpresasFiltrosOpcionesDameFichaOkOpcion))]
  [ProducesResponseType(404, Type = typeof(EmpresasFiltrosOpcionesDameFichaNoEncontradoRespuesta))]
  [ValidacionDeModelo]
  [ApiExplorerSettings(IgnoreApi=true)]
  public async Task<IActionResult> AccionEmpresasFiltrosOpcionesDameFichaAsync(
      [FromServices] IEmpresasFiltrosOpcionesDameFicha p_casoDeUso,
      [FromRoute(Name = "empresa_cod")][Required] string p_empresa_cod,
      [FromRoute(Name = "filtro_cod")][Required] string p_filtro_cod,
      [FromRoute(Name = "n_opcion")][Required] int p_n_opcion)
  {
    if(!ModelState.IsValid)
    {
      return BadRequest(ModelState);
    }

    return await this.EmpresasFiltrosOpcionesDameFichaAsync(p_empresa_cod, p_filtro_cod, p_n_opcion, p_casoDeUso);
  }

  private async Task<IActionResult> EmpresasFiltrosOpcionesDameFichaAsync(string p_empresa_cod, string p_filtro_cod, int p_n_opcion, IEmpresasFiltrosOpcionesDameFicha p_casoDeUso)
  {
    var resultado = await p_casoDeUso.EjecutaAsync(p_empresa_cod, p_filtro_cod, p_n_opcion);
    return this.Ok(resultado.AModeloDeRespuesta());
  }

  /// <summary>
  /// Replaces one option under a company and filter. All three keys come from the route and the
  /// data from the typed body.
  /// </summary>
  [Authorize]
  [Route("/empresas/{empresa_cod}/filtros/{filtro_cod}/opciones/{n_opcion}", Name = "empresasFiltrosOpcionesAsigna")]
  [HttpPut]
  [Consumes("application/json")]
  [Produces("application/json", "application/problem+json")]
  [ProducesResponseType(200, Type = typeof(EmpresasFiltrosOpcionesAsignaOkOpcion))]
  [ProducesResponseType(403, Type = typeof(EmpresasFiltrosOpcionesAsignaProhibidoRespuesta))]
  [ProducesResponseType(404, Type = typeof(EmpresasFiltrosOpcionesAsignaNoEncontradoRespuesta))]
  [ValidacionDeModelo]
  [ApiExplorerSettings(IgnoreApi=true)]
  public async Task<IActionResult> AccionEmpresasFiltrosOpcionesAsignaAsync(
      [FromServices] IEmpresasFiltrosOpcionesAsigna p_casoDeUso,
      [FromRoute(Name = "empresa_cod")][Required] string p_empresa_cod,
      [FromRoute(Name = "filtro_cod")][Required] string p_filtro_cod,
      [FromRoute(Name = "n_opcion")][Required] int p_n_opcion,
      [FromBody][Required] EmpresasFiltrosOpcionesAsignaOpcion p_peticion)
  {
    if(!ModelState.IsValid)
    {
      return BadRequest(ModelState);
    }

    return await this.EmpresasFiltrosOpcionesAsignaAsync(p_empresa_cod, p_filtro_cod, p_n_opcion, p_peticion, p_casoDeUso);
  }

  private async Task<IActionResult> EmpresasFiltrosOpcionesAsignaAsync(string p_empresa_cod, string p_filtro_cod, int p_n_opcion, EmpresasFiltrosOpcionesAsignaOpcion p_peticion, IEmpresasFiltrosOpcionesAsigna p_casoDeUso)
  {
    var resultado = await p_casoDeUso.EjecutaAsync(p_empresa_cod, p_filtro_cod, p_n_opcion, p_peticion);
    return this.Ok(resultado.AModeloDeRespuesta());
  }

  /// <summary>
  /// Patches one option under a company and filter. As with the other PATCH endpoints, the response
  /// shape depends on the Accept header.
  /// </summary>
  [Authorize]
  [Route("/empresas/{empresa_cod}/filtros/{filtro_cod}/opciones/{n_opcion}", Name = "empresasFiltrosOpcionesModifica")]
  [HttpPatch]
  [Consumes("application/json")]
  [Produces("application/json", "application/json-patch+json", "application/problem+json")]
  [ProducesResponseType(200, Type = typeof(EmpresasFiltrosOpcionesModificaOkOpcion))]
  [ProducesResponseType(200, Type = typeof(Dalrazo.Jsons.Modelos.JsonPatchOperacion[]))]
  [ProducesResponseType(403, Type = typeof(EmpresasFiltrosOpcionesModificaProhibidoRespuesta))]
  [ProducesResponseType(404, Type = typeof(EmpresasFiltrosOpcionesModificaNoEncontradoRespuesta))]
  [ValidacionDeModelo]
  [ApiExplorerSettings(IgnoreApi=true)]
  public async Task<IActionResult> AccionEmpresasFiltrosOpcionesModificaAsync(
      [FromServices] IEmpresasFiltrosOpcionesModifica p_casoDeUso,
      [FromRoute(Name = "empresa_cod")][Required] string p_empresa_cod,
      [FromRoute(Name = "filtro_cod")][Required] string p_filtro_cod,
      [FromRoute(Name = "n_opcion")][Required] int p_n_opcion,
      [FromBody][Required] Dalrazo.Jsons.Modelos.JsonPatchOperacion[] p_peticion)
  {
    if(!ModelState.IsValid)
    {
      return BadRequest(ModelState);
    }

    return await this.EmpresasFiltrosOpcionesModificaAsync(p_empresa_cod, p_filtro_cod, p_n_opcion, p_peticion, p_casoDeUso);
  }

  /// <summary>
  /// Uses the same Accept switch as the other two PATCH helpers, with the company code added as the
  /// first key for both use-case methods.
  /// </summary>
  private async Task<IActionResult> EmpresasFiltrosOpcionesModificaAsync(string p_empresa_cod, string p_filtro_cod, int p_n_opcion, Dalrazo.Jsons.Modelos.JsonPatchOperacion[] p_peticion, IEmpresasFiltrosOpcionesModifica p_casoDeUso)
  {
    if(!this.HttpContext.Request.Headers.TryGetValue("Accept", out var v_accept_value))
    {
      v_accept_value = "application/json";
    }

    if(v_accept_value == "application/json-patch+json")
    {
      var v_resultado_patch = await p_casoDeUso.EjecutaJsonPatchAsync(p_empresa_cod, p_filtro_cod, p_n_opcion, p_peticion);
      return this.Ok(v_resultado_patch);
    }

    var resultado = await p_casoDeUso.EjecutaAsync(p_empresa_cod, p_filtro_cod, p_n_opcion, p_peticion);
    return this.Ok(resultado.AModeloDeRespuesta());
  }

  /// <summary>
  /// Deletes one option under a company and filter. Success is a 204 with no body.
  /// </summary>
  [Authorize]
  [Route("/empresas/{empresa_cod}/filtros/{filtro_cod}/opciones/{n_opcion}", Name = "empresasFiltrosOpcionesElimina")]
  [HttpDelete]
  [Produces("application/json", "application/problem+json")]
  [ProducesResponseType(204)]
  [ProducesResponseType(403, Type = typeof(EmpresasFiltrosOpcionesEliminaProhibidoRespuesta))]
  [ProducesResponseType(404, Type = typeof(EmpresasFiltrosOpcionesEliminaNoEncontradoRespuesta))]
  [ValidacionDeModelo]
  [ApiExplorerSettings(IgnoreApi=true)]
  public async Task<IActionResult> AccionEmpresasFiltrosOpcionesEliminaAsync(
      [FromServices] IEmpresasFiltrosOpcionesElimina p_casoDeUso,
      [FromRoute(Name = "empresa_cod")][Required] string p_empresa_cod,
      [FromRoute(Name = "filtro_cod")][Required] string p_filtro_cod,
      [FromRoute(Name = "n_opcion")][Required] int p_n_opcion)
  {
    if(!ModelState.IsValid)
    {
      return BadRequest(ModelState);
    }

    return await this.EmpresasFiltrosOpcionesEliminaAsync(p_empresa_cod, p_filtro_cod, p_n_opcion, p_casoDeUso);
  }

  /// <summary>
  /// The three route keys are forwarded in route order, and the method answers 204 once the awaited
  /// call returns.
  /// </summary>
  private async Task<IActionResult> EmpresasFiltrosOpcionesEliminaAsync(string p_empresa_cod, string p_filtro_cod, int p_n_opcion, IEmpresasFiltrosOpcionesElimina p_casoDeUso)
  {
    await p_casoDeUso.EjecutaAsync(p_empresa_cod, p_filtro_cod, p_n_opcion);
    return this.NoContent();
  }
}
