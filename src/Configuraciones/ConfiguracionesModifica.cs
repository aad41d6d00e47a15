/*
 * Handles an authorized POST to a single configuration code whose body is an array of
 * JsonPatchOperacion entries. It passes the code and the operations to IConfiguracionesModifica
 * and answers 200 with the configuration the use case returns, converted through the Extensiones
 * overload into the response model here, which copies the fields and maps the week enum. Besides
 * 200, the action declares 403 and 404 bodies.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Dalrazo.Jsons.Modelos;
using Dalrazo.Mvc.Controladores;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Configuraciones;
using System.ComponentModel.DataAnnotations;
using System.Net.Mime;
using System.Runtime.Serialization;
using System.Text.Json.Serialization;

namespace Dalrazo.Planner.Api.Controladores.Configuraciones
{
	[ApiController]
	[Authorize]
	[Route("planner/api/configuraciones")]
	[Consumes(MediaTypeNames.Application.Json)]
	[Produces(MediaTypeNames.Application.Json)]
	public class ConfiguracionesModificaControlador : Controlador<IConfiguracionesModifica>
	{
		[ProducesResponseType(typeof(ConfiguracionesModificaOkConfiguracion), StatusCodes.Status200OK, MediaTypeNames.Application.Json)]
		[ProducesResponseType(typeof(ConfiguracionesModificaProhibidoRespuesta), StatusCodes.Status403Forbidden, MediaTypeNames.Application.Json)]
		[ProducesResponseType(typeof(ConfiguracionesModificaNoEncontradoRespuesta), StatusCodes.Status404NotFound, MediaTypeNames.Application.Json)]
		[HttpPost("{cod}")]
		public async Task<ActionResult<ConfiguracionesModificaOkConfiguracion>> Modifica([Required] string cod, [FromBody, Required] JsonPatchOperacion[] p_peticion)
		{
			// Required on the body rejects a null or missing array with a 400 through
			// [ApiController], but an empty array passes validation and reaches the use case with
			// zero operations.
			var resultado = await _casosDeUso.EjecutaAsync(cod, p_peticion);
			return await DevuelveOkAsync(resultado.AModeloDeRespuesta);
		}
	}

	[DataContract(Name = $"{nameof(ConfiguracionesModificaOkConfiguracion)}")]
	public class ConfiguracionesModificaOkConfiguracion
	{
		/// <summary>
		/// The contract name joins the outer type name and the enum name,
		/// ConfiguracionesModificaOkConfiguracion followed by
		/// ConfiguracionesModificaOkConfiguracionSemana, which keeps it apart from the other
		/// endpoints' week enums of the same shape.
		/// </summary>
		[DataContract(Name = $"{nameof(ConfiguracionesModificaOkConfiguracion)}{nameof(ConfiguracionesModificaOkConfiguracionSemana)}")]
		[JsonConverter(typeof(JsonStringEnumMemberConverter))]
		public enum ConfiguracionesModificaOkConfiguracionSemana
		{
			[EnumMember(Value = "Lunes")]
			Lunes,
			[EnumMember(Value = "Domingo")]
			Domingo
		}

		/// <summary>
		/// Validation attributes on this response model are descriptive; the constructor stores
		/// whatever it is given.
		/// </summary>
		[Required]
		public string Cod { get; init; }
		[Required]
		[MaxLength(40)]
		public string Nombre { get; init; }
		[Required]
		public string Modo_cod { get; init; }
		[Required]
		public string[] Reglas_cod { get; init; }
		[Required]
		public bool Particion { get; init; }
		public ConfiguracionesModificaOkConfiguracionSemana Semana { get; init; }

		public ConfiguracionesModificaOkConfiguracion(string p_cod, string p_nombre, string p_modo_cod, string[] p_reglas_cod, bool p_particion, ConfiguracionesModificaOkConfiguracionSemana p_semana)
		{
			Cod = p_cod;
			Nombre = p_nombre;
			Modo_cod = p_modo_cod;
			Reglas_cod = p_reglas_cod;
			Particion = p_particion;
			Semana = p_semana;
		}

		/// <summary>
		/// Maps the use-case result to the 200 body. Reglas_cod is rebuilt by the identity Select
		/// and ToArray, so the response and the result hold separate arrays.
		/// </summary>
		public static ConfiguracionesModificaOkConfiguracion AModeloDeRespuesta(IConfiguracionesModifica.Configuracion p_valor)
		{
			return new
			(
				p_cod: p_valor.Cod,
				p_nombre: p_valor.Nombre,
				p_modo_cod: p_valor.Modo_cod,
				p_reglas_cod: p_valor.Reglas_cod.Select(p_valor_Reglas_cod_sub => p_valor_Reglas_cod_sub).ToArray(),
				p_particion: p_valor.Particion,
				p_semana: ConfiguracionesModificaOkConfiguracionSemanaExtensiones.AModeloDeRespuesta(p_valor.Semana)
			);
		}

		public static class ConfiguracionesModificaOkConfiguracionSemanaExtensiones
		{
			/// <summary>
			/// Non-nullable mapper used for Semana. Lunes and Domingo map by name, and any other
			/// value throws ParametrosIncorrectosException while the response is being built.
			/// </summary>
			public static ConfiguracionesModificaOkConfiguracionSemana AModeloDeRespuesta(IConfiguracionesModifica.Configuracion.ConfiguracionSemana p_valor)
			{
				return p_valor switch
				{
					IConfiguracionesModifica.Configuracion.ConfiguracionSemana.Lunes => ConfiguracionesModificaOkConfiguracionSemana.Lunes,
					IConfiguracionesModifica.Configuracion.ConfiguracionSemana.Domingo => ConfiguracionesModificaOkConfiguracionSemana.Domingo,
					_ => throw new Dalrazo.CasosDeUso.Excepciones.ParametrosIncorrectosException()
				};
			}

			public static ConfiguracionesModificaOkConfiguracionSemana? AModeloDeRespuesta(IConfiguracionesModifica.Configuracion.ConfiguracionSemana? p_valor)
			{
				// Returning null first keeps the switch below from ever seeing a null, so only
				// non-null unknown values throw.
				if (p_valor == null) { return null; }
				return p_valor switch
				{
					IConfiguracionesModifica.Configuracion.ConfiguracionSemana.Lunes => ConfiguracionesModificaOkConfiguracionSemana.Lunes,
					IConfiguracionesModifica.Configuracion.ConfiguracionSemana.Domingo => ConfiguracionesModificaOkConfiguracionSemana.Domingo,
					_ => throw new Dalrazo.CasosDeUso.Excepciones.ParametrosIncorrectosException()
				};
			}
		}
	}
}
