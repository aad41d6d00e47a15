/*
 * Exposes subtask operations over HTTP: listing and creating under a configuration, and reading,
 * replacing, patching and deleting a single subtask by code. Every action takes the same path. It
 * checks ModelState and hands its bound arguments to a private helper. The helper awaits a use
 * case injected per request, then maps the result to a response model with AModeloDeRespuesta. No
 * state is kept between requests, and no exception from a use case is caught here, so the only
 * status codes this class builds itself are 400, 200, 201 and 204.
 */
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Dalrazo.Jsons.Modelos;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Subtareas;
using Dalrazo.Mvc.Atributos;

namespace Dalrazo.Planner.Api.Controladores.Subtareas;

[ApiController]
public class SubtareasController : ControllerBase
{
    /// <summary>
    /// Authorize requires an authenticated caller on every action here, and IgnoreApi hides each
    /// one from API explorer output such as generated OpenAPI documents.
    /// </summary>
    [Authorize]
    [Route("/configuraciones/{configuracion_cod}/subtareas", Name = "subtareasDameLista")]
    [HttpGet]
    [Produces("application/json", "application/problem+json")]
    [ProducesResponseType(200, Type = typeof(SubtareasDameListaOkSubtarea[]))]
    [ValidacionDeModelo]
    [ApiExplorerSettings(IgnoreApi = true)]
    public async Task<IActionResult> AccionSubtareasDameListaAsync(
        [FromServices] ISubtareasDameLista p_casoDeUso,
        [FromRoute(Name = "configuracion_cod")][Required] string p_configuracion_cod,
        [FromQuery(Name = "filtros")] string? p_filtros,
        [FromQuery(Name = "orden")] string? p_orden,
        [FromQuery(Name = "pagina")] int? p_pagina = 1,
        [FromQuery(Name = "elementos")] int? p_elementos = null)
    {
        // Returns 400 with the model-state errors before the use case runs, so a missing route
        // code or a body that failed binding or validation never reaches it; the same guard opens
        // every action.
        if (!ModelState.IsValid)
        {
            return BadRequest(ModelState);
        }

        // The raw query strings for filters and ordering are turned into Condicion and Ordenacion
        // objects here; paging defaults to page 1 with no element count when the query omits them.
        return await SubtareasDameListaAsync(p_configuracion_cod, Dalrazo.Filtros.Condicion.Crea(p_filtros),
                                             Dalrazo.Filtros.Ordenacion.Crea(p_orden), p_pagina, p_elementos,
                                             p_casoDeUso);
    }

    private async Task<IActionResult> SubtareasDameListaAsync(string p_configuracion_cod,
        Dalrazo.Filtros.Condicion p_filtros, Dalrazo.Filtros.Ordenacion p_orden, int? p_pagina, int? p_elementos,
        ISubtareasDameLista p_casoDeUso)
    {
        ISubtareasDameLista.Subtarea[] v_resultado = await p_casoDeUso.EjecutaAsync(p_configuracion_cod, p_filtros, p_orden, p_pagina, p_elementos);

        // Each use-case item is mapped one by one, so an empty result still answers 200 with an
        // empty JSON array.
        return Ok(v_resultado.Select(v_resultado_sub => v_resultado_sub.AModeloDeRespuesta()).ToArray());
    }

    [Authorize]
    [Route("/configuraciones/{configuracion_cod}/subtareas", Name = "subtareasCrea")]
    [HttpPost]
    [Consumes("application/json")]
    [Produces("application/json", "application/problem+json")]
    [ProducesResponseType(201, Type = typeof(SubtareasCreaCreadoSubtarea))]
    [ProducesResponseType(403, Type = typeof(SubtareasCreaProhibidoRespuesta))]
    [ValidacionDeModelo]
    [ApiExplorerSettings(IgnoreApi = true)]
    public async Task<IActionResult> AccionSubtareasCreaAsync(
        [FromServices] ISubtareasCrea p_casoDeUso,
        [FromRoute(Name = "configuracion_cod")][Required] string p_configuracion_cod,
        [FromBody][Required] SubtareasCreaSubtarea p_peticion)
    {
        if (!ModelState.IsValid)
        {
            return BadRequest(ModelState);
        }

        return await SubtareasCreaAsync(p_configuracion_cod, p_peticion, p_casoDeUso);
    }

    private async Task<IActionResult> SubtareasCreaAsync(string p_configuracion_cod, SubtareasCreaSubtarea p_peticion, ISubtareasCrea p_casoDeUso)
    {
        ISubtareasCrea.Subtarea v_resultado = await p_casoDeUso.EjecutaAsync(p_configuracion_cod, p_peticion);

        // A null action name makes link generation use this same action, so the 201 carries the
        // created subtask in its body and a Location built from the current route.
        return CreatedAtAction(null, v_resultado.AModeloDeRespuesta());
    }

    [Authorize]
    [Route("/subtareas/{subtarea_cod}", Name = "subtareasDameFicha")]
    [HttpGet]
    [Produces("application/json", "application/problem+json")]
    [ProducesResponseType(200, Type = typeof(SubtareasDameFichaOkSubtarea))]
    [ProducesResponseType(404, Type = typeof(SubtareasDameFichaNoEncontradoRespuesta))]
    [ValidacionDeModelo]
    [ApiExplorerSettings(IgnoreApi = true)]
    public async Task<IActionResult> AccionSubtareasDameFichaAsync(
        [FromServices] ISubtareasDameFicha p_casoDeUso,
        [FromRoute(Name = "subtarea_cod"), Required] string p_subtarea_cod)
    {
        if (!ModelState.IsValid)
        {
            return BadRequest(ModelState);
        }

        return await SubtareasDameFichaAsync(p_subtarea_cod, p_casoDeUso);
    }

    private async Task<IActionResult> SubtareasDameFichaAsync(string p_subtarea_cod, ISubtareasDameFicha p_casoDeUso)
    {
        // No null check follows: a subtask that does not exist must be reported by the use case
        // itself, since this method only builds a 200.
        ISubtareasDameFicha.Subtarea v_resultado = await p_casoDeUso.EjecutaAsync(p_subtarea_cod);

        return Ok(v_resultado.AModeloDeRespuesta());
    }

    [Authorize]
    [Route("/subtareas/{subtarea_cod}", Name = "subtareasAsigna")]
    [HttpPut]
    [Consumes("application/json")]
    [Produces("application/json", "application/problem+json")]
    [ProducesResponseType(200, Type = typeof(SubtareasAsignaOkSubtarea))]
    [ProducesResponseType(403, Type = typeof(SubtareasAsignaProhibidoRespuesta))]
    [ProducesResponseType(404, Type = typeof(SubtareasAsignaNoEncontradoRespuesta))]
    [ValidacionDeModelo]
    [ApiExplorerSettings(IgnoreApi = true)]
    public async Task<IActionResult> AccionSubtareasAsignaAsync(
        [FromServices] ISubtareasAsigna p_casoDeUso,
        [FromRoute(Name = "subtarea_cod")][Required] string p_subtarea_cod,
        [FromBody][Required] SubtareasAsignaSubtarea p_peticion)
    {
        if (!ModelState.IsValid)
        {
            return BadRequest(ModelState);
        }

        return await SubtareasAsignaAsync(p_subtarea_cod, p_peticion, p_casoDeUso);
    }

    private async Task<IActionResult> SubtareasAsignaAsync(string p_subtarea_cod, SubtareasAsignaSubtarea p_peticion, ISubtareasAsigna p_casoDeUso)
    {
        // This call resolves to the SubtareasAsignaExtensiones overload, which unpacks name,
        // Ajustable, type and extra data; a Tipo outside Unica, Inicial and Diaria makes the
        // conversion throw ParametrosIncorrectosException, which propagates out of the action.
        ISubtareasAsigna.Subtarea v_resultado = await p_casoDeUso.EjecutaAsync(p_subtarea_cod, p_peticion);

        return Ok(v_resultado.AModeloDeRespuesta());
    }

    /// <summary>
    /// Two 200 bodies are declared because the Accept header decides between the updated subtask
    /// and the resulting patch operations.
    /// </summary>
    [Authorize]
    [Route("/subtareas/{subtarea_cod}", Name = "subtareasModifica")]
    [HttpPatch]
    [Consumes("application/json")]
    [Produces("application/json", "application/json-patch+json", "application/problem+json")]
    [ProducesResponseType(200, Type = typeof(SubtareasModificaOkSubtarea))]
    [ProducesResponseType(200, Type = typeof(JsonPatchOperacion[]))]
    [ProducesResponseType(403, Type = typeof(SubtareasModificaProhibidoRespuesta))]
    [ProducesResponseType(404, Type = typeof(SubtareasModificaNoEncontradoRespuesta))]
    [ValidacionDeModelo]
    [ApiExplorerSettings(IgnoreApi = true)]
    public async Task<IActionResult> AccionSubtareasModificaAsync(
        [FromServices] ISubtareasModifica p_casoDeUso,
        [FromRoute(Name = "subtarea_cod")][Required] string p_subtarea_cod,
        [FromBody][Required] JsonPatchOperacion[] p_peticion)
    {
        if (!ModelState.IsValid)
        {
            return BadRequest(ModelState);
        }

        return await SubtareasModificaAsync(p_subtarea_cod, p_peticion, p_casoDeUso);
    }

    private async Task<IActionResult> SubtareasModificaAsync(string p_subtarea_cod, JsonPatchOperacion[] p_peticion, ISubtareasModifica p_casoDeUso)
    {
        // A request with no Accept header is treated as asking for the full subtask.
        if (!HttpContext.Request.Headers.TryGetValue("Accept", out var v_accept))
        {
            v_accept = "application/json";
        }

        if (v_accept == "application/json-patch+json")
        {
            JsonPatchOperacion[] v_resultado_json_patch = await p_casoDeUso.EjecutaJsonPatchAsync(p_subtarea_cod, p_peticion);

            return Ok(v_resultado_json_patch);
        }
        else
        {
            // Either branch hands the same patch operations to the use case; only the method
            // called and the shape of the answer differ.
            ISubtareasModifica.Subtarea v_resultado = await p_casoDeUso.EjecutaAsync(p_subtarea_cod, p_peticion);

            return Ok(v_resultado.AModeloDeRespuesta());
        }
    }

    [Authorize]
    [Route("/subtareas/{subtarea_cod}", Name = "subtareasElimina")]
    [HttpDelete]
    [Produces("application/json", "application/problem+json")]
    [ProducesResponseType(204)]
    [ProducesResponseType(403, Type = typeof(SubtareasEliminaProhibidoRespuesta))]
    [ProducesResponseType(404, Type = typeof(SubtareasEliminaNoEncontradoRespuesta))]
    [ValidacionDeModelo]
    [ApiExplorerSettings(IgnoreApi = true)]
    public async Task<IActionResult> AccionSubtareasEliminaAsync(
        [FromServices] ISubtareasElimina p_casoDeUso,
        [FromRoute(Name = "subtarea_cod"), Required] string p_subtarea_cod)
    {
        if (!ModelState.IsValid)
        {
            return BadRequest(ModelState);
        }

        return await SubtareasEliminaAsync(p_subtarea_cod, p_casoDeUso);
    }

    private async Task<IActionResult> SubtareasEliminaAsync(string p_subtarea_cod, ISubtareasElimina p_casoDeUso)
    {
        // Nothing from the use case is returned; completing without an exception is what turns
        // into the empty 204.
        await p_casoDeUso.EjecutaAsync(p_subtarea_cod);

        return NoContent();
    }
}
