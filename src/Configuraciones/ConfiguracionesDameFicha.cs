/*
 * Handles an authorized GET of one configuration by route code, asking IConfiguracionesDameFicha
 * for it and answering 200 with a response model copied from the result. The copy follows the same
 * path as the other configuration endpoints: the Extensiones overload forwards to the static
 * AModeloDeRespuesta, which maps the week enum and duplicates the rule codes. A not-found body
 * model is declared for 404.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Dalrazo.Mvc.Controladores;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Configuraciones;
using System.ComponentModel.DataAnnotations;
using System.Net.Mime;
using System.Runtime.Serialization;
using System.Text.Json.Serialization;

namespace Dalrazo.Planner.Api.Controladores.Configuraciones
{
	/// <summary>
	/// Shares the planner/api/configuraciones prefix with Crea, DameLista and Modifica. A GET with
	/// one segment, as in GET planner/api/configuraciones/A1, lands here, while a GET with none
	/// goes to DameLista.
	/// </summary>
	[ApiController]
	[Authorize]
	[Route("planner/api/configuraciones")]
	[Consumes(MediaTypeNames.Application.Json)]
	[Produces(MediaTypeNames.Application.Json)]
	public class ConfiguracionesDameFichaControlador : Controlador<IConfiguracionesDameFicha>
	{
		[ProducesResponseType(typeof(ConfiguracionesDameFichaOkConfiguracion), StatusCodes.Status200OK, MediaTypeNames.Application.Json)]
		[ProducesResponseType(typeof(ConfiguracionesDameFichaNoEncontradoRespuesta), StatusCodes.Status404NotFound, MediaTypeNames.Application.Json)]
		[HttpGet("{cod}")]
		public async Task<ActionResult<ConfiguracionesDameFichaOkConfiguracion>> DameFicha([Required] string cod)
		{
			// The code goes in as a named argument. No branch in this action produces the declared
			// 404 itself.
			var resultado = await _casosDeUso.EjecutaAsync(cod: cod);
			return await DevuelveOkAsync(resultado.AModeloDeRespuesta);
		}
	}

	[DataContract(Name = $"{nameof(ConfiguracionesDameFichaOkConfiguracion)}")]
	public class ConfiguracionesDameFichaOkConfiguracion
	{
		[DataContract(Name = $"{nameof(ConfiguracionesDameFichaOkConfiguracion)}{nameof(ConfiguracionesDameFichaOkConfiguracionSemana)}")]
		[JsonConverter(typeof(JsonStringEnumMemberConverter))]
		public enum ConfiguracionesDameFichaOkConfiguracionSemana
		{
			[EnumMember(Value = "Lunes")]
			Lunes,
			[EnumMember(Value = "Domingo")]
			Domingo
		}

		/// <summary>
		/// On this outgoing model, Required and MaxLength(40) describe the schema. The constructor
		/// assigns values unchecked, so a 41-character Nombre from the use case is returned as it
		/// is.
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
		/// <summary>
		/// The week is never null in this response.
		/// </summary>
		public ConfiguracionesDameFichaOkConfiguracionSemana Semana { get; init; }

		public ConfiguracionesDameFichaOkConfiguracion(string p_cod, string p_nombre, string p_modo_cod, string[] p_reglas_cod, bool p_particion, ConfiguracionesDameFichaOkConfiguracionSemana p_semana)
		{
			Cod = p_cod;
			Nombre = p_nombre;
			Modo_cod = p_modo_cod;
			Reglas_cod = p_reglas_cod;
			Particion = p_particion;
			Semana = p_semana;
		}

		/// <summary>
		/// Builds the 200 body. Reglas_cod gets a separate array via the identity Select and
		/// ToArray, and Semana goes through the non-nullable mapper, the overload whose result fits
		/// p_semana.
		/// </summary>
		public static ConfiguracionesDameFichaOkConfiguracion AModeloDeRespuesta(IConfiguracionesDameFicha.Configuracion p_valor)
		{
			return new
			(
				p_cod: p_valor.Cod,
				p_nombre: p_valor.Nombre,
				p_modo_cod: p_valor.Modo_cod,
				p_reglas_cod: p_valor.Reglas_cod.Select(p_valor_Reglas_cod_sub => p_valor_Reglas_cod_sub).ToArray(),
				p_particion: p_valor.Particion,
				p_semana: ConfiguracionesDameFichaOkConfiguracionSemanaExtensiones.AModeloDeRespuesta(p_valor.Semana)
			);
		}

		public static class ConfiguracionesDameFichaOkConfiguracionSemanaExtensiones
		{
			/// <summary>
			/// Any use-case week value other than Lunes and Domingo throws
			/// ParametrosIncorrectosException here, during response building, after the lookup
			/// itself has returned.
			/// </summary>
			public static ConfiguracionesDameFichaOkConfiguracionSemana AModeloDeRespuesta(IConfiguracionesDameFicha.Configuracion.ConfiguracionSemana p_valor)
			{
				return p_valor switch
				{
					IConfiguracionesDameFicha.Configuracion.ConfiguracionSemana.Lunes => ConfiguracionesDameFichaOkConfiguracionSemana.Lunes,
					IConfiguracionesDameFicha.Configuracion.ConfiguracionSemana.Domingo => ConfiguracionesDameFichaOkConfiguracionSemana.Domingo,
					_ => throw new Dalrazo.CasosDeUso.Excepciones.ParametrosIncorrectosException()
				};
			}

			public static ConfiguracionesDameFichaOkConfiguracionSemana? AModeloDeRespuesta(IConfiguracionesDameFicha.Configuracion.ConfiguracionSemana? p_valor)
			{
				if (p_valor == null) { return null; }
				return p_valor switch
				{
					IConfiguracionesDameFicha.Configuracion.ConfiguracionSemana.Lunes => ConfiguracionesDameFichaOkConfiguracionSemana.Lunes,
					IConfiguracionesDameFicha.Configuracion.ConfiguracionSemana.Domingo => ConfiguracionesDameFichaOkConfiguracionSemana.Domingo,
					_ => throw new Dalrazo.CasosDeUso.Excepciones.ParametrosIncorrectosException()
				};
			}
		}
	}

	/// <summary>
	/// Problem-style error shape with Type, Title, Status, Detail and Instance, all strings
	/// including Status. The constructor sets all five and does no checks.
	/// </summary>
	[DataContract(Name = $"{nameof(ConfiguracionesDameFichaNoEncontradoRespuesta)}")]
	public class ConfiguracionesDameFichaNoEncontradoRespuesta
	{
		public string Type { get; init; }
		public string Title { get; init; }
		public string Status { get; init; }
		public string Detail { get; init; }
		public string Instance { get; init; }

		public ConfiguracionesDameFichaNoEncontradoRespuesta(string p_type, string p_title, string p_status, string p_detail, string p_instance)
		{
			Type = p_type;
			Title = p_title;
			Status = p_status;
			Detail = p_detail;
			Instance = p_instance;
		}
	}
}
