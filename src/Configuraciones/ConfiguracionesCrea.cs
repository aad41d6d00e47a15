/*
 * Handles an authorized POST to the collection root that creates a configuration and answers 201
 * with it. The body is validated by its attributes, then unpacked into named arguments for
 * IConfiguracionesCrea by the EjecutaAsync extension, and the returned configuration is mapped to
 * the response model through Extensiones. Week values cross three enums: request to use-case enum
 * on input, and use-case to response enum on output, with each mapping throwing on unknown
 * members.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Dalrazo.Mvc.Binders;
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
	public class ConfiguracionesCreaControlador : Controlador<IConfiguracionesCrea>
	{
		[ProducesResponseType(typeof(ConfiguracionesCreaCreadoConfiguracion), StatusCodes.Status201Created, MediaTypeNames.Application.Json)]
		[ProducesResponseType(typeof(ConfiguracionesCreaProhibidoRespuesta), StatusCodes.Status403Forbidden, MediaTypeNames.Application.Json)]
		[HttpPost("")]
		public async Task<ActionResult<ConfiguracionesCreaCreadoConfiguracion>> Crea([FromBody] ConfiguracionesCreaConfiguracion p_peticion)
		{
			// The request is resolved to the EjecutaAsync extension below, which unpacks it. With
			// [ApiController], a body that fails its attributes, such as a Nombre of 41 characters
			// or a missing Reglas_cod, gets a 400 before this line.
			var resultado = await _casosDeUso.EjecutaAsync(p_peticion);
			// This action answers through DevuelveCreatedAtRouteAsync, matching the declared 201,
			// and hands over the mapping as a delegate bound to resultado.
			return await DevuelveCreatedAtRouteAsync(resultado.AModeloDeRespuesta);
		}
	}

	/// <summary>
	/// Bridges the HTTP request model to the use case's named parameters. No code is passed,
	/// because the created configuration's Cod comes back only in the result.
	/// </summary>
	public static class ConfiguracionesCreaExtensiones
	{
		public static Task<IConfiguracionesCrea.Configuracion> EjecutaAsync(this IConfiguracionesCrea p_casoDeUso, ConfiguracionesCreaConfiguracion p_peticion)
		{
			// The arguments are named, so reordering the use-case parameters cannot silently swap
			// values. Reglas_cod is copied into a fresh array, and Semana is translated by
			// AModeloDeCasoDeUso, whose non-nullable overload wins because the request Semana is
			// not nullable.
			return p_casoDeUso.EjecutaAsync
			(
				nombre: p_peticion.Nombre,
				modo_cod: p_peticion.Modo_cod,
				reglas_cod: p_peticion.Reglas_cod.Select(p_peticion_Reglas_cod_sub => p_peticion_Reglas_cod_sub).ToArray(),
				particion: p_peticion.Particion,
				semana: ConfiguracionesCreaConfiguracion.ConfiguracionesCreaConfiguracionSemanaExtensiones.AModeloDeCasoDeUso(p_peticion.Semana)
			);
		}
	}

	[DataContract(Name = $"{nameof(ConfiguracionesCreaCreadoConfiguracion)}")]
	public class ConfiguracionesCreaCreadoConfiguracion
	{
		[DataContract(Name = $"{nameof(ConfiguracionesCreaCreadoConfiguracion)}{nameof(ConfiguracionesCreaCreadoConfiguracionSemana)}")]
		[JsonConverter(typeof(JsonStringEnumMemberConverter))]
		public enum ConfiguracionesCreaCreadoConfiguracionSemana
		{
			[EnumMember(Value = "Lunes")]
			Lunes,
			[EnumMember(Value = "Domingo")]
			Domingo
		}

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
		public ConfiguracionesCreaCreadoConfiguracionSemana Semana { get; init; }

		public ConfiguracionesCreaCreadoConfiguracion(string p_cod, string p_nombre, string p_modo_cod, string[] p_reglas_cod, bool p_particion, ConfiguracionesCreaCreadoConfiguracionSemana p_semana)
		{
			Cod = p_cod;
			Nombre = p_nombre;
			Modo_cod = p_modo_cod;
			Reglas_cod = p_reglas_cod;
			Particion = p_particion;
			Semana = p_semana;
		}

		public static ConfiguracionesCreaCreadoConfiguracion AModeloDeRespuesta(IConfiguracionesCrea.Configuracion p_valor)
		{
			return new
			(
				p_cod: p_valor.Cod,
				p_nombre: p_valor.Nombre,
				p_modo_cod: p_valor.Modo_cod,
				p_reglas_cod: p_valor.Reglas_cod.Select(p_valor_Reglas_cod_sub => p_valor_Reglas_cod_sub).ToArray(),
				p_particion: p_valor.Particion,
				p_semana: ConfiguracionesCreaCreadoConfiguracionSemanaExtensiones.AModeloDeRespuesta(p_valor.Semana)
			);
		}

		public static class ConfiguracionesCreaCreadoConfiguracionSemanaExtensiones
		{
			public static ConfiguracionesCreaCreadoConfiguracionSemana AModeloDeRespuesta(IConfiguracionesCrea.Configuracion.ConfiguracionSemana p_valor)
			{
				return p_valor switch
				{
					IConfiguracionesCrea.Configuracion.ConfiguracionSemana.Lunes => ConfiguracionesCreaCreadoConfiguracionSemana.Lunes,
					IConfiguracionesCrea.Configuracion.ConfiguracionSemana.Domingo => ConfiguracionesCreaCreadoConfiguracionSemana.Domingo,
					_ => throw new Dalrazo.CasosDeUso.Excepciones.ParametrosIncorrectosException()
				};
			}

			public static ConfiguracionesCreaCreadoConfiguracionSemana? AModeloDeRespuesta(IConfiguracionesCrea.Configuracion.ConfiguracionSemana? p_valor)
			{
				if (p_valor == null) { return null; }
				return p_valor switch
				{
					IConfiguracionesCrea.Configuracion.ConfiguracionSemana.Lunes => ConfiguracionesCreaCreadoConfiguracionSemana.Lunes,
					IConfiguracionesCrea.Configuracion.ConfiguracionSemana.Domingo => ConfiguracionesCreaCreadoConfiguracionSemana.Domingo,
					_ => throw new Dalrazo.CasosDeUso.Excepciones.ParametrosIncorrectosException()
				};
			}
		}
	}

	[DataContract(Name = $"{nameof(ConfiguracionesCreaProhibidoRespuesta)}")]
	public class ConfiguracionesCreaProhibidoRespuesta
	{
		public string Type { get; init; }
		public string Title { get; init; }
		public string Status { get; init; }
		public string Detail { get; init; }
		public string Instance { get; init; }

		public ConfiguracionesCreaProhibidoRespuesta(string p_type, string p_title, string p_status, string p_detail, string p_instance)
		{
			Type = p_type;
			Title = p_title;
			Status = p_status;
			Detail = p_detail;
			Instance = p_instance;
		}
	}

	[DataContract(Name = $"{nameof(ConfiguracionesCreaConfiguracion)}")]
	public class ConfiguracionesCreaConfiguracion
	{
		/// <summary>
		/// Besides the JSON converter, which reads and writes the EnumMember strings, this request
		/// enum also carries an EnumBinder model binder, which the response enums do not.
		/// </summary>
		[DataContract(Name = $"{nameof(ConfiguracionesCreaConfiguracion)}{nameof(ConfiguracionesCreaConfiguracionSemana)}")]
		[ModelBinder(typeof(EnumBinder<ConfiguracionesCreaConfiguracionSemana>))]
		[JsonConverter(typeof(JsonStringEnumMemberConverter))]
		public enum ConfiguracionesCreaConfiguracionSemana
		{
			[EnumMember(Value = "Lunes")]
			Lunes,
			[EnumMember(Value = "Domingo")]
			Domingo
		}

		public class ConfiguracionesCreaConfiguracionSemanaExtensiones
		{
			/// <summary>
			/// Maps request week values to IConfiguracionesCrea.ConfiguracionSemana, which sits
			/// directly on the use-case interface rather than under its Configuracion type as in
			/// the result mapping. An unknown value throws ParametrosIncorrectosException.
			/// </summary>
			public static IConfiguracionesCrea.ConfiguracionSemana AModeloDeCasoDeUso(ConfiguracionesCreaConfiguracionSemana p_valor)
			{
				return p_valor switch
				{
					ConfiguracionesCreaConfiguracionSemana.Lunes => IConfiguracionesCrea.ConfiguracionSemana.Lunes,
					ConfiguracionesCreaConfiguracionSemana.Domingo => IConfiguracionesCrea.ConfiguracionSemana.Domingo,
					_ => throw new Dalrazo.CasosDeUso.Excepciones.ParametrosIncorrectosException()
				};
			}

			public static IConfiguracionesCrea.ConfiguracionSemana? AModeloDeCasoDeUso(ConfiguracionesCreaConfiguracionSemana? p_valor)
			{
				if (p_valor == null) { return null; }
				return p_valor switch
				{
					ConfiguracionesCreaConfiguracionSemana.Lunes => IConfiguracionesCrea.ConfiguracionSemana.Lunes,
					ConfiguracionesCreaConfiguracionSemana.Domingo => IConfiguracionesCrea.ConfiguracionSemana.Domingo,
					_ => throw new Dalrazo.CasosDeUso.Excepciones.ParametrosIncorrectosException()
				};
			}
		}

		/// <summary>
		/// With [ApiController], these attributes are checked before the action runs: a null or
		/// empty Nombre fails Required and one of 41 characters fails MaxLength(40), and each gives
		/// a 400.
		/// </summary>
		[Required]
		[MaxLength(40)]
		public string Nombre { get; set; }
		[Required]
		public string Modo_cod { get; set; }
		/// <summary>
		/// Required rejects a null Reglas_cod but lets an empty array through, so [] reaches the
		/// use case as a zero-length array.
		/// </summary>
		[Required]
		public string[] Reglas_cod { get; set; }
		[Required]
		public bool Particion { get; set; }
		/// <summary>
		/// Semana is neither Required nor nullable, so an omitted semana keeps the enum default,
		/// the first member Lunes, and reaches the use case as Lunes.
		/// </summary>
		public ConfiguracionesCreaConfiguracionSemana Semana { get; set; }
	}
}
