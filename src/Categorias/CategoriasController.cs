/*
 * Exposes the HTTP endpoints for categories. Listing and creation run under a configuration code,
 * while reading, replacing, patching and deleting run on a single category code. Each public
 * action requires authorization and gets its use case from dependency injection. It returns 400
 * with the ModelState errors when binding or validation failed, and otherwise delegates to a
 * private helper. The helper awaits the use case and maps the result with
 * Extensiones.AModeloDeRespuesta. Use-case exceptions are not caught in this class.
 */
using System.ComponentModel.DataAnnotations;

using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Controllers;
using Microsoft.Extensions.Primitives;

using Dalrazo.Filtros;
using Dalrazo.Jsons.Modelos;
using Dalrazo.Mvc.Atributos;
using Dalrazo.Mvc.Binders;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Categorias;

namespace Dalrazo.Planner.Api.Controladores.Categorias;

/// <summary>
/// ApiController enables attribute routing and the framework's automatic 400 response for invalid
/// model state, so the explicit ModelState checks below act as a second guard.
/// </summary>
[ApiController]
public class CategoriasController : ControllerBase
{
    /// <summary>
    /// Devuelve un listado de categorias de una de las configuraciones.
    /// </summary>
    [Authorize]
    [Route("/configuraciones/{configuracion_cod}/categorias", Name = "categoriasDameLista")]
    [HttpGet]
    [Produces("application/json", "application/problem+json")]
    [ProducesResponseType(200, Type = typeof(CategoriasDameListaOkCategoria[]))]
    [ValidacionDeModelo]
    public async Task<IActionResult> AccionCategoriasDameListaAsync
    (
        [FromServices] ICategoriasDameLista p_casoDeUso,
        [Required] [FromRoute(Name = "configuracion_cod")] string p_configuracion_cod,
        [FromQuery(Name = "filtros")] string? p_filtros,
        [FromQuery(Name = "orden")] string? p_orden,
        [FromQuery(Name = "pagina")] int? p_pagina = 1,
        [FromQuery(Name = "elementos")] int? p_elementos = null
    )
    {
        // Reached with invalid state only when the automatic 400 response does not run first. The
        // errors from ModelState are returned as the body.
        if (!ModelState.IsValid)
        {
            return BadRequest(ModelState);
        }

        // The filters and orden strings are parsed into Condicion and Ordenacion here, before the
        // use case sees them. pagina defaults to 1 and elementos to null when the query omits
        // them.
        return await CategoriasDameListaAsync
            (
            p_configuracion_cod,
            Condicion.Crea(p_filtros),
            Ordenacion.Crea(p_orden),
            p_pagina,
            p_elementos,
            p_casoDeUso
            );
    }

    private async Task<IActionResult> CategoriasDameListaAsync
    (
        string p_configuracion_cod,
        Condicion p_filtros,
        Ordenacion p_orden,
        int? p_pagina,
        int? p_elementos,
        ICategoriasDameLista p_casoDeUso
    )
    {
        // Paging values go to the use case unchanged, so any range check on pagina or elementos
        // happens there.
        var v_resultado = await p_casoDeUso.EjecutaAsync(p_configuracion_cod, p_filtros, p_orden, p_pagina, p_elementos);

        // Each use-case item is mapped on its own and the results are collected into an array. An
        // empty result yields 200 with [].
        return Ok((from v_resultado_sub in v_resultado select Extensiones.AModeloDeRespuesta(v_resultado_sub)).ToArray());
    }

    /// <summary>
    /// Crea una categoria para la configuracion seleccionada.
    /// </summary>
    [Authorize]
    [Route("/configuraciones/{configuracion_cod}/categorias", Name = "categoriasCrea")]
    [HttpPost]
    [Consumes("application/json")]
    [Produces("application/json", "application/problem+json")]
    [ProducesResponseType(201, Type = typeof(CategoriasCreaCreadoCategoria))]
    [ProducesResponseType(403, Type = typeof(CategoriasCreaProhibidoRespuesta))]
    [ValidacionDeModeloAttribute]
    [ApiExplorerSettings(IgnoreApi = true)]
    public async Task<IActionResult> AccionCategoriasCreaAsync
    (
        [FromServices] ICategoriasCrea p_casoDeUso,
        [Required] [FromRoute(Name = "configuracion_cod")] string p_configuracion_cod,
        [Required][FromBody] CategoriasCreaCategoria p_peticion
    )
    {
        // Same validation guard as in the listing action.
        if (!ModelState.IsValid)
        {
            return BadRequest(ModelState);
        }

        return await CategoriasCreaAsync
            (
            p_configuracion_cod,
            p_peticion,
            p_casoDeUso
            );
    }

    private async Task<IActionResult> CategoriasCreaAsync
    (
        string p_configuracion_cod,
        CategoriasCreaCategoria p_peticion,
        ICategoriasCrea p_casoDeUso
    )
    {
        // Unlike assignment, the create use case receives the whole request object rather than
        // unpacked fields.
        var v_resultado = await p_casoDeUso.EjecutaAsync(p_configuracion_cod, p_peticion);

        // A null action name makes CreatedAtAction build the Location URL for this same action,
        // and the mapped category is sent as the 201 body.
        return CreatedAtAction
            (
            null,
            Extensiones.AModeloDeRespuesta(v_resultado)
            );
    }

    /// <summary>
    /// Devuelve una ficha de una de las categorias.
    /// </summary>
    [Authorize]
    [Route("/categorias/{categoria_cod}", Name = "categoriasDameFicha")]
    [HttpGet]
    [Produces("application/json", "application/problem+json")]
    [ProducesResponseType(200, Type = typeof(CategoriasDameFichaOkCategoria))]
    [ProducesResponseType(404, Type = typeof(CategoriasDameFichaNoEncontradoRespuesta))]
    [ValidacionDeModeloAttribute]
    [ApiExplorerSettings(IgnoreApi = true)]
    public async Task<IActionResult> AccionCategoriasDameFichaAsync
    (
        [FromServices] ICategoriasDameFicha p_casoDeUso,
        [Required] [FromRoute(Name = "categoria_cod")] string p_categoria_cod
    )
    {
        // Same validation guard as in the other actions.
        if (!ModelState.IsValid)
        {
            return BadRequest(ModelState);
        }

        return await CategoriasDameFichaAsync
            (
            p_categoria_cod,
            p_casoDeUso
            );
    }

    private async Task<IActionResult> CategoriasDameFichaAsync
    (
        string p_categoria_cod,
        ICategoriasDameFicha p_casoDeUso
    )
    {
        var v_resultado = await p_casoDeUso.EjecutaAsync
            (
            p_categoria_cod
            );

        // The use-case result is mapped straight into a 200 response. This method produces no 404
        // itself.
        return Ok(Extensiones.AModeloDeRespuesta(v_resultado));
    }

    /// <summary>
    /// Asigna valores a una categoria.
    /// </summary>
    [Authorize]
    [Route("/categorias/{categoria_cod}", Name = "categoriasAsigna")]
    [HttpPut]
    [Consumes("application/json")]
    [Produces("application/json", "application/problem+json")]
    [ProducesResponseType(200, Type = typeof(CategoriasAsignaOkCategoria))]
    [ProducesResponseType(403, Type = typeof(CategoriasAsignaProhibidoRespuesta))]
    [ProducesResponseType(404, Type = typeof(CategoriasAsignaNoEncontradoRespuesta))]
    [ValidacionDeModeloAttribute]
    [ApiExplorerSettings(IgnoreApi = true)]
    public async Task<IActionResult> AccionCategoriasAsignaAsync
    (
        [FromServices] ICategoriasAsigna p_casoDeUso,
        [Required] [FromRoute(Name = "categoria_cod")] string p_categoria_cod,
        [Required] [FromBody] CategoriasAsignaCategoria p_peticion
    )
    {
        // Same validation guard as in the other actions.
        if (!ModelState.IsValid)
        {
            return BadRequest(ModelState);
        }

        return await CategoriasAsignaAsync
            (
            p_categoria_cod,
            p_peticion,
            p_casoDeUso
            );
    }

    private async Task<IActionResult> CategoriasAsignaAsync
    (
        string p_categoria_cod,
        CategoriasAsignaCategoria p_peticion,
        ICategoriasAsigna p_casoDeUso
    )
    {
        // Called as a plain static method; the helper unpacks the request and converts Tipo, so an
        // unnamed Tipo value throws before the use case runs.
        var v_resultado = await CategoriasAsignaExtensiones.EjecutaAsync
        (
            p_casoDeUso,
            p_categoria_cod,
            p_peticion
        );

        // The updated category is mapped into the 200 body.
        return Ok(Extensiones.AModeloDeRespuesta(v_resultado));
    }

    /// <summary>
    /// Modifica algunos de los datos de la categorías.
    /// </summary>
    [Authorize]
    [Route("/categorias/{categoria_cod}", Name = "categoriasModifica")]
    [HttpPatch]
    [Consumes("application/json")]
    [Produces("application/json", "application/json-patch+json", "application/problem+json")]
    [ProducesResponseType(200, Type = typeof(CategoriasModificaOkCategoria))]
    [ProducesResponseType(200, Type = typeof(JsonPatchOperacion[]))]
    [ProducesResponseType(403, Type = typeof(CategoriasModificaProhibidoRespuesta))]
    [ProducesResponseType(404, Type = typeof(CategoriasModificaNoEncontradoRespuesta))]
    [ValidacionDeModeloAttribute]
    [ApiExplorerSettings(IgnoreApi = true)]
    public async Task<IActionResult> AccionCategoriasModificaAsync
    (
        [FromServices] ICategoriasModifica p_casoDeUso,
        [Required] [FromRoute(Name = "categoria_cod")] string p_categoria_cod,
        [Required] [FromBody] JsonPatchOperacion[] p_peticion
    )
    {
        // Same validation guard as in the other actions.
        if (!ModelState.IsValid)
        {
            return BadRequest(ModelState);
        }

        return await CategoriasModificaAsync
            (
            p_categoria_cod,
            p_peticion,
            p_casoDeUso
            );
    }

    private async Task<IActionResult> CategoriasModificaAsync
    (
        string p_categoria_cod,
        JsonPatchOperacion[] p_peticion,
        ICategoriasModifica p_casoDeUso
    )
    {
        // A request without an Accept header is handled as if it asked for application/json.
        if (!HttpContext.Request.Headers.TryGetValue("Accept", out StringValues v_cabecera))
        {
            v_cabecera = "application/json";
        }

        if (v_cabecera == "application/json-patch+json")
        {
            // In this branch the use case returns patch operations, which are sent as the 200 body
            // instead of a category.
            JsonPatchOperacion[] v_resultado_1 = await p_casoDeUso.EjecutaJsonPatchAsync
            (
                p_categoria_cod,
                p_peticion
            );

            return Ok(v_resultado_1);
        }
        else
        {
            // In the default branch the patched category is returned, mapped like the other
            // single-category responses.
            var v_resultado_2 = await p_casoDeUso.EjecutaAsync
                (
                p_categoria_cod,
                p_peticion
                );

            return Ok(Extensiones.AModeloDeRespuesta(v_resultado_2));
        }
    }

    /// <summary>
    /// Elimina una de las categorias.
    /// </summary>
    [Authorize]
    [Route("/categorias/{categoria_cod}", Name = "categoriasElimina")]
    [HttpDelete]
    [Produces("application/json", "application/problem+json")]
    [ProducesResponseType(204)]
    [ProducesResponseType(403, Type = typeof(CategoriasEliminaProhibidoRespuesta))]
    [ProducesResponseType(404, Type = typeof(CategoriasEliminaNoEncontradoRespuesta))]
    [ValidacionDeModeloAttribute]
    [ApiExplorerSettings(IgnoreApi = true)]
    public async Task<IActionResult> AccionCategoriasEliminaAsync
    (
        [FromServices] ICategoriasElimina p_casoDeUso,
        [Required] [FromRoute(Name = "categoria_cod")] string p_categoria_cod
    )
    {
        // Same validation guard as in the other actions.
        if (!ModelState.IsValid)
        {
            return BadRequest(ModelState);
        }

        return await CategoriasEliminaAsync
            (
            p_categoria_cod,
            p_casoDeUso
            );
    }

    private async Task<IActionResult> CategoriasEliminaAsync
    (
        string p_categoria_cod,
        ICategoriasElimina p_casoDeUso
    )
    {
        // 204 is sent only after this call completes. If it throws, the exception propagates.
        await p_casoDeUso.EjecutaAsync
        (
            p_categoria_cod
        );

        // The 204 response carries no body.
        return NoContent();
    }
}
