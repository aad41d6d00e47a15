/*
 * Exposes the article HTTP endpoints: list and create under a planning at
 * /planificaciones/{planificacion_cod}/articulos, and read, assign and delete of one article at
 * /articulos/{articulo_cod}, where the HTTP verb picks the action. Each public action gets its use
 * case from dependency injection, binds route, query and body, returns 400 on invalid ModelState,
 * and then calls a private helper. The helper awaits the use case and maps the result with
 * AModeloDeRespuesta into a 200, 201 or 204 answer. Every action carries [Authorize] and is hidden
 * from API explorer output such as generated OpenAPI documents.
 */
#pragma warning disable IDE0001
#pragma warning disable IDE0002
#pragma warning disable IDE0130
#pragma warning disable IDE0290
#pragma warning disable IDE1006

using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http.Features;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Primitives;
using Dalrazo.Filtros;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Articulos;

namespace Dalrazo.Planner.Api.Controladores.Articulos;


// Controlador ArticulosController

[ApiController]
public class ArticulosController : ControllerBase {

    // Dame lista de artículos

    [Authorize]
    [Route( "/planificaciones/{planificacion_cod}/articulos", Name = "articulosDameLista" )]
    [HttpGet]
    [Produces( "application/json", "application/problem+json" )]
    [ProducesResponseType( 200, Type = typeof( ArticulosDameListaOkArticulo[] ) )]
    [Dalrazo.Mvc.Atributos.ValidacionDeModeloAttribute]
    [ApiExplorerSettings( IgnoreApi = true )]
    public async Task <IActionResult> AccionArticulosDameListaAsync(
        [FromServices] IArticulosDameLista p_casoDeUso,
        [FromRoute(Name = "planificacion_cod")][Required] string p_planificacion_cod,
        [FromQuery(Name = "filtros")] string p_filtros,
        [FromQuery(Name = "orden")] string p_orden,
        [FromQuery(Name = "pagina")] int? p_pagina = 1,
        [FromQuery(Name = "elementos")] int? p_elementos = default )
    {

        // Comprueba el modelo
        if ( ! ModelState.IsValid ) {
            // With [ApiController], ASP.NET Core by default already answers 400 before the action
            // body runs, so this branch serves as a fallback when that automatic response is
            // turned off. It sends the ModelState errors as the body. A non-numeric value such as
            // ?pagina=x fails binding and ends up here.
            return BadRequest( ModelState );
        }

        // Ejecuta la acción
        return await ArticulosDameListaAsync(
            p_planificacion_cod: p_planificacion_cod,
            p_filtros: Condicion.Crea( p_filtros ),
            p_orden: Ordenacion.Crea( p_orden ),
            p_pagina: p_pagina,
            p_elementos: p_elementos,
            p_casoDeUso: p_casoDeUso
        );
    }

    /// <summary>
    /// Receives filtros and orden already parsed by Condicion.Crea and Ordenacion.Crea. When the
    /// query omits them, pagina takes its default of 1 and elementos stays null, and both reach the
    /// use case unchanged.
    /// </summary>
    private async Task<IActionResult> ArticulosDameListaAsync (
        string p_planificacion_cod,
        Condicion p_filtros,
        Ordenacion p_orden,
        int? p_pagina,
        int? p_elementos,
        IArticulosDameLista p_casoDeUso )
    {
        // Ejecuta el caso de uso
        var v_resultado = await p_casoDeUso.EjecutaAsync(
            p_planificacion_cod,
            p_filtros,
            p_orden,
            p_pagina,
            p_elementos
        );
        // ToArray runs the per-element mapping before the result is serialized; an empty result
        // yields 200 with [].
        return Ok( v_resultado.Select( v_resultado_sub => v_resultado_sub.AModeloDeRespuesta() ).ToArray() );
    }

    // Crea artículo

    [Authorize]
    [Route( "/planificaciones/{planificacion_cod}/articulos", Name = "articulosCrea" )]
    [HttpPost]
    [Consumes( "application/json" )]
    [Produces( "application/json", "application/problem+json" )]
    [ProducesResponseType( 201, Type = typeof( ArticulosCreaCreadoArticulo ) )]
    [ProducesResponseType( 403, Type = typeof( ArticulosCreaProhibidoRespuesta ) )]
    [Dalrazo.Mvc.Atributos.ValidacionDeModeloAttribute]
    [ApiExplorerSettings( IgnoreApi = true )]
    public async Task <IActionResult> AccionArticulosCreaAsync(
        [FromServices] IArticulosCrea p_casoDeUso,
        [FromRoute(Name = "planificacion_cod")][Required] string p_planificacion_cod,
        [FromBody][Required] ArticulosCreaArticulo p_peticion )
    {

        // Comprueba el modelo
        if ( ! ModelState.IsValid ) {
            // Same fallback as the list action; here it also covers a missing or unreadable JSON
            // body, which [Required] on p_peticion flags.
            return BadRequest( ModelState );
        }

        // Ejecuta la acción
        return await ArticulosCreaAsync(
            p_planificacion_cod: p_planificacion_cod,
            p_peticion: p_peticion,
            p_casoDeUso: p_casoDeUso
        );
    }

    /// <summary>
    /// The two-argument EjecutaAsync call binds to the ArticulosCreaExtensiones extension, which
    /// spreads the body fields into the use case's parameters.
    /// </summary>
    private async Task<IActionResult> ArticulosCreaAsync (
        string p_planificacion_cod,
        ArticulosCreaArticulo p_peticion,
        IArticulosCrea p_casoDeUso )
    {
        // Ejecuta el caso de uso
        var v_resultado = await p_casoDeUso.EjecutaAsync(
            p_planificacion_cod,
            p_peticion
        );
        // Answers 201 with the mapped article as body. Because the action name is null, the
        // Location header is generated for the current action with its ambient route values.
        return CreatedAtAction( null, v_resultado.AModeloDeRespuesta() );
    }

    // Dame ficha artículo

    [Authorize]
    [Route( "/articulos/{articulo_cod}", Name = "articulosDameFicha" )]
    [HttpGet]
    [Produces( "application/json", "application/problem+json" )]
    [ProducesResponseType( 200, Type = typeof( ArticulosDameFichaOkArticulo ) )]
    [ProducesResponseType( 404, Type = typeof( ArticulosDameFichaNoEncontradoRespuesta ) )]
    [Dalrazo.Mvc.Atributos.ValidacionDeModeloAttribute]
    [ApiExplorerSettings( IgnoreApi = true )]
    public async Task <IActionResult> AccionArticulosDameFichaAsync(
        [FromServices] IArticulosDameFicha p_casoDeUso,
        [FromRoute(Name = "articulo_cod")][Required] string p_articulo_cod )
    {

        // Comprueba el modelo
        if ( ! ModelState.IsValid ) {
            return BadRequest( ModelState );
        }

        // Ejecuta la acción
        return await ArticulosDameFichaAsync(
            p_articulo_cod: p_articulo_cod,
            p_casoDeUso: p_casoDeUso
        );
    }

    private async Task<IActionResult> ArticulosDameFichaAsync (
        string p_articulo_cod,
        IArticulosDameFicha p_casoDeUso )
    {
        // Ejecuta el caso de uso
        var v_resultado = await p_casoDeUso.EjecutaAsync(
            p_articulo_cod
        );
        // No try/catch here, so any exception from the use case leaves this method unhandled; this
        // class itself never builds the 404 body declared above.
        return Ok( v_resultado.AModeloDeRespuesta() );
    }

    // Asigna artículo

    [Authorize]
    [Route( "/articulos/{articulo_cod}", Name = "articulosAsigna" )]
    [HttpPut]
    [Consumes( "application/json" )]
    [Produces( "application/json", "application/problem+json" )]
    [ProducesResponseType( 200, Type = typeof( ArticulosAsignaOkArticulo ) )]
    [ProducesResponseType( 403, Type = typeof( ArticulosAsignaProhibidoRespuesta ) )]
    [ProducesResponseType( 404, Type = typeof( ArticulosAsignaNoEncontradoRespuesta ) )]
    [Dalrazo.Mvc.Atributos.ValidacionDeModeloAttribute]
    [ApiExplorerSettings( IgnoreApi = true )]
    public async Task <IActionResult> AccionArticulosAsignaAsync(
        [FromServices] IArticulosAsigna p_casoDeUso,
        [FromRoute(Name = "articulo_cod")][Required] string p_articulo_cod,
        [FromBody][Required] ArticulosAsignaArticulo p_peticion )
    {

        // Comprueba el modelo
        if ( ! ModelState.IsValid ) {
            return BadRequest( ModelState );
        }

        // Ejecuta la acción
        return await ArticulosAsignaAsync(
            p_articulo_cod: p_articulo_cod,
            p_peticion: p_peticion,
            p_casoDeUso: p_casoDeUso
        );
    }

    /// <summary>
    /// The two-argument call binds to the ArticulosAsignaExtensiones extension, which unpacks the
    /// body after the article code taken from the route.
    /// </summary>
    private async Task<IActionResult> ArticulosAsignaAsync (
        string p_articulo_cod,
        ArticulosAsignaArticulo p_peticion,
        IArticulosAsigna p_casoDeUso )
    {
        // Ejecuta el caso de uso
        var v_resultado = await p_casoDeUso.EjecutaAsync(
            p_articulo_cod,
            p_peticion
        );
        // PUT answers 200 with the article the use case returns, mapped for the response, not with
        // an empty 204.
        return Ok( v_resultado.AModeloDeRespuesta() );
    }

    // Elimina artículo

    [Authorize]
    [Route( "/articulos/{articulo_cod}", Name = "articulosElimina" )]
    [HttpDelete]
    [Produces( "application/json", "application/problem+json" )]
    [ProducesResponseType( 204 )]
    [ProducesResponseType( 403, Type = typeof( ArticulosEliminaProhibidoRespuesta ) )]
    [ProducesResponseType( 404, Type = typeof( ArticulosEliminaNoEncontradoRespuesta ) )]
    [Dalrazo.Mvc.Atributos.ValidacionDeModeloAttribute]
    [ApiExplorerSettings( IgnoreApi = true )]
    public async Task <IActionResult> AccionArticulosEliminaAsync(
        [FromServices] IArticulosElimina p_casoDeUso,
        [FromRoute(Name = "articulo_cod")][Required] string p_articulo_cod )
    {

        // Comprueba el modelo
        if ( ! ModelState.IsValid ) {
            return BadRequest( ModelState );
        }

        // Ejecuta la acción
        return await ArticulosEliminaAsync(
            p_articulo_cod: p_articulo_cod,
            p_casoDeUso: p_casoDeUso
        );
    }

    /// <summary>
    /// Whatever the use case returns is not used.
    /// </summary>
    private async Task<IActionResult> ArticulosEliminaAsync (
        string p_articulo_cod,
        IArticulosElimina p_casoDeUso )
    {
        // Ejecuta el caso de uso
        await p_casoDeUso.EjecutaAsync(
            p_articulo_cod
        );
        // Every call that completes answers 204 with an empty body.
        return NoContent();
    }

}
