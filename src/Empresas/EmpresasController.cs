/*
 * Exposes the company endpoints over HTTP: list by user, list all, create, read one, replace,
 * patch and delete. Each public action first rejects an invalid model state with a 400 that
 * carries the ModelState errors. It then hands off to a private method, which calls the use case
 * injected for that request and maps its result through the AModeloDeRespuesta extensions. The 403
 * and 404 types in the attributes only describe the contract, because this class itself returns
 * just the 400 or the success result. All endpoints except the per-user list are hidden from API
 * explorer output.
 */
using System.ComponentModel.DataAnnotations;
using Dalrazo.Jsons.Modelos;
using Dalrazo.Mvc.Atributos;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Empresas;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Authorization;

namespace Dalrazo.Planner.Api.Controladores.Empresas;

[ApiController]
public class EmpresasController:ControllerBase
{
    /// <summary>
    /// The only action here without IgnoreApi, so it is the only one that appears in generated API
    /// descriptions; it requires an authenticated caller.
    /// </summary>
    [Authorize]
    [Route("/usuarios/{usuario_cod}/empresas", Name = "usuariosEmpresasDameLista")]
    [HttpGet]
    [Produces("application/json","application/problem+json")]
    [ProducesResponseType(200,Type=typeof(UsuariosEmpresasDameListaOkEmpresa[]))]
    [ValidacionDeModelo]
    public async Task<IActionResult> AccionUsuariosEmpresasDameListaAsync(
        [FromServices] IUsuariosEmpresasDameLista p_casoDeUso,
        [FromRoute(Name="usuario_cod"),Required()] string p_usuario_cod,
        [FromQuery(Name="filtros")] string? p_filtros,
        [FromQuery(Name="orden")] string? p_orden,
        [FromQuery(Name="pagina")] int? p_pagina=1,
        [FromQuery(Name="elementos")] int? p_elementos=null)
    {
        // This check must come before parsing the query strings, so a bad route or query value
        // ends with a 400 and never reaches the use case.
        if(!ModelState.IsValid){
            return this.BadRequest(ModelState);
        }

        // Filters and ordering come in as raw query text and are turned into Condicion and
        // Ordenacion objects here. Paging passes through: pagina defaults to 1 when absent, and
        // elementos stays null unless the caller sets it.
        return await UsuariosEmpresasDameListaAsync(
            p_usuario_cod :p_usuario_cod,
            p_filtros     :Dalrazo.Filtros.Condicion.Crea(p_filtros),
            p_orden       :Dalrazo.Filtros.Ordenacion.Crea(p_orden),
            p_pagina      :p_pagina,
            p_elementos   :p_elementos,
            p_casoDeUso   :p_casoDeUso);
    }

    private async Task<IActionResult> UsuariosEmpresasDameListaAsync(
        string p_usuario_cod,
        Dalrazo.Filtros.Condicion p_filtros,
        Dalrazo.Filtros.Ordenacion p_orden,
        int? p_pagina,
        int? p_elementos,
        IUsuariosEmpresasDameLista p_casoDeUso)
    {
        var v_resultados=await p_casoDeUso.EjecutaAsync(
            p_usuario_cod :p_usuario_cod,
            p_filtros     :p_filtros,
            p_orden       :p_orden,
            p_pagina      :p_pagina,
            p_elementos   :p_elementos);

        // Each result is mapped to its response model and the sequence is materialized into an
        // array; an empty result gives 200 with an empty JSON array.
        return Ok(v_resultados
            .Select(v_resultado_sub=>v_resultado_sub.AModeloDeRespuesta())
            .ToArray());
    }

    /// <summary>
    /// Same route as the create action below; only the HTTP verb, GET here, tells the two apart.
    /// </summary>
    [Authorize]
    [Route("/empresas", Name = "empresasDameLista")]
    [HttpGet]
    [Produces("application/json","application/problem+json")]
    [ProducesResponseType(200,Type=typeof(EmpresasDameListaOkEmpresa[]))]
    [ValidacionDeModelo]
    [ApiExplorerSettings(IgnoreApi=true)]
    public async Task<IActionResult> AccionEmpresasDameListaAsync(
        [FromServices] IEmpresasDameLista p_casoDeUso,
        [FromQuery(Name="filtros")] string? p_filtros,
        [FromQuery(Name="orden")] string? p_orden,
        [FromQuery(Name="pagina")] int? p_pagina=1,
        [FromQuery(Name="elementos")] int? p_elementos=null)
    {
        if(!ModelState.IsValid){
            return this.BadRequest(ModelState);
        }

        // Same flow as the per-user list, without the user code: parse filters and ordering, then
        // delegate with the same paging defaults.
        return await EmpresasDameListaAsync(
            p_filtros     :Dalrazo.Filtros.Condicion.Crea(p_filtros),
            p_orden       :Dalrazo.Filtros.Ordenacion.Crea(p_orden),
            p_pagina      :p_pagina,
            p_elementos   :p_elementos,
            p_casoDeUso   :p_casoDeUso);
    }

    private async Task<IActionResult> EmpresasDameListaAsync(
        Dalrazo.Filtros.Condicion p_filtros,
        Dalrazo.Filtros.Ordenacion p_orden,
        int? p_pagina,
        int? p_elementos,
        IEmpresasDameLista p_casoDeUso)
    {
        var v_resultados=await p_casoDeUso.EjecutaAsync(
            p_filtros     :p_filtros,
            p_orden       :p_orden,
            p_pagina      :p_pagina,
            p_elementos   :p_elementos);

        return Ok(v_resultados
            .Select(v_resultado_sub=>v_resultado_sub.AModeloDeRespuesta())
            .ToArray());
    }

    /// <summary>
    /// POST on /empresas, accepting only a JSON body; the body goes through the model binder's
    /// Required and MaxLength(40) checks before reaching the action.
    /// </summary>
    [Authorize]
    [Route("/empresas", Name = "empresasCrea")]
    [HttpPost]
    [Consumes("application/json")]
    [Produces("application/json","application/problem+json")]
    [ProducesResponseType(201,Type=typeof(EmpresasCreaCreadoEmpresa))]
    [ProducesResponseType(403,Type=typeof(EmpresasCreaProhibidoRespuesta))]
    [ValidacionDeModelo]
    [ApiExplorerSettings(IgnoreApi=true)]
    public async Task<IActionResult> AccionEmpresasCreaAsync(
        [FromServices] IEmpresasCrea p_casoDeUso,
        [FromBody,Required] EmpresasCreaEmpresa p_peticion)
    {
        if(!ModelState.IsValid){
            return this.BadRequest(ModelState);
        }

        // Calls the EmpresasCreaExtensiones overload, which splits the body into the use case's
        // separate arguments.
        return await EmpresasCreaAsync(p_peticion,p_casoDeUso);
    }

    private async Task<IActionResult> EmpresasCreaAsync(
        EmpresasCreaEmpresa p_peticion,
        IEmpresasCrea p_casoDeUso)
    {
        var v_resultado=await p_casoDeUso.EjecutaAsync(p_peticion);

        // Answers 201 with the mapped company as the body. Because actionName is null, the
        // Location header is built from the current action's route.
        return base.CreatedAtAction(
            actionName          :null,
            value               :v_resultado.AModeloDeRespuesta());
    }

    /// <summary>
    /// Returns the single company found by code; any not-found outcome would have to come from the
    /// use case, since this method only builds a 200.
    /// </summary>
    [Authorize]
    [Route("/empresas/{empresa_cod}", Name = "empresasDameFicha")]
    [HttpGet]
    [Produces("application/json","application/problem+json")]
    [ProducesResponseType(200,Type=typeof(EmpresasDameFichaOkEmpresa))]
    [ProducesResponseType(404,Type=typeof(EmpresasDameFichaNoEncontradoRespuesta))]
    [ValidacionDeModelo]
    [ApiExplorerSettings(IgnoreApi=true)]
    public async Task<IActionResult> AccionEmpresasDameFichaAsync(
        [FromServices] IEmpresasDameFicha p_casoDeUso,
        [FromRoute(Name="empresa_cod"),Required()] string p_empresa_cod)
    {
        if(!ModelState.IsValid){
            return this.BadRequest(ModelState);
        }

        return await EmpresasDameFichaAsync(p_empresa_cod,p_casoDeUso);
    }

    private async Task<IActionResult> EmpresasDameFichaAsync(
        string p_empresa_cod,
        IEmpresasDameFicha p_casoDeUso)
    {
        var v_resultado=await p_casoDeUso.EjecutaAsync(p_empresa_cod);

        return Ok(v_resultado.AModeloDeRespuesta());
    }

    /// <summary>
    /// PUT replaces the editable fields of the company named in the route; the route code and the
    /// body are sent together to the use case.
    /// </summary>
    [Authorize]
    [Route("/empresas/{empresa_cod}", Name = "empresasAsigna")]
    [HttpPut]
    [Consumes("application/json")]
    [Produces("application/json","application/problem+json")]
    [ProducesResponseType(200,Type=typeof(EmpresasAsignaOkEmpresa))]
    [ProducesResponseType(403,Type=typeof(EmpresasAsignaProhibidoRespuesta))]
    [ProducesResponseType(404,Type=typeof(EmpresasAsignaNoEncontradoRespuesta))]
    [ValidacionDeModelo]
    [ApiExplorerSettings(IgnoreApi=true)]
    public async Task<IActionResult> AccionEmpresasAsignaAsync(
        [FromServices] IEmpresasAsigna p_casoDeUso,
        [FromRoute(Name="empresa_cod"),Required()] string p_empresa_cod,
        [FromBody,Required()] EmpresasAsignaEmpresa p_peticion)
    {
        if(!ModelState.IsValid){
            return this.BadRequest(ModelState);
        }

        return await EmpresasAsignaAsync(p_empresa_cod,p_peticion,p_casoDeUso);
    }

    private async Task<IActionResult> EmpresasAsignaAsync(
        string p_empresa_cod,
        EmpresasAsignaEmpresa p_peticion,
        IEmpresasAsigna p_casoDeUso)
    {
        var v_resultado=await p_casoDeUso.EjecutaAsync(p_empresa_cod,p_peticion);

        return Ok(v_resultado.AModeloDeRespuesta());
    }

    /// <summary>
    /// PATCH takes an array of JSON Patch operations. Two 200 types are declared, because the
    /// response shape depends on the Accept header.
    /// </summary>
    [Authorize]
    [Route("/empresas/{empresa_cod}", Name = "empresasModifica")]
    [HttpPatch]
    [Consumes("application/json")]
    [Produces("application/json","application/json-patch+json","application/problem+json")]
    [ProducesResponseType(200,Type=typeof(EmpresasModificaOkEmpresa))]
    [ProducesResponseType(200,Type=typeof(JsonPatchOperacion[]))]
    [ProducesResponseType(403,Type=typeof(EmpresasModificaProhibidoRespuesta))]
    [ProducesResponseType(404,Type=typeof(EmpresasModificaNoEncontradoRespuesta))]
    [ValidacionDeModelo]
    [ApiExplorerSettings(IgnoreApi=true)]
    public async Task<IActionResult> AccionEmpresasModificaAsync(
        [FromServices] IEmpresasModifica p_casoDeUso,
        [FromRoute(Name="empresa_cod"),Required()] string p_empresa_cod,
        [FromBody,Required()] JsonPatchOperacion[] p_peticion)
    {
        if(!ModelState.IsValid){
            return this.BadRequest(ModelState);
        }

        return await EmpresasModificaAsync(
            p_empresa_cod   :p_empresa_cod,
            p_peticion      :p_peticion,
            p_casoDeUso     :p_casoDeUso);
    }

    private async Task<IActionResult> EmpresasModificaAsync(
        string p_empresa_cod,
        JsonPatchOperacion[] p_peticion,
        IEmpresasModifica p_casoDeUso)
    {
        // When no Accept header is present, it falls back to application/json, which selects the
        // full-entity branch below.
        if(!HttpContext.Request.Headers.TryGetValue("Accept",out var v_accepts)){
            v_accepts="application/json";
        }

        var v_resultado=null as Object;
        // The comparison is an exact match on the whole header value. For example,
        // "application/json-patch+json" gets the patch result, but "application/json-patch+json,
        // application/json" or a value with a quality parameter goes to the JSON branch.
        if(v_accepts=="application/json-patch+json"){
            // The patch-style result is returned as the use case gives it, with no mapping to a
            // response model.
            v_resultado=await p_casoDeUso.EjecutaJsonPatchAsync(
                p_empresa_cod   :p_empresa_cod,
                p_patch         :p_peticion);
        }
        else{
            // Applies the same operations but returns the updated company, mapped to
            // EmpresasModificaOkEmpresa.
            v_resultado=(await p_casoDeUso.EjecutaAsync(
                p_empresa_cod   :p_empresa_cod,
                p_peticion      :p_peticion)).AModeloDeRespuesta();
        }

        // Both branches put their value in one object-typed variable, so a single Ok call
        // serializes whichever shape was chosen.
        return Ok(v_resultado);
    }

    [Authorize()]
    [Route("/empresas/{empresa_cod}", Name = "empresasElimina")]
    [HttpDelete]
    [Produces("application/json","application/problem+json")]
    [ProducesResponseType(204)]
    [ProducesResponseType(403,Type=typeof(EmpresasEliminaProhibidoRespuesta))]
    [ProducesResponseType(404,Type=typeof(EmpresasEliminaNoEncontradoRespuesta))]
    [ValidacionDeModelo]
    [ApiExplorerSettings(IgnoreApi=true)]
    public async Task<IActionResult> AccionEmpresasEliminaAsync(
        [FromServices] IEmpresasElimina p_casoDeUso,
        [FromRoute(Name="empresa_cod"),Required()] string p_empresa_cod)
    {
        if(!ModelState.IsValid){
            return this.BadRequest(ModelState);
        }

        return await EmpresasEliminaAsync(p_empresa_cod,p_casoDeUso);
    }

    private async Task<IActionResult> EmpresasEliminaAsync(
        string p_empresa_cod,
        IEmpresasElimina p_casoDeUso)
    {
        // The awaited call gives back no value; any failure surfaces as an exception from the use
        // case, not as a result checked here.
        await p_casoDeUso.EjecutaAsync(p_empresa_cod);

        // A successful delete always answers 204 with no body.
        return base.NoContent();
    }
}
