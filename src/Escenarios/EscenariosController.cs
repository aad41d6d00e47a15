#pragma warning disable CA1050
namespace Dalrazo.Planner.Api.Controladores.Escenarios
{
    using System.ComponentModel.DataAnnotations;
    using Microsoft.AspNetCore.Authorization;
    using Microsoft.AspNetCore.Mvc;
    using Dalrazo.Jsons.Modelos;
    using Dalrazo.Mvc.Atributos;
    using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Escenarios;
    
    /// <summary>
    /// Gestiona las operaciones sobre el recurso 'Escenarios'.
    /// </summary>
    [ApiController]
    public class EscenariosController: ControllerBase
    {
        /// <summary>
        /// Gestiona la operación 'Lista'.
        /// </summary>
        /// <param name="p_casoDeUso">Caso de uso.</param>
        /// <param name="p_planificacion_cod">Código de planificación.</param>
        /// <param name="p_filtros">Filtros.</param>
        /// <param name="p_orden">Orden.</param>
        /// <param name="p_pagina">Página.</param>
        /// <param name="p_elementos">Número de elementos.</param>
        /// <returns>Resultado.</returns>
        [Authorize]
        [Route("/planificaciones/{planificacion_cod}/escenarios", Name="escenariosDameLista")]
        [HttpGet]
        [Produces("application/json", "application/problem+json")]
        [ProducesResponseType(200, Type=typeof(EscenariosDameListaOkEscenario[]))]
        [ValidacionDeModelo]
        public async Task<IActionResult> AccionEscenariosDameListaAsync([FromServices] IEscenariosDameLista p_casoDeUso, [FromRoute(Name="planificacion_cod")][Required] string p_planificacion_cod, [FromQuery(Name="filtros")] string p_filtros, [FromQuery(Name="orden")] string p_orden, [FromQuery(Name="pagina")] int? p_pagina = 1, [FromQuery(Name="elementos")] int? p_elementos = null)
        {
            // The [ValidacionDeModelo] filter may already reject invalid models before this point;
            // this check still returns 400 with the model state if the action runs with an invalid
            // model.
            if(!ModelState.IsValid)
                return BadRequest(ModelState);
            // The raw "filtros" and "orden" query strings are turned into filter and sort objects
            // here, before the use case runs. "pagina" defaults to 1 when omitted, and "elementos"
            // is passed on as null when absent.
            return await EscenariosDameListaAsync(p_planificacion_cod, Dalrazo.Filtros.Condicion.Crea(p_filtros), Dalrazo.Filtros.Ordenacion.Crea(p_orden), p_pagina, p_elementos, p_casoDeUso);
        }

        /// <summary>
        /// Gestiona la operación 'Lista'.
        /// </summary>
        /// <param name="p_planificacion_cod">Código de planificación.</param>
        /// <param name="p_filtros">Filtros.</param>
        /// <param name="p_orden">Orden.</param>
        /// <param name="p_pagina">Página.</param>
        /// <param name="p_elementos">Número de elementos.</param>
        /// <param name="p_casoDeUso">Caso de uso.</param>
        /// <returns>Respuesta.</returns>
        private async Task<IActionResult> EscenariosDameListaAsync(string p_planificacion_cod, Dalrazo.Filtros.Condicion p_filtros, Dalrazo.Filtros.Ordenacion p_orden, int? p_pagina, int? p_elementos, IEscenariosDameLista p_casoDeUso)
        {
            // The arguments are named so that reordering the use case's parameters of the same
            // types cannot silently swap page and size.
            var v_resultado = await p_casoDeUso.EjecutaAsync(p_planificacion_cod: p_planificacion_cod, p_filtros: p_filtros, p_orden: p_orden, p_pagina: p_pagina, p_elementos: p_elementos);
            // Each domain item is mapped to the list model. An empty result gives an empty JSON
            // array, not 404.
            return Ok(v_resultado.Select(v_resultado_sub => Extensiones.AModeloDeRespuesta(v_resultado_sub)).ToArray());
        }

        /// <summary>
        /// Gestiona la operación 'Crea'.
        /// </summary>
        /// <param name="p_casoDeUso">Caso de uso.</param>
        /// <param name="p_planificacion_cod">Código de planificación.</param>
        /// <param name="p_escenario_cod">Código del escenario.</param>
        /// <param name="p_peticion">Datos del escenario.</param>
        /// <returns>Resultado.</returns>
        [Authorize]
        [Route("/planificaciones/{planificacion_cod}/escenarios", Name="escenariosCrea")]
        [HttpPost]
        [Consumes("application/json")]
        [Produces("application/json", "application/problem+json")]
        [ProducesResponseType(201, Type=typeof(EscenariosCreaCreadoEscenario))]
        [ProducesResponseType(403, Type=typeof(EscenariosCreaProhibidoRespuesta))]
        [ValidacionDeModelo]
        public async Task<IActionResult> AccionEscenariosCreaAsync([FromServices] IEscenariosCrea p_casoDeUso, [FromRoute(Name="planificacion_cod")][Required] string p_planificacion_cod, [FromQuery(Name="escenario_cod")] string p_escenario_cod, [FromBody][Required] EscenariosCreaEscenario p_peticion)
        {
            // Besides the route code, "escenario_cod" may come from the query string; it is
            // optional and passed through unchecked, even when null.
            if(!ModelState.IsValid)
                return BadRequest(ModelState);
            return await EscenariosCreaAsync(p_planificacion_cod, p_escenario_cod, p_peticion, p_casoDeUso);
        }

        /// <summary>
        /// Gestiona la operación 'Crea'.
        /// </summary>
        /// <param name="p_planificacion_cod">Código de planificación.</param>
        /// <param name="p_escenario_cod">Código del escenario.</param>
        /// <param name="p_peticion">Datos del escenario.</param>
        /// <param name="p_casoDeUso">Caso de uso.</param>
        /// <returns>Respuesta.</returns>
        private async Task<IActionResult> EscenariosCreaAsync(string p_planificacion_cod, string p_escenario_cod, EscenariosCreaEscenario p_peticion, IEscenariosCrea p_casoDeUso)
        {
            // The request body goes straight to the use case through an overload that takes the
            // body type.
            var v_resultado = await p_casoDeUso.EjecutaAsync(p_planificacion_cod, p_escenario_cod, p_peticion);
            // A null action name makes CreatedAtAction build the Location header from the current
            // action, so the 201 points at the creation route rather than the detail route.
            return CreatedAtAction(null, Extensiones.AModeloDeRespuesta(v_resultado));
        }

        /// <summary>
        /// Gestiona la operación 'Dame Ficha'.
        /// </summary>
        /// <param name="p_casoDeUso">Caso de uso.</param>
        /// <param name="p_escenario_cod">Código del escenario.</param>
        /// <returns>Resultado.</returns>
        [Authorize]
        [Route("/escenarios/{escenario_cod}", Name="escenariosDameFicha")]
        [HttpGet]
        [Produces("application/json", "application/problem+json")]
        [ProducesResponseType(200, Type=typeof(EscenariosDameFichaOkEscenario))]
        [ProducesResponseType(404, Type=typeof(EscenariosDameFichaNoEncontradoRespuesta))]
        [ValidacionDeModelo]
        public async Task<IActionResult> AccionEscenariosDameFichaAsync([FromServices] IEscenariosDameFicha p_casoDeUso, [FromRoute(Name="escenario_cod")][Required] string p_escenario_cod)
        {
            if(!ModelState.IsValid)
                return BadRequest(ModelState);
            return await EscenariosDameFichaAsync(p_escenario_cod, p_casoDeUso);
        }

        /// <summary>
        /// Gestiona la operación 'Dame Ficha'.
        /// </summary>
        /// <param name="p_escenario_cod">Código del escenario.</param>
        /// <param name="p_casoDeUso">Caso de uso.</param>
        /// <returns>Respuesta.</returns>
        private async Task<IActionResult> EscenariosDameFichaAsync(string p_escenario_cod, IEscenariosDameFicha p_casoDeUso)
        {
            // A missing scenario is not handled here; any 404 must come from the use case, for
            // example by throwing.
            var v_resultado = await p_casoDeUso.EjecutaAsync(p_escenario_cod);
            return Ok(Extensiones.AModeloDeRespuesta(v_resultado));
        }

        /// <summary>
        /// Gestiona la operación 'Asigna'.
        /// </summary>
        /// <param name="p_casoDeUso">Caso de uso.</param>
        /// <param name="p_escenario_cod">Código del escenario.</param>
        /// <param name="p_peticion">Datos del escenario.</param>
        /// <returns>Resultado.</returns>
        [Authorize]
        [Route("/escenarios/{escenario_cod}", Name="escenariosAsigna")]
        [HttpPut]
        [Consumes("application/json")]
        [Produces("application/json", "application/problem+json")]
        [ProducesResponseType(200, Type=typeof(EscenariosAsignaOkEscenario))]
        [ProducesResponseType(403, Type=typeof(EscenariosAsignaProhibidoRespuesta))]
        [ProducesResponseType(404, Type=typeof(EscenariosAsignaNoEncontradoRespuesta))]
        [ValidacionDeModelo]
        [ApiExplorerSettings(IgnoreApi=true)]
        public async Task<IActionResult> AccionEscenariosAsignaAsync([FromServices] IEscenariosAsigna p_casoDeUso, [FromRoute(Name="escenario_cod")][Required] string p_escenario_cod, [FromBody][Required] EscenariosAsignaEscenario p_peticion)
        {
            if(!ModelState.IsValid)
                return BadRequest(ModelState);
            return await EscenariosAsignaAsync(p_escenario_cod, p_peticion, p_casoDeUso);
        }

        /// <summary>
        /// Gestiona la operación 'Asigna'.
        /// </summary>
        /// <param name="p_escenario_cod">Código del escenario.</param>
        /// <param name="p_peticion">Datos del escenario.</param>
        /// <param name="p_casoDeUso">Caso de uso.</param>
        /// <returns>Respuesta.</returns>
        private async Task<IActionResult> EscenariosAsignaAsync(string p_escenario_cod, EscenariosAsignaEscenario p_peticion, IEscenariosAsigna p_casoDeUso)
        {
            // This overload is an extension method in EscenariosAsignaExtensiones; it unpacks the
            // body into separate arguments.
            var v_resultado = await p_casoDeUso.EjecutaAsync(p_escenario_cod, p_peticion);
            return Ok(Extensiones.AModeloDeRespuesta(v_resultado));
        }

        /// <summary>
        /// Gestiona la operación 'Modifica'.
        /// </summary>
        /// <param name="p_casoDeUso">Caso de uso.</param>
        /// <param name="p_escenario_cod">Código del escenario.</param>
        /// <param name="p_peticion">Operaciones de modificación.</param>
        /// <returns>Resultado.</returns>
        [Authorize]
        [Route("/escenarios/{escenario_cod}", Name="escenariosModifica")]
        [HttpPatch]
        [Consumes("application/json")]
        [Produces("application/json", "application/json-patch+json", "application/problem+json")]
        [ProducesResponseType(200, Type=typeof(EscenariosModificaOkEscenario))]
        [ProducesResponseType(200, Type=typeof(JsonPatchOperacion[]))]
        [ProducesResponseType(403, Type=typeof(EscenariosModificaProhibidoRespuesta))]
        [ProducesResponseType(404, Type=typeof(EscenariosModificaNoEncontradoRespuesta))]
        [ValidacionDeModelo]
        [ApiExplorerSettings(IgnoreApi=true)]
        public async Task<IActionResult> AccionEscenariosModificaAsync([FromServices] IEscenariosModifica p_casoDeUso, [FromRoute(Name="escenario_cod")][Required] string p_escenario_cod, [FromBody][Required] JsonPatchOperacion[] p_peticion)
        {
            if(!ModelState.IsValid)
                return BadRequest(ModelState);
            return await EscenariosModificaAsync(p_escenario_cod, p_peticion, p_casoDeUso);
        }

        /// <summary>
        /// Gestiona la operación 'Modifica'.
        /// </summary>
        /// <param name="p_escenario_cod">Código del escenario.</param>
        /// <param name="p_peticion">Operaciones de modificación.</param>
        /// <param name="p_casoDeUso">Caso de uso.</param>
        /// <returns>Respuesta.</returns>
        private async Task<IActionResult> EscenariosModificaAsync(string p_escenario_cod, JsonPatchOperacion[] p_peticion, IEscenariosModifica p_casoDeUso)
        {
            // When no Accept header is present, the full-model response is chosen.
            if(!HttpContext.Request.Headers.TryGetValue("Accept", out var v_accept))
                v_accept = "application/json";
            // The comparison is an exact string match on the whole header value. A list of types
            // or an added parameter such as q= falls to the full-model branch.
            if(v_accept == "application/json-patch+json")
            {
                var v_peticion = p_peticion;
                // With this media type, the use case returns the applied patch operations instead
                // of the updated scenario, and they are sent back unchanged.
                var v_resultado = await p_casoDeUso.EjecutaJsonPatchAsync(p_escenario_cod, v_peticion);
                return Ok(v_resultado);
            }
            else
            {
                // The default branch returns the scenario after the patch, including its state.
                var v_resultado = await p_casoDeUso.EjecutaAsync(p_escenario_cod, p_peticion);
                return Ok(Extensiones.AModeloDeRespuesta(v_resultado));
            }
        }

        /// <summary>
        /// Gestiona la operación 'Elimina'.
        /// </summary>
        /// <param name="p_casoDeUso">Caso de uso.</param>
        /// <param name="p_escenario_cod">Código del escenario.</param>
        /// <returns>Resultado.</returns>
        [Authorize]
        [Route("/escenarios/{escenario_cod}", Name="escenariosElimina")]
        [HttpDelete]
        [Produces("application/json", "application/problem+json")]
        [ProducesResponseType(204)]
        [ProducesResponseType(403, Type=typeof(EscenariosEliminaProhibidoRespuesta))]
        [ProducesResponseType(404, Type=typeof(EscenariosEliminaNoEncontradoRespuesta))]
        [ValidacionDeModelo]
        public async Task<IActionResult> AccionEscenariosEliminaAsync([FromServices] IEscenariosElimina p_casoDeUso, [FromRoute(Name="escenario_cod")][Required] string p_escenario_cod)
        {
            if(!ModelState.IsValid)
                return BadRequest(ModelState);
            return await EscenariosEliminaAsync(p_escenario_cod, p_casoDeUso);
        }

        /// <summary>
        /// Gestiona la operación 'Elimina'.
        /// </summary>
        /// <param name="p_escenario_cod">Código del escenario.</param>
        /// <param name="p_casoDeUso">Caso de uso.</param>
        /// <returns>Respuesta.</returns>
        private async Task<IActionResult> EscenariosEliminaAsync(string p_escenario_cod, IEscenariosElimina p_casoDeUso)
        {
            // Only the use case's completion matters; on success the response is 204 with no body.
            await p_casoDeUso.EjecutaAsync(p_escenario_cod);
            return NoContent();
        }

        /// <summary>
        /// Gestiona la operación 'Replanifica'.
        /// </summary>
        /// <param name="p_casoDeUso">Caso de uso.</param>
        /// <param name="p_escenario_cod">Código del escenario.</param>
        /// <returns>Resultado.</returns>
        [Authorize]
        [Route("/escenarios/{escenario_cod}/replanifica", Name="escenariosReplanifica")]
        [HttpPost]
        [Produces("application/json", "application/problem+json")]
        [ProducesResponseType(202)]
        [ProducesResponseType(403, Type=typeof(EscenariosReplanificaProhibidoRespuesta))]
        [ProducesResponseType(404, Type=typeof(EscenariosReplanificaNoEncontradoRespuesta))]
        [ValidacionDeModelo]
        public async Task<IActionResult> AccionEscenariosReplanificaAsync([FromServices] IEscenariosReplanifica p_casoDeUso, [FromRoute(Name="escenario_cod")][Required] string p_escenario_cod)
        {
            if(!ModelState.IsValid)
                return BadRequest(ModelState);
            return await EscenariosReplanificaAsync(p_escenario_cod, p_casoDeUso);
        }

        /// <summary>
        /// Gestiona la operación 'Replanifica'.
        /// </summary>
        /// <param name="p_escenario_cod">Código del escenario.</param>
        /// <param name="p_casoDeUso">Caso de uso.</param>
        /// <returns>Respuesta.</returns>
        private async Task<IActionResult> EscenariosReplanificaAsync(string p_escenario_cod, IEscenariosReplanifica p_casoDeUso)
        {
            // 202 means the replanning has been accepted, not finished; the state in later reads
            // may show Planificando.
            await p_casoDeUso.EjecutaAsync(p_escenario_cod);
            return Accepted();
        }

        /// <summary>
        /// Gestiona la operación 'Aplica'.
        /// </summary>
        /// <param name="p_casoDeUso">Caso de uso.</param>
        /// <param name="p_escenario_cod">Código del escenario.</param>
        /// <returns>Resultado.</returns>
        [Authorize]
        [Route("/escenarios/{escenario_cod}/aplica", Name="escenariosAplica")]
        [HttpPost]
        [Produces("application/json", "application/problem+json")]
        [ProducesResponseType(202)]
        [ProducesResponseType(403, Type=typeof(EscenariosAplicaProhibidoRespuesta))]
        [ProducesResponseType(404, Type=typeof(EscenariosAplicaNoEncontradoRespuesta))]
        [ValidacionDeModelo]
        public async Task<IActionResult> AccionEscenariosAplicaAsync([FromServices] IEscenariosAplica p_casoDeUso, [FromRoute(Name="escenario_cod")][Required] string p_escenario_cod)
        {
            if(!ModelState.IsValid)
                return BadRequest(ModelState);
            return await EscenariosAplicaAsync(p_escenario_cod, p_casoDeUso);
        }

        /// <summary>
        /// Gestiona la operación 'Aplica'.
        /// </summary>
        /// <param name="p_escenario_cod">Código del escenario.</param>
        /// <param name="p_casoDeUso">Caso de uso.</param>
        /// <returns>Respuesta.</returns>
        private async Task<IActionResult> EscenariosAplicaAsync(string p_escenario_cod, IEscenariosAplica p_casoDeUso)
        {
            // Like replanning, this answers 202 before the scenario finishes applying; the state
            // may show Aplicando afterwards.
            await p_casoDeUso.EjecutaAsync(p_escenario_cod);
            return Accepted();
        }
    }
}
#pragma warning restore CA1050
