/*
 * Handles an authorized POST that carries a configuration code in the route and a JSON body,
 * passes both to the IConfiguracionesAsigna use case and answers 200 with a response model built
 * from the returned configuration. The conversion goes through the AModeloDeRespuesta extension in
 * Extensiones, which forwards to the static AModeloDeRespuesta here; that copies each field and
 * translates the use-case week enum into the response enum. In this file the forbidden model
 * appears only in ProducesResponseType, where it describes the 403 body.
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
	/// The asignacoes segment in the route prefix keeps this POST {cod} apart from the Modifica
	/// one: POST planner/api/configuraciones/asignacoes/A1 reaches this action, while POST
	/// planner/api/configuraciones/A1 goes to Modifica.
	/// </summary>
	[ApiController]
	[Authorize]
	[Route("planner/api/configuraciones/asignacoes")]
	[Consumes(MediaTypeNames.Application.Json)]
	[Produces(MediaTypeNames.Application.Json)]
	public class ConfiguracionesAsignaControlador : Controlador<IConfiguracionesAsigna>
	{
		[ProducesResponseType(typeof(ConfiguracionesAsignaOkConfiguracion), StatusCodes.Status200OK, MediaTypeNames.Application.Json)]
		[ProducesResponseType(typeof(ConfiguracionesAsignaProhibidoRespuesta), StatusCodes.Status403Forbidden, MediaTypeNames.Application.Json)]
		[HttpPost("{cod}")]
		public async Task<ActionResult<ConfiguracionesAsignaOkConfiguracion>> Asigna([Required] string cod, [FromBody] ConfiguracionesAsignaConfiguracion p_peticion)
		{
			var resultado = await _casosDeUso.EjecutaAsync(cod, p_peticion);
			// AModeloDeRespuesta is passed as a method group bound to resultado, so the mapping
			// runs only if and when DevuelveOkAsync invokes that delegate, not on this line.
			return await DevuelveOkAsync(resultado.AModeloDeRespuesta);
		}
	}

	[DataContract(Name = $"{nameof(ConfiguracionesAsignaOkConfiguracion)}")]
	public class ConfiguracionesAsignaOkConfiguracion
	{
		[DataContract(Name = $"{nameof(ConfiguracionesAsignaOkConfiguracion)}{nameof(ConfiguracionesAsignaOkConfiguracionSemana)}")]
		[JsonConverter(typeof(JsonStringEnumMemberConverter))]
		public enum ConfiguracionesAsignaOkConfiguracionSemana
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
		public ConfiguracionesAsignaOkConfiguracionSemana Semana { get; init; }

		public ConfiguracionesAsignaOkConfiguracion(string p_cod, string p_nombre, string p_modo_cod, string[] p_reglas_cod, bool p_particion, ConfiguracionesAsignaOkConfiguracionSemana p_semana)
		{
			Cod = p_cod;
			Nombre = p_nombre;
			Modo_cod = p_modo_cod;
			Reglas_cod = p_reglas_cod;
			Particion = p_particion;
			Semana = p_semana;
		}

		/// <summary>
		/// Copies the result field by field; the identity Select with ToArray gives Reglas_cod its
		/// own array, so element changes in the response do not reach the use-case result, and a
		/// null Reglas_cod would throw ArgumentNullException here.
		/// </summary>
		public static ConfiguracionesAsignaOkConfiguracion AModeloDeRespuesta(IConfiguracionesAsigna.Configuracion p_valor)
		{
			return new
			(
				p_cod: p_valor.Cod,
				p_nombre: p_valor.Nombre,
				p_modo_cod: p_valor.Modo_cod,
				p_reglas_cod: p_valor.Reglas_cod.Select(p_valor_Reglas_cod_sub => p_valor_Reglas_cod_sub).ToArray(),
				p_particion: p_valor.Particion,
				p_semana: ConfiguracionesAsignaOkConfiguracionSemanaExtensiones.AModeloDeRespuesta(p_valor.Semana)
			);
		}

		public static class ConfiguracionesAsignaOkConfiguracionSemanaExtensiones
		{
			/// <summary>
			/// Maps Lunes and Domingo one to one; any value other than those two named members
			/// falls to the discard arm and throws ParametrosIncorrectosException instead of
			/// yielding a default. This non-nullable overload is the one whose return type fits
			/// p_semana.
			/// </summary>
			public static ConfiguracionesAsignaOkConfiguracionSemana AModeloDeRespuesta(IConfiguracionesAsigna.Configuracion.ConfiguracionSemana p_valor)
			{
				return p_valor switch
				{
					IConfiguracionesAsigna.Configuracion.ConfiguracionSemana.Lunes => ConfiguracionesAsignaOkConfiguracionSemana.Lunes,
					IConfiguracionesAsigna.Configuracion.ConfiguracionSemana.Domingo => ConfiguracionesAsignaOkConfiguracionSemana.Domingo,
					_ => throw new Dalrazo.CasosDeUso.Excepciones.ParametrosIncorrectosException()
				};
			}

			public static ConfiguracionesAsignaOkConfiguracionSemana? AModeloDeRespuesta(IConfiguracionesAsigna.Configuracion.ConfiguracionSemana? p_valor)
			{
				if (p_valor == null) { return null; }
				return p_valor switch
				{
					IConfiguracionesAsigna.Configuracion.ConfiguracionSemana.Lunes => ConfiguracionesAsignaOkConfiguracionSemana.Lunes,
					IConfiguracionesAsigna.Configuracion.ConfiguracionSemana.Domingo => ConfiguracionesAsignaOkConfiguracionSemana.Domingo,
					_ => throw new Dalrazo.CasosDeUso.Excepciones.ParametrosIncorrectosException()
				};
			}
		}
	}

	[DataContract(Name = $"{nameof(ConfiguracionesAsignaProhibidoRespuesta)}")]
	public class ConfiguracionesAsignaProhibidoRespuesta
	{
		public string Type { get; init; }
		public string Title { get; init; }
		public string Status { get; init; }
		public string Detail { get; init; }
		public string Instance { get; init; }

		public ConfiguracionesAsignaProhibidoRespuesta(string p_type, string p_title, string p_status, string p_detail, string p_instance)
		{
			Type = p_type;
			Title = p_title;
			Status = p_status;
			Detail = p_detail;
			Instance = p_instance;
		}
	}
}
