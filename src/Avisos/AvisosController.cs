/*
 * Exposes four authorized endpoints over avisos: list by escenario, fetch one, assign (PUT, hidden
 * from the API explorer) and modify with a JSON Patch array. Each public action returns 400 with
 * the model-state errors when binding or validation failed. Otherwise it delegates to a private
 * helper that calls the injected use case and converts the result through the Extensiones
 * overloads. The actions themselves return only 400 or 200, and exceptions raised by the use cases
 * propagate out of them.
 */
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;
using Dalrazo.CasosDeUso.Excepciones;
using Dalrazo.Filtros;
using Dalrazo.Jsons.Modelos;
using Dalrazo.Mvc.Atributos;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Avisos;
namespace Dalrazo.Planner.Api.Controladores.Avisos;
[ApiController]
public class AvisosController: ControllerBase
{
    [Microsoft.AspNetCore.Authorization.Authorize]
    [HttpGet]
    [Dalrazo.Mvc.Atributos.ValidacionDeModelo]
    [Microsoft.AspNetCore.Mvc.Route("/escenarios/{escenario_cod}/avisos", Name = "avisosDameLista")]
    [Microsoft.AspNetCore.Mvc.Produces("application/json", "application/problem+json")]
    [ProducesResponseType(statusCode: 200, type: typeof(AvisosDameListaOkAviso[]))]
    public async Task<IActionResult> AccionAvisosDameListaAsync([FromServices]IAvisosDameLista p_casoDeUso, [FromRoute(Name = "escenario_cod")][Required]string p_escenario_cod, [FromQuery(Name = "filtros")]string? p_filtros, [FromQuery(Name = "orden")]string? p_orden, [FromQuery(Name = "pagina")]int? p_pagina=1, [FromQuery(Name = "elementos")]int? p_elementos=null)
    {
        // Binding failures end up here. For example, pagina=abc cannot bind to int? and produces a
        // 400 instead of a call to the use case.
        if (!ModelState.IsValid) return BadRequest(ModelState);
        return await AvisosDameListaAsync(
            p_escenario_cod: p_escenario_cod,
            p_filtros: Dalrazo.Filtros.Condicion.Crea(p_filtros),
            p_orden: Dalrazo.Filtros.Ordenacion.Crea(p_orden),
            p_pagina: p_pagina,
            p_elementos: p_elementos,
            p_casoDeUso: p_casoDeUso);
    }
    private async Task<IActionResult> AvisosDameListaAsync(string p_escenario_cod, Dalrazo.Filtros.Condicion p_filtros, Dalrazo.Filtros.Ordenacion p_orden, int? p_pagina, int? p_elementos, IAvisosDameLista p_casoDeUso)
    {
        var v_aviso = await p_casoDeUso.EjecutaAsync(p_escenario_cod, p_filtros, p_orden, p_pagina, p_elementos);
        // Each use-case aviso is mapped and the sequence is materialised into an array, so an
        // empty result answers 200 with [].
        return Ok(v_aviso.Select(v_resultado_sub=>v_resultado_sub.AModeloDeRespuesta()).ToArray());
    }
    [Microsoft.AspNetCore.Authorization.Authorize]
    [HttpGet]
    [Dalrazo.Mvc.Atributos.ValidacionDeModelo]
    [Microsoft.AspNetCore.Mvc.Route("/avisos/{aviso_cod}", Name = "avisosDameFicha")]
    [Microsoft.AspNetCore.Mvc.Produces("application/json", "application/problem+json")]
    [ProducesResponseType(statusCode: 200, type: typeof(AvisosDameFichaOkAviso))]
    [ProducesResponseType(statusCode: 404, type: typeof(AvisosDameFichaNoEncontradoRespuesta))]
    public async Task<IActionResult> AccionAvisosDameFichaAsync([FromServices]IAvisosDameFicha p_casoDeUso, [FromRoute(Name = "aviso_cod")][Required]string p_aviso_cod)
    {
        if (!ModelState.IsValid) return BadRequest(ModelState);
        return await AvisosDameFichaAsync(
            p_aviso_cod: p_aviso_cod,
            p_casoDeUso: p_casoDeUso);
    }
    private async Task<IActionResult> AvisosDameFichaAsync(string p_aviso_cod, IAvisosDameFicha p_casoDeUso)
    {
        var v_resultado = await p_casoDeUso.EjecutaAsync(p_aviso_cod);
        // The result is mapped directly. This helper has no branch of its own that turns a missing
        // aviso into the declared 404.
        return Ok(v_resultado.AModeloDeRespuesta());
    }
    [Microsoft.AspNetCore.Authorization.Authorize]
    [HttpPut]
    [ApiExplorerSettings(IgnoreApi = true)]
    [Dalrazo.Mvc.Atributos.ValidacionDeModelo]
    [Microsoft.AspNetCore.Mvc.Route("/avisos/{aviso_cod}", Name = "avisosAsigna")]
    [Microsoft.AspNetCore.Mvc.Consumes("application/json")]
    [Microsoft.AspNetCore.Mvc.Produces("application/json", "application/problem+json")]
    [ProducesResponseType(statusCode: 200, type: typeof(AvisosAsignaOkAviso))]
    [ProducesResponseType(statusCode: 403, type: typeof(AvisosAsignaProhibidoRespuesta))]
    [ProducesResponseType(statusCode: 404, type: typeof(AvisosAsignaNoEncontradoRespuesta))]
    public async Task<IActionResult> AccionAvisosAsignaAsync([FromServices]IAvisosAsigna p_casoDeUso, [FromRoute(Name = "aviso_cod")][Required]string p_aviso_cod, [FromBody][Required]AvisosAsignaAviso p_peticion)
    {
        if (!ModelState.IsValid) return BadRequest(ModelState);
        return await AvisosAsignaAsync(
            p_aviso_cod: p_aviso_cod,
            p_peticion: p_peticion,
            p_casoDeUso: p_casoDeUso);
    }
    private async Task<IActionResult> AvisosAsignaAsync(string p_aviso_cod, AvisosAsignaAviso p_peticion, IAvisosAsigna p_casoDeUso)
    {
        // The AvisosAsignaAviso argument selects the extension method, which unpacks Ignorado
        // before calling the use case.
        var v_aviso = await p_casoDeUso.EjecutaAsync(p_aviso_cod, p_peticion);
        return Ok(v_aviso.AModeloDeRespuesta());
    }
    [Microsoft.AspNetCore.Authorization.Authorize]
    [HttpPatch]
    [Dalrazo.Mvc.Atributos.ValidacionDeModelo]
    [Microsoft.AspNetCore.Mvc.Route("/avisos/{aviso_cod}", Name = "avisosModifica")]
    [Microsoft.AspNetCore.Mvc.Consumes("application/json")]
    [Microsoft.AspNetCore.Mvc.Produces("application/json", "application/json-patch+json", "application/problem+json")]
    [ProducesResponseType(statusCode: 200, type: typeof(AvisosModificaOkAviso))]
    [ProducesResponseType(statusCode: 200, type: typeof(JsonPatchOperacion[]))]
    [ProducesResponseType(statusCode: 403, type: typeof(AvisosModificaProhibidoRespuesta))]
    [ProducesResponseType(statusCode: 404, type: typeof(AvisosModificaNoEncontradoRespuesta))]
    public async Task<IActionResult> AccionAvisosModificaAsync([FromServices]IAvisosModifica p_casoDeUso, [FromRoute(Name = "aviso_cod")][Required]string p_aviso_cod, [FromBody][Required]JsonPatchOperacion[] p_peticion)
    {
        if (!ModelState.IsValid) return BadRequest(ModelState);
        return await AvisosModificaAsync(
            p_aviso_cod: p_aviso_cod,
            p_peticion: p_peticion,
            p_casoDeUso: p_casoDeUso);
    }
    private async Task<IActionResult> AvisosModificaAsync(string p_aviso_cod, JsonPatchOperacion[] p_peticion, IAvisosModifica p_casoDeUso)
    {
        // With no Accept header at all, the request is treated as wanting application/json.
        Microsoft.Extensions.Primitives.StringValues v_accept; if(!HttpContext.Request.Headers.TryGetValue("Accept", out v_accept)) v_accept="application/json";
        // This is exact equality on the header value. Only "application/json-patch+json" on its
        // own selects the patch branch, while a list such as "application/json-patch+json,
        // application/json" falls through to the full aviso.
        if(v_accept=="application/json-patch+json")
        {
            // Returns whatever the patch-specific use-case call produces, without mapping it.
            var v_jsonPatch = await p_casoDeUso.EjecutaJsonPatchAsync(p_aviso_cod, p_peticion);
            return Ok(v_jsonPatch);
        }
        // The default branch applies the same operations through EjecutaAsync and returns the
        // mapped aviso.
        var v_aviso = await p_casoDeUso.EjecutaAsync(p_aviso_cod, p_peticion);
        return Ok(v_aviso.AModeloDeRespuesta());
    }
}
