/*
 * Exposes HTTP endpoints to list, create, read, replace, patch and delete planificaciones, to
 * read, replace and patch their filtros, and to trigger a recarga. Each public action binds route,
 * query and body values, returns 400 if model state is invalid, and otherwise hands off to a
 * private helper. The helper awaits an injected use case and maps its result into a response model
 * through AModeloDeRespuesta. The controller keeps no fields, so nothing is shared between
 * requests; each use case is resolved from the service container per call. The two PATCH helpers
 * choose between two use-case methods depending on the request's Accept header.
 */
namespace Dalrazo.Planner.Api.Controladores.Planificaciones;

using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Http.Features;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Primitives;
using Dalrazo.Filtros;
using Dalrazo.Jsons.Modelos;
using Dalrazo.Mvc.Atributos;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Planificaciones;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Net.Mime;
using System.Threading.Tasks;

/// <summary>
/// With [ApiController], routing must come from attributes, which is why every action carries an
/// absolute [Route]. Invalid model state is also normally answered with an automatic 400 before the
/// action body runs, unless that behaviour is turned off in configuration.
/// </summary>
[ApiController]
public class PlanificacionesController : ControllerBase
{
    /// <summary>
    /// Lists the planificaciones of one empresa, with optional filtering, ordering and paging taken
    /// from the query string.
    /// </summary>
    [Authorize]
    [ProducesResponseType(200, Type = typeof(PlanificacionesDameListaOkPlanificacion[]))]
    [Produces(MediaTypeNames.Application.Json, MediaTypeNames.Application.ProblemJson)]
    [Route("/empresas/{empresa_cod}/planificaciones", Name = "planificacionesDameLista")]
    [HttpGet]
    [ValidacionDeModelo]
    public async Task<IActionResult> AccionPlanificacionesDameListaAsync(
        [FromServices] IPlanificacionesDameLista p_casoDeUso,
        [FromRoute(Name = "empresa_cod")][Required] string p_empresa_cod,
        [FromQuery(Name = "filtros")] string p_filtros,
        [FromQuery(Name = "orden")] string p_orden,
        [FromQuery(Name = "pagina")] int? p_pagina = 1,
        [FromQuery(Name = "elementos")] int? p_elementos = default)
    {
        // This check and the early 400 appear in every public action, so none of the private
        // helpers or use cases is reached with a model that failed binding or validation.
        if (!ModelState.IsValid)
        {
            // Passing ModelState produces a 400 whose body lists each invalid key with its
            // messages.
            return BadRequest(ModelState);
        }
        // The raw filtros and orden strings are parsed here, so the helper and use case only
        // receive Condicion and Ordenacion objects. When the query omits them, Crea is called with
        // null. If pagina is omitted, its default of 1 is used, while a missing elementos is
        // passed on as null.
        return await PlanificacionesDameListaAsync(
            p_empresa_cod: p_empresa_cod,
            p_filtros: Condicion.Crea(p_filtros),
            p_orden: Ordenacion.Crea(p_orden),
            p_pagina: p_pagina,
            p_elementos: p_elementos,
            p_casoDeUso);
    }

    /// <summary>
    /// Keeps the use-case call and response mapping apart from binding and validation, so it only
    /// ever sees values that passed the model-state check.
    /// </summary>
    private async Task<IActionResult> PlanificacionesDameListaAsync(
        string p_empresa_cod,
        Condicion p_filtros,
        Ordenacion p_orden,
        int? p_pagina,
        int? p_elementos,
        IPlanificacionesDameLista p_casoDeUso)
    {
        var v_resultado = await p_casoDeUso.EjecutaAsync(
            p_empresa_cod: p_empresa_cod,
            p_filtros: p_filtros,
            p_orden: p_orden,
            p_pagina: p_pagina,
            p_elementos: p_elementos);
        // Each item the use case returns is mapped one by one, and ToArray fixes the sequence
        // before Ok wraps it. A use case that returns no items yields 200 with an empty JSON
        // array.
        return Ok(v_resultado.Select(v_resultado_sub => v_resultado_sub.AModeloDeRespuesta()).ToArray());
    }

    /// <summary>
    /// Creates a planificacion under the empresa in the route from a JSON body. A 403 response is
    /// documented for this endpoint.
    /// </summary>
    [Authorize]
    [ProducesResponseType(201, Type = typeof(PlanificacionesCreaCreadoPlanificacion))]
    [ProducesResponseType(403, Type = typeof(PlanificacionesCreaProhibidoRespuesta))]
    [Produces(MediaTypeNames.Application.Json, MediaTypeNames.Application.ProblemJson)]
    [Route("/empresas/{empresa_cod}/planificaciones", Name = "planificacionesCrea")]
    [Consumes("application/json")]
    [HttpPost]
    [ValidacionDeModelo]
    public async Task<IActionResult> AccionPlanificacionesCreaAsync(
        [FromServices] IPlanificacionesCrea p_casoDeUso,
        [FromRoute(Name = "empresa_cod")][Required] string p_empresa_cod,
        [FromBody][Required] PlanificacionesCreaPlanificacion p_peticion)
    {
        if (!ModelState.IsValid)
        {
            return BadRequest(ModelState);
        }
        return await PlanificacionesCreaAsync(
            p_empresa_cod: p_empresa_cod,
            p_peticion: p_peticion,
            p_casoDeUso);
    }

    private async Task<IActionResult> PlanificacionesCreaAsync(
        string p_empresa_cod,
        PlanificacionesCreaPlanificacion p_peticion,
        IPlanificacionesCrea p_casoDeUso)
    {
        // The empresa code from the route and the body are passed separately, so the use case
        // receives both the owner and the new data.
        var v_resultado = await p_casoDeUso.EjecutaAsync(
            p_empresa_cod: p_empresa_cod,
            p_peticion: p_peticion);
        // With a null actionName, the Location URL is built from the current action. It therefore
        // resolves to this same collection route with the ambient empresa_cod, not to the
        // planificacionesDameFicha route. The body is the mapped creation result.
        return CreatedAtAction(
            actionName: null,
            value: v_resultado.AModeloDeRespuesta());
    }

    /// <summary>
    /// Reads one planificacion by its code. The route has no empresa segment, so the planificacion
    /// code alone selects the record.
    /// </summary>
    [Authorize]
    [ProducesResponseType(200, Type = typeof(PlanificacionesDameFichaOkPlanificacion))]
    [ProducesResponseType(404, Type = typeof(PlanificacionesDameFichaNoEncontradoRespuesta))]
    [Produces(MediaTypeNames.Application.Json, MediaTypeNames.Application.ProblemJson)]
    [Route("/planificaciones/{planificacion_cod}", Name = "planificacionesDameFicha")]
    [HttpGet]
    [ValidacionDeModelo]
    public async Task<IActionResult> AccionPlanificacionesDameFichaAsync(
        [FromServices] IPlanificacionesDameFicha p_casoDeUso,
        [FromRoute(Name = "planificacion_cod")][Required] string p_planificacion_cod)
    {
        if (!ModelState.IsValid)
        {
            return BadRequest(ModelState);
        }
        return await PlanificacionesDameFichaAsync(
            p_planificacion_cod: p_planificacion_cod,
            p_casoDeUso);
    }

    private async Task<IActionResult> PlanificacionesDameFichaAsync(
        string p_planificacion_cod,
        IPlanificacionesDameFicha p_casoDeUso)
    {
        var v_resultado = await p_casoDeUso.EjecutaAsync(
            p_planificacion_cod: p_planificacion_cod);
        // Only the success mapping happens here. The documented 404 would have to come from the
        // use case or from the pipeline around it.
        return Ok(v_resultado.AModeloDeRespuesta());
    }

    /// <summary>
    /// Replaces a planificacion with a JSON body. IgnoreApi keeps this action out of the API
    /// explorer, so generated API descriptions do not list it, but it still handles requests
    /// normally.
    /// </summary>
    [ProducesResponseType(200, Type = typeof(PlanificacionesAsignaOkPlanificacion))]
    [ProducesResponseType(403, Type = typeof(PlanificacionesAsignaProhibidoRespuesta))]
    [ProducesResponseType(404, Type = typeof(PlanificacionesAsignaNoEncontradoRespuesta))]
    [Produces(MediaTypeNames.Application.Json, MediaTypeNames.Application.ProblemJson)]
    [ApiExplorerSettings(IgnoreApi = true)]
    [Route("/planificaciones/{planificacion_cod}", Name = "planificacionesAsigna")]
    [Consumes("application/json")]
    [HttpPut]
    [ValidacionDeModeloAttribute]
    [Authorize]
    public async Task<IActionResult> AccionPlanificacionesAsignaAsync(
        [FromServices] IPlanificacionesAsigna p_casoDeUso,
        [FromRoute(Name = "planificacion_cod")][Required] string p_planificacion_cod,
        [FromBody][Required] PlanificacionesAsignaPlanificacion p_peticion)
    {
        if (!ModelState.IsValid)
        {
            return BadRequest(ModelState);
        }
        return await PlanificacionesAsignaAsync(
            p_planificacion_cod: p_planificacion_cod,
            p_peticion: p_peticion,
            p_casoDeUso);
    }

    private async Task<IActionResult> PlanificacionesAsignaAsync(
        string p_planificacion_cod,
        PlanificacionesAsignaPlanificacion p_peticion,
        IPlanificacionesAsigna p_casoDeUso)
    {
        // The route code and the body travel separately, so the use case gets the code from the
        // URL whatever the body contains.
        var v_resultado = await p_casoDeUso.EjecutaAsync(
            p_planificacion_cod: p_planificacion_cod,
            p_peticion: p_peticion);
        return Ok(v_resultado.AModeloDeRespuesta());
    }

    /// <summary>
    /// Applies an array of JSON Patch operations to a planificacion. Both 200 types are declared
    /// because the response shape depends on the Accept header, as resolved in the private helper.
    /// </summary>
    [Authorize]
    [ProducesResponseType(200, Type = typeof(PlanificacionesModificaOkPlanificacion))]
    [ProducesResponseType(200, Type = typeof(JsonPatchOperacion[]))]
    [ProducesResponseType(403, Type = typeof(PlanificacionesModificaProhibidoRespuesta))]
    [ProducesResponseType(404, Type = typeof(PlanificacionesModificaNoEncontradoRespuesta))]
    [Produces(MediaTypeNames.Application.Json, MediaTypeNames.Application.JsonPatch, MediaTypeNames.Application.ProblemJson)]
    [ApiExplorerSettings(IgnoreApi = true)]
    [Route("/planificaciones/{planificacion_cod}", Name = "planificacionesModifica")]
    [Consumes("application/json")]
    [HttpPatch]
    [ValidacionDeModeloAttribute]
    public async Task<IActionResult> AccionPlanificacionesModificaAsync(
        [FromServices] IPlanificacionesModifica p_casoDeUso,
        [FromRoute(Name = "planificacion_cod")][Required] string p_planificacion_cod,
        [FromBody][Required] JsonPatchOperacion[] p_peticion)
    {
        if (!ModelState.IsValid)
        {
            return BadRequest(ModelState);
        }
        return await PlanificacionesModificaAsync(
            p_planificacion_cod: p_planificacion_cod,
            p_peticion: p_peticion,
            p_casoDeUso);
    }

    private async Task<IActionResult> PlanificacionesModificaAsync(
        string p_planificacion_cod,
        JsonPatchOperacion[] p_peticion,
        IPlanificacionesModifica p_casoDeUso)
    {
        // A request without an Accept header is treated as if it asked for application/json, which
        // selects the mapped-model branch below.
        if (!HttpContext.Request.Headers.TryGetValue("Accept", out StringValues v_mime))
        {
            v_mime = MediaTypeNames.Application.Json;
        }
        // Casting StringValues to string joins multiple header values with commas, and the
        // comparison is exact. For example, "application/json-patch+json" matches, but
        // "application/json-patch+json, application/json" or a value with a q parameter does not,
        // and falls through to the model branch.
        if ((string)v_mime == MediaTypeNames.Application.JsonPatch)
        {
            // In this branch the use case is asked for patch operations rather than the updated
            // entity.
            var v_resultado = await p_casoDeUso.EjecutaJsonPatchAsync(
                p_planificacion_cod: p_planificacion_cod,
                p_peticion: p_peticion);
            // The patch result is returned as the use case produced it, with no AModeloDeRespuesta
            // mapping.
            return Ok(v_resultado);
        }
        // Default branch: the same operations are applied through EjecutaAsync, and the resulting
        // planificacion is mapped like the other single-item endpoints.
        var v_resultado_item = await p_casoDeUso.EjecutaAsync(
            p_planificacion_cod: p_planificacion_cod,
            p_peticion: p_peticion);
        return Ok(v_resultado_item.AModeloDeRespuesta());
    }

    /// <summary>
    /// Deletes a planificacion by code. On success it answers 204 with no body.
    /// </summary>
    [Authorize]
    [ProducesResponseType(204)]
    [ProducesResponseType(403, Type = typeof(PlanificacionesEliminaProhibidoRespuesta))]
    [ProducesResponseType(404, Type = typeof(PlanificacionesEliminaNoEncontradoRespuesta))]
    [Produces(MediaTypeNames.Application.Json, MediaTypeNames.Application.ProblemJson)]
    [Route("/planificaciones/{planificacion_cod}", Name = "planificacionesElimina")]
    [HttpDelete]
    [ValidacionDeModelo]
    public async Task<IActionResult> AccionPlanificacionesEliminaAsync(
        [FromServices] IPlanificacionesElimina p_casoDeUso,
        [FromRoute(Name = "planificacion_cod")][Required] string p_planificacion_cod)
    {
        if (!ModelState.IsValid)
        {
            return BadRequest(ModelState);
        }
        return await PlanificacionesEliminaAsync(
            p_planificacion_cod: p_planificacion_cod,
            p_casoDeUso);
    }

    private async Task<IActionResult> PlanificacionesEliminaAsync(
        string p_planificacion_cod,
        IPlanificacionesElimina p_casoDeUso)
    {
        // The use case's completion is the only signal this helper waits for. An exception from it
        // propagates, and NoContent is never reached.
        await p_casoDeUso.EjecutaAsync(
            p_planificacion_cod: p_planificacion_cod);
        return NoContent();
    }

    /// <summary>
    /// Lists the filtros belonging to one planificacion, using the same filtros, orden, pagina and
    /// elementos query handling as the planificaciones list.
    /// </summary>
    [Authorize]
    [ProducesResponseType(200, Type = typeof(PlanificacionesFiltrosDameListaOkFiltro[]))]
    [Produces(MediaTypeNames.Application.Json, MediaTypeNames.Application.ProblemJson)]
    [ApiExplorerSettings(IgnoreApi = true)]
    [Route("/planificaciones/{planificacion_cod}/filtros", Name = "planificacionesFiltrosDameLista")]
    [HttpGet]
    [ValidacionDeModelo]
    public async Task<IActionResult> AccionPlanificacionesFiltrosDameListaAsync(
        [FromServices] IPlanificacionesFiltrosDameLista p_casoDeUso,
        [FromRoute(Name = "planificacion_cod")][Required] string p_planificacion_cod,
        [FromQuery(Name = "filtros")] string p_filtros,
        [FromQuery(Name = "orden")] string p_orden,
        [FromQuery(Name = "pagina")] int? p_pagina = 1,
        [FromQuery(Name = "elementos")] int? p_elementos = default)
    {
        if (!ModelState.IsValid)
        {
            return BadRequest(ModelState);
        }
        // As with the planificaciones list, the raw strings are parsed before the helper runs. An
        // omitted pagina arrives as 1.
        return await PlanificacionesFiltrosDameListaAsync(
            p_planificacion_cod: p_planificacion_cod,
            p_filtros: Condicion.Crea(p_filtros),
            p_orden: Ordenacion.Crea(p_orden),
            p_pagina: p_pagina,
            p_elementos: p_elementos,
            p_casoDeUso);
    }

    private async Task<IActionResult> PlanificacionesFiltrosDameListaAsync(
        string p_planificacion_cod,
        Condicion p_filtros,
        Ordenacion p_orden,
        int? p_pagina,
        int? p_elementos,
        IPlanificacionesFiltrosDameLista p_casoDeUso)
    {
        var v_resultado = await p_casoDeUso.EjecutaAsync(
            p_planificacion_cod: p_planificacion_cod,
            p_filtros: p_filtros,
            p_orden: p_orden,
            p_pagina: p_pagina,
            p_elementos: p_elementos);
        // Maps every returned filtro into its response model. An empty result gives 200 with an
        // empty array.
        return Ok(v_resultado.Select(v_resultado_sub => v_resultado_sub.AModeloDeRespuesta()).ToArray());
    }

    /// <summary>
    /// Reads a single filtro, identified by both the planificacion code and the filtro code in the
    /// route.
    /// </summary>
    [Authorize]
    [ProducesResponseType(200, Type = typeof(PlanificacionesFiltrosDameFichaOkFiltro))]
    [ProducesResponseType(404, Type = typeof(PlanificacionesFiltrosDameFichaNoEncontradoRespuesta))]
    [Produces(MediaTypeNames.Application.Json, MediaTypeNames.Application.ProblemJson)]
    [ApiExplorerSettings(IgnoreApi = true)]
    [Route("/planificaciones/{planificacion_cod}/filtros/{filtro_cod}", Name = "planificacionesFiltrosDameFicha")]
    [HttpGet]
    [ValidacionDeModelo]
    public async Task<IActionResult> AccionPlanificacionesFiltrosDameFichaAsync(
        [FromServices] IPlanificacionesFiltrosDameFicha p_casoDeUso,
        [FromRoute(Name = "planificacion_cod")][Required] string p_planificacion_cod,
        [FromRoute(Name = "filtro_cod")][Required] string p_filtro_cod)
    {
        if (!ModelState.IsValid)
        {
            return BadRequest(ModelState);
        }
        return await PlanificacionesFiltrosDameFichaAsync(
            p_planificacion_cod: p_planificacion_cod,
            p_filtro_cod: p_filtro_cod,
            p_casoDeUso);
    }

    private async Task<IActionResult> PlanificacionesFiltrosDameFichaAsync(
        string p_planificacion_cod,
        string p_filtro_cod,
        IPlanificacionesFiltrosDameFicha p_casoDeUso)
    {
        // Both codes go to the use case together, so the filtro is looked up within the given
        // planificacion.
        var v_resultado = await p_casoDeUso.EjecutaAsync(
            p_planificacion_cod: p_planificacion_cod,
            p_filtro_cod: p_filtro_cod);
        return Ok(v_resultado.AModeloDeRespuesta());
    }

    /// <summary>
    /// Replaces one filtro of a planificacion with a JSON body. The action is hidden from the API
    /// explorer in the same way as the planificacion PUT.
    /// </summary>
    [ProducesResponseType(200, Type = typeof(PlanificacionesFiltrosAsignaOkFiltro))]
    [ProducesResponseType(403, Type = typeof(PlanificacionesFiltrosAsignaProhibidoRespuesta))]
    [ProducesResponseType(404, Type = typeof(PlanificacionesFiltrosAsignaNoEncontradoRespuesta))]
    [Produces(MediaTypeNames.Application.Json, MediaTypeNames.Application.ProblemJson)]
    [ApiExplorerSettings(IgnoreApi = true)]
    [Route("/planificaciones/{planificacion_cod}/filtros/{filtro_cod}", Name = "planificacionesFiltrosAsigna")]
    [Consumes("application/json")]
    [HttpPut]
    [ValidacionDeModeloAttribute]
    [Authorize]
    public async Task<IActionResult> AccionPlanificacionesFiltrosAsignaAsync(
        [FromServices] IPlanificacionesFiltrosAsigna p_casoDeUso,
        [FromRoute(Name = "planificacion_cod")][Required] string p_planificacion_cod,
        [FromRoute(Name = "filtro_cod")][Required] string p_filtro_cod,
        [FromBody][Required] PlanificacionesFiltrosAsignaFiltro p_peticion)
    {
        if (!ModelState.IsValid)
        {
            return BadRequest(ModelState);
        }
        return await PlanificacionesFiltrosAsignaAsync(
            p_planificacion_cod: p_planificacion_cod,
            p_filtro_cod: p_filtro_cod,
            p_peticion: p_peticion,
            p_casoDeUso);
    }

    private async Task<IActionResult> PlanificacionesFiltrosAsignaAsync(
        string p_planificacion_cod,
        string p_filtro_cod,
        PlanificacionesFiltrosAsignaFiltro p_peticion,
        IPlanificacionesFiltrosAsigna p_casoDeUso)
    {
        // The two route codes and the body are passed separately, so the URL, not the body,
        // decides which filtro is addressed.
        var v_resultado = await p_casoDeUso.EjecutaAsync(
            p_planificacion_cod: p_planificacion_cod,
            p_filtro_cod: p_filtro_cod,
            p_peticion: p_peticion);
        return Ok(v_resultado.AModeloDeRespuesta());
    }

    /// <summary>
    /// Patches one filtro with JSON Patch operations. As in the planificacion PATCH, the Accept
    /// header decides between returning operations and returning the mapped filtro.
    /// </summary>
    [ProducesResponseType(200, Type = typeof(PlanificacionesFiltrosModificaOkFiltro))]
    [ProducesResponseType(200, Type = typeof(JsonPatchOperacion[]))]
    [ProducesResponseType(403, Type = typeof(PlanificacionesFiltrosModificaProhibidoRespuesta))]
    [ProducesResponseType(404, Type = typeof(PlanificacionesFiltrosModificaNoEncontradoRespuesta))]
    [Produces(MediaTypeNames.Application.Json, MediaTypeNames.Application.JsonPatch, MediaTypeNames.Application.ProblemJson)]
    [ApiExplorerSettings(IgnoreApi = true)]
    [Route("/planificaciones/{planificacion_cod}/filtros/{filtro_cod}", Name = "planificacionesFiltrosModifica")]
    [Consumes("application/json")]
    [HttpPatch]
    [ValidacionDeModeloAttribute]
    [Authorize]
    public async Task<IActionResult> AccionPlanificacionesFiltrosModificaAsync(
        [FromServices] IPlanificacionesFiltrosModifica p_casoDeUso,
        [FromRoute(Name = "planificacion_cod")][Required] string p_planificacion_cod,
        [FromRoute(Name = "filtro_cod")][Required] string p_filtro_cod,
        [FromBody][Required] JsonPatchOperacion[] p_peticion)
    {
        if (!ModelState.IsValid)
        {
            return BadRequest(ModelState);
        }
        return await PlanificacionesFiltrosModificaAsync(
            p_planificacion_cod: p_planificacion_cod,
            p_filtro_cod: p_filtro_cod,
            p_peticion: p_peticion,
            p_casoDeUso);
    }

    private async Task<IActionResult> PlanificacionesFiltrosModificaAsync(
        string p_planificacion_cod,
        string p_filtro_cod,
        JsonPatchOperacion[] p_peticion,
        IPlanificacionesFiltrosModifica p_casoDeUso)
    {
        // The Accept handling works the same way as in the planificacion PATCH helper. A missing
        // header falls back to application/json, and only an exact JSON Patch media type selects
        // the operations branch.
        if (!HttpContext.Request.Headers.TryGetValue("Accept", out StringValues v_mime))
        {
            v_mime = MediaTypeNames.Application.Json;
        }
        if ((string)v_mime == MediaTypeNames.Application.JsonPatch)
        {
            // Returns the operations produced for the filtro unmapped. Otherwise, the branch below
            // applies the same request through EjecutaAsync.
            var v_resultado = await p_casoDeUso.EjecutaJsonPatchAsync(
                p_planificacion_cod: p_planificacion_cod,
                p_filtro_cod: p_filtro_cod,
                p_peticion: p_peticion);
            return Ok(v_resultado);
        }
        var v_resultado_item = await p_casoDeUso.EjecutaAsync(
            p_planificacion_cod: p_planificacion_cod,
            p_filtro_cod: p_filtro_cod,
            p_peticion: p_peticion);
        return Ok(v_resultado_item.AModeloDeRespuesta());
    }

    /// <summary>
    /// Triggers a recarga of a planificacion via POST with no body, and is documented to answer
    /// 202.
    /// </summary>
    [Authorize]
    [ProducesResponseType(202)]
    [ProducesResponseType(403, Type = typeof(PlanificacionesRecargaProhibidoRespuesta))]
    [ProducesResponseType(404, Type = typeof(PlanificacionesRecargaNoEncontradoRespuesta))]
    [Produces(MediaTypeNames.Application.Json, MediaTypeNames.Application.ProblemJson)]
    [Route("/planificaciones/{planificacion_cod}/recarga", Name = "planificacionesRecarga")]
    [HttpPost]
    [ValidacionDeModelo]
    public async Task<IActionResult> AccionPlanificacionesRecargaAsync(
        [FromServices] IPlanificacionesRecarga p_casoDeUso,
        [FromRoute(Name = "planificacion_cod")][Required] string p_planificacion_cod)
    {
        if (!ModelState.IsValid)
        {
            return BadRequest(ModelState);
        }
        return await PlanificacionesRecargaAsync(
            p_planificacion_cod: p_planificacion_cod,
            p_casoDeUso);
    }

    private async Task<IActionResult> PlanificacionesRecargaAsync(
        string p_planificacion_cod,
        IPlanificacionesRecarga p_casoDeUso)
    {
        // The use case is awaited in full before the response is built, so a failure in it
        // surfaces as an exception rather than as a 202.
        await p_casoDeUso.EjecutaAsync(
            p_planificacion_cod: p_planificacion_cod);
        // Accepted() with no arguments sends 202 with no Location header and no body.
        return Accepted();
    }
}
