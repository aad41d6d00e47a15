/*
 * Serves two authorized GET endpoints, /opciones/modos and /opciones/reglas, that return option
 * lists as JSON. Each public action checks the model state, turns the raw filtros and orden query
 * strings into Condicion and Ordenacion objects, and passes them with the paging values to a
 * private helper. The helper runs the use case obtained from dependency injection and converts
 * every result item into its response model through the AModeloDeRespuesta extensions before
 * answering 200.
 */
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Authorization;


using Dalrazo.Mvc.Atributos;
using Dalrazo.Filtros;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Opciones;

namespace Dalrazo.Planner.Api.Controladores.Opciones
{
	[ApiController]
	public class OpcionesController : ControllerBase
	{
		[Authorize]
		[Route ("/opciones/modos", Name = "opcionesModosDameLista")]
		[HttpGet]
		[Produces ("application/json", "application/problem+json")]
		[ProducesResponseType (200, Type = typeof (OpcionesModosDameListaOkModo[]))]
		[ValidacionDeModelo]
		public async Task<IActionResult> AccionOpcionesModosDameListaAsync
		(
			[FromServices] Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Opciones.IOpcionesModosDameLista p_casoDeUso,
			[FromQuery (Name = "filtros")] string? p_filtros,
			[FromQuery (Name = "orden")] string? p_orden,
			[FromQuery (Name = "pagina")] int? p_pagina = 1,
			[FromQuery (Name = "elementos")] int? p_elementos = null
			)
		{
			// An invalid model state returns 400 with the ModelState errors straight away, so the
			// use case is never called.
			if (!ModelState.IsValid)
			{
				return BadRequest (ModelState);
			}
			else
			{
				// Filters and ordering are parsed here, before the use case runs. When the query
				// leaves them out, pagina falls back to its default of 1 and elementos to null,
				// and both are passed on unchanged.
				return await OpcionesModosDameListaAsync (
							p_filtros: Dalrazo.Filtros.Condicion.Crea (p_filtros),
							p_orden: Dalrazo.Filtros.Ordenacion.Crea (p_orden),
							p_pagina: p_pagina,
							p_elementos: p_elementos,
							p_casoDeUso: p_casoDeUso);
			}
		}

		private async Task<IActionResult> OpcionesModosDameListaAsync
		(
			Condicion								p_filtros,
			Ordenacion								p_orden,
			int?									p_pagina,
			int?									p_elementos,
			Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Opciones.IOpcionesModosDameLista		p_casoDeUso)
		{
			// The use case receives the parsed filters, the ordering and the paging values. Any
			// exception it throws is not caught here and leaves the action.
			IOpcionesModosDameLista.Modo[] v_resultado = await p_casoDeUso.EjecutaAsync (
				p_filtros,
				p_orden,
				p_pagina,
				p_elementos);
			// Each Modo becomes an OpcionesModosDameListaOkModo, in the same order. An empty
			// result still answers 200, with an empty JSON array.
			return this.Ok (v_resultado.Select (v_resultado_sub => v_resultado_sub.AModeloDeRespuesta ()).ToArray ());
		}


		[Authorize]
		[Route ("/opciones/reglas", Name = "opcionesReglasDameLista")]
		[HttpGet]
		[Produces ("application/json", "application/problem+json")]
		[ProducesResponseType (200, Type = typeof (OpcionesReglasDameListaOkRegla[]))]
		[ValidacionDeModelo]
		public async Task<IActionResult> AccionOpcionesReglasDameListaAsync
		(
			[FromServices] Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Opciones.IOpcionesReglasDameLista p_casoDeUso,
			[FromQuery (Name = "filtros")] string? p_filtros,
			[FromQuery (Name = "orden")] string? p_orden,
			[FromQuery (Name = "pagina")] int? p_pagina = 1,
			[FromQuery (Name = "elementos")] int? p_elementos = null
			)
		{
			if (!ModelState.IsValid)
			{
				return BadRequest (ModelState);
			}
			else
			{
				// Same flow as the modos endpoint, but with the reglas use case and the rule
				// response model.
				return await OpcionesReglasDameListaAsync (
							p_filtros: Dalrazo.Filtros.Condicion.Crea (p_filtros),
							p_orden: Dalrazo.Filtros.Ordenacion.Crea (p_orden),
							p_pagina: p_pagina,
							p_elementos: p_elementos,
							p_casoDeUso: p_casoDeUso);
			}
		}

		private async Task<IActionResult> OpcionesReglasDameListaAsync
		(
			Condicion								p_filtros,
			Ordenacion								p_orden,
			int?									p_pagina,
			int?									p_elementos,
			Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Opciones.IOpcionesReglasDameLista		p_casoDeUso)
		{
			IOpcionesReglasDameLista.Regla[] v_resultado = await p_casoDeUso.EjecutaAsync (
				p_filtros,
				p_orden,
				p_pagina,
				p_elementos);
			return this.Ok (v_resultado.Select (v_resultado_sub => v_resultado_sub.AModeloDeRespuesta ()).ToArray ());
		}
	}
}
