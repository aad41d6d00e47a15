using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Dalrazo.Filtros;
using Dalrazo.Jsons.Modelos;
using Dalrazo.Mvc.Atributos;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Configuraciones;
using IAsigna = Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Configuraciones.IConfiguracionesAsigna;
using IDameFicha = Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Configuraciones.IConfiguracionesDameFicha;
using IDameLista = Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Configuraciones.IConfiguracionesDameLista;
using IElimina = Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Configuraciones.IConfiguracionesElimina;
using IModifica = Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Configuraciones.IConfiguracionesModifica;



namespace Dalrazo.Planner.Api.Controladores.Configuraciones;



/// <summary>
/// Each public action returns 400 with the model state when validation fails. Otherwise it
/// delegates to a private method that runs the use case and maps the result to a web model.
/// </summary>
[ApiController]
public class ConfiguracionesController : ControllerBase
{
  /// <summary>
  ///   Obtiene una lista de configuraciones.
  /// </summary>
  /// <param name="p_casoDeUso">El objeto que implementa el caso de uso.</param>
  /// <param name="p_filtros">Los filtros de la búsqueda en formato DalrazoQL.</param>
  /// <param name="p_orden">El orden de los elementos resultantes en formato DalrazoQL.</param>
  /// <param name="p_pagina">La página de elementos.</param>
  /// <param name="p_elementos">La cantidad de elementos a buscar. Si no se indica se devuelven todos.</param>
  /// <returns>La lista de configuraciones.</returns>
  [ApiExplorerSettings( IgnoreApi = true )]
  [Authorize]
  [ValidacionDeModelo]
  [Produces( "application/json", "application/problem+json" )]
  [ProducesResponseType( 200, Type = typeof(ConfiguracionesDameListaOkConfiguracion[]) )]
  [HttpGet]
  [Route( "/configuraciones", Name = "configuracionesDameLista" )]
  public async Task<IActionResult> AccionConfiguracionesDameListaAsync(
    [FromServices] IDameLista p_casoDeUso,
    [FromQuery( Name = "filtros" )] string? p_filtros,
    [FromQuery( Name = "orden" )] string? p_orden,
    [FromQuery( Name = "pagina" )] int? p_pagina = 1,
    [FromQuery( Name = "elementos" )] int? p_elementos = default )
  {
    // An invalid request stops here with 400 and the use case never runs.
    if ( !ModelState.IsValid ) return BadRequest( ModelState );

    // If pagina is omitted it becomes 1. If elementos is omitted it stays null, which the summary
    // says returns every element.
    return await ConfiguracionesDameListaAsync(
      Condicion.Crea( p_filtros ),
      Ordenacion.Crea( p_orden ),
      p_pagina,
      p_elementos,
      p_casoDeUso );
  }

  private async Task<IActionResult> ConfiguracionesDameListaAsync(
    Condicion? p_filtros,
    Ordenacion? p_orden,
    int? p_pagina,
    int? p_elementos,
    IDameLista p_casoDeUso )
  {
    // Ejecuta el caso de uso.
    IDameLista.Configuracion[] v_resultado = await p_casoDeUso.EjecutaAsync(
      p_filtros,
      p_orden,
      p_pagina,
      p_elementos );

    // Each use-case item is mapped to a web model. An empty result gives 200 with an empty JSON
    // array.
    return Ok( v_resultado.Select( v_resultado_sub => Extensiones.AModeloDeRespuesta( v_resultado_sub ) ).ToArray() );
  }



  /// <summary>
  ///   Crea una configuración.
  /// </summary>
  /// <param name="p_casoDeUso">El objeto que implementa el caso de uso.</param>
  /// <param name="p_peticion">La parte común de la petición.</param>
  /// <returns>La configuración creada.</returns>
  [ApiExplorerSettings( IgnoreApi = true )]
  [Authorize]
  [ValidacionDeModelo]
  [Consumes( "application/json" )]
  [Produces( "application/json", "application/problem+json" )]
  [ProducesResponseType( 201, Type = typeof(ConfiguracionesCreaCreadoConfiguracion) )]
  [ProducesResponseType( 403, Type = typeof(ConfiguracionesCreaProhibidoRespuesta) )]
  [HttpPost]
  [Route( "/configuraciones", Name = "configuracionesCrea" )]
  public async Task<IActionResult> AccionConfiguracionesCreaAsync(
    [FromServices] IConfiguracionesCrea p_casoDeUso,
    [FromBody, Required] ConfiguracionesCreaConfiguracion p_peticion )
  {
    // A missing or invalid body returns 400 before the use case runs.
    if ( !ModelState.IsValid ) return BadRequest( ModelState );

    return await ConfiguracionesCreaAsync(
      p_peticion,
      p_casoDeUso );
  }

  private async Task<IActionResult> ConfiguracionesCreaAsync(
    ConfiguracionesCreaConfiguracion p_peticion,
    IConfiguracionesCrea p_casoDeUso )
  {
    // Ejecuta el caso de uso.
    IConfiguracionesCrea.Configuracion v_resultado = await p_casoDeUso.EjecutaAsync( p_peticion );

    // The action name is null, so the Location header points to this same action. The body is the
    // created configuration.
    return CreatedAtAction(
      null,
      Extensiones.AModeloDeRespuesta( v_resultado )
    );
  }



  /// <summary>
  ///   Obtiene una configuración.
  /// </summary>
  /// <param name="p_casoDeUso">El objeto que implementa el caso de uso.</param>
  /// <param name="p_configuracion_cod">Código de la configuración.</param>
  /// <returns>La configuración.</returns>
  [Authorize]
  [ValidacionDeModelo]
  [Produces( "application/json", "application/problem+json" )]
  [ProducesResponseType( 200, Type = typeof(ConfiguracionesDameFichaOkConfiguracion) )]
  [ProducesResponseType( 404, Type = typeof(ConfiguracionesDameFichaNoEncontradoRespuesta) )]
  [HttpGet]
  [Route( "/configuraciones/{configuracion_cod}", Name = "configuracionesDameFicha" )]
  public async Task<IActionResult> AccionConfiguracionesDameFichaAsync(
    [FromServices] IDameFicha p_casoDeUso,
    [FromRoute( Name = "configuracion_cod" ), Required] string p_configuracion_cod )
  {
    // A route code that fails validation returns 400.
    if ( !ModelState.IsValid ) return BadRequest( ModelState );

    return await ConfiguracionesDameFichaAsync(
      p_configuracion_cod,
      p_casoDeUso );
  }

  private async Task<IActionResult> ConfiguracionesDameFichaAsync( string p_configuracion_cod, IDameFicha p_casoDeUso )
  {
    // Ejecuta el caso de uso.
    IDameFicha.Configuracion v_resultado = await p_casoDeUso.EjecutaAsync( p_configuracion_cod );

    // The result is always wrapped in 200. The 404 listed for this action is not produced by this
    // method.
    return Ok( Extensiones.AModeloDeRespuesta( v_resultado ) );
  }



  /// <summary>
  ///   Asigna una configuración.
  /// </summary>
  /// <param name="p_casoDeUso">El objeto que implementa el caso de uso.</param>
  /// <param name="p_configuracion_cod">Código de la configuración.</param>
  /// <param name="p_peticion">La parte común de la petición.</param>
  /// <returns>La configuración asignada.</returns>
  [ApiExplorerSettings( IgnoreApi = true )]
  [Authorize]
  [ValidacionDeModelo]
  [Consumes( "application/json" )]
  [Produces( "application/json", "application/problem+json" )]
  [ProducesResponseType( 200, Type = typeof(ConfiguracionesAsignaOkConfiguracion) )]
  [ProducesResponseType( 403, Type = typeof(ConfiguracionesAsignaProhibidoRespuesta) )]
  [ProducesResponseType( 404, Type = typeof(ConfiguracionesAsignaNoEncontradoRespuesta) )]
  [HttpPut]
  [Route( "/configuraciones/{configuracion_cod}", Name = "configuracionesAsigna" )]
  public async Task<IActionResult> AccionConfiguracionesAsignaAsync(
    [FromServices] IAsigna p_casoDeUso,
    [FromRoute( Name = "configuracion_cod" ), Required] string p_configuracion_cod,
    [FromBody, Required] ConfiguracionesAsignaConfiguracion p_peticion )
  {
    // Both the route code and the body must be valid before the use case runs.
    if ( !ModelState.IsValid ) return BadRequest( ModelState );

    return await ConfiguracionesAsignaAsync(
      p_configuracion_cod,
      p_peticion,
      p_casoDeUso );
  }

  private async Task<IActionResult> ConfiguracionesAsignaAsync(
    string p_configuracion_cod,
    ConfiguracionesAsignaConfiguracion p_peticion,
    IAsigna p_casoDeUso )
  {
    // Ejecuta el caso de uso.
    IAsigna.Configuracion v_resultado = await p_casoDeUso.EjecutaAsync(
      p_configuracion_cod,
      p_peticion );

    // A successful replace returns 200 with the stored configuration.
    return Ok( Extensiones.AModeloDeRespuesta( v_resultado ) );
  }



  /// <summary>
  ///   Modifica una configuración.
  /// </summary>
  /// <param name="p_casoDeUso">El objeto que implementa el caso de uso.</param>
  /// <param name="p_peticion">La lista de la petición.</param>
  /// <param name="p_configuracion_cod">Código de la configuración.</param>
  /// <returns>La configuración modificada.</returns>
  [ApiExplorerSettings( IgnoreApi = true )]
  [Authorize]
  [ValidacionDeModelo]
  [Consumes( "application/json" )]
  [Produces( "application/json", "application/json-patch+json", "application/problem+json" )]
  [ProducesResponseType( 200, Type = typeof(ConfiguracionesModificaOkConfiguracion) )]
  [ProducesResponseType( 200, Type = typeof(JsonPatchOperacion[]) )]
  [ProducesResponseType( 403, Type = typeof(ConfiguracionesModificaProhibidoRespuesta) )]
  [ProducesResponseType( 404, Type = typeof(ConfiguracionesModificaNoEncontradoRespuesta) )]
  [HttpPatch]
  [Route( "/configuraciones/{configuracion_cod}", Name = "configuracionesModifica" )]
  public async Task<IActionResult> AccionConfiguracionesModificaAsync(
    [FromServices] IModifica p_casoDeUso,
    [FromRoute( Name = "configuracion_cod" ), Required] string p_configuracion_cod,
    [FromBody, Required] JsonPatchOperacion[] p_peticion )
  {
    // A missing or invalid patch array returns 400.
    if ( !ModelState.IsValid ) return BadRequest( ModelState );

    return await ConfiguracionesModificaAsync(
      p_configuracion_cod,
      p_peticion,
      p_casoDeUso );
  }

  private async Task<IActionResult> ConfiguracionesModificaAsync(
    string p_configuracion_cod,
    JsonPatchOperacion[] p_peticion,
    IModifica p_casoDeUso )
  {
    // If there is no Accept header, the request is treated as asking for plain JSON, which selects
    // the full configuration response.
    if ( !HttpContext.Request.Headers.TryGetValue( "Accept", out var v_accept ) )
      v_accept = "application/json";

    if ( v_accept == "application/json-patch+json" )
    {
      // In this branch the patch operations come back as the response body instead of the
      // configuration.
      JsonPatchOperacion[] v_resultado = await p_casoDeUso.EjecutaJsonPatchAsync(
        p_configuracion_cod,
        p_peticion );

      return Ok( v_resultado );
    }

    IModifica.Configuracion v_resultado1 = await p_casoDeUso.EjecutaAsync(
      p_configuracion_cod,
      p_peticion );

    // This is the default path: the patch is applied and the full configuration is returned.
    return Ok( Extensiones.AModeloDeRespuesta( v_resultado1 ) );
  }



  /// <summary>
  ///   Elimina una configuración.
  /// </summary>
  /// <param name="p_casoDeUso">El objeto que implementa el caso de uso.</param>
  /// <param name="p_configuracion_cod">Código de la configuración.</param>
  [ApiExplorerSettings( IgnoreApi = true )]
  [Authorize]
  [ValidacionDeModelo]
  [Produces( "application/json", "application/problem+json" )]
  [ProducesResponseType( 204 )]
  [ProducesResponseType( 403, Type = typeof(ConfiguracionesEliminaProhibidoRespuesta) )]
  [ProducesResponseType( 404, Type = typeof(ConfiguracionesEliminaNoEncontradoRespuesta) )]
  [HttpDelete]
  [Route( "/configuraciones/{configuracion_cod}", Name = "configuracionesElimina" )]
  public async Task<IActionResult> AccionConfiguracionesEliminaAsync(
    [FromServices] IElimina p_casoDeUso,
    [FromRoute( Name = "configuracion_cod" ), Required] string p_configuracion_cod )
  {
    // An invalid code returns 400 and nothing is deleted.
    if ( !ModelState.IsValid ) return BadRequest( ModelState );

    return await ConfiguracionesEliminaAsync(
      p_configuracion_cod,
      p_casoDeUso );
  }

  private async Task<IActionResult> ConfiguracionesEliminaAsync( string p_configuracion_cod, IElimina p_casoDeUso )
  {
    // Ejecuta el caso de uso.
    await p_casoDeUso.EjecutaAsync( p_configuracion_cod );

    // A successful delete returns 204 with no body.
    return NoContent();
  }
}
