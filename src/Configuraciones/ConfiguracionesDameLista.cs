/*
 * Handles an authorized GET of the collection root, fetching the configurations the
 * IConfiguracionesDameLista use case returns and answering 200 with one response model per item.
 * Each item goes through the Extensiones overload for list items, which forwards to the static
 * AModeloDeRespuesta here; that copies the fields and maps the week enum, throwing on unknown
 * members.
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
	[ApiController]
	[Authorize]
	[Route("planner/api/configuraciones")]
	[Consumes(MediaTypeNames.Application.Json)]
	[Produces(MediaTypeNames.Application.Json)]
	public class ConfiguracionesDameListaControlador : Controlador<IConfiguracionesDameLista>
	{
		/// <summary>
		/// The documented 200 type is a sequence of items, matching what the action returns.
		/// </summary>
		[ProducesResponseType(typeof(IEnumerable<ConfiguracionesDameListaOkConfiguracion>), StatusCodes.Status200OK, MediaTypeNames.Application.Json)]
		[HttpGet("")]
		public async Task<ActionResult<IEnumerable<ConfiguracionesDameListaOkConfiguracion>>> DameLista()
		{
			// The use case is called without arguments, so this action applies no filter or paging
			// of its own.
			var resultado = await _casosDeUso.EjecutaAsync();
			// Select takes the overloaded Extensiones.AModeloDeRespuesta as a method group, and
			// the element type picks the IConfiguracionesDameLista.Configuracion overload. Because
			// Select is deferred, the projection runs per item only when the sequence is
			// enumerated, so a ParametrosIncorrectosException from a bad week surfaces then, not
			// here.
			return await DevuelveOkAsync(() => resultado.Select(Extensiones.AModeloDeRespuesta));
		}
	}

	[DataContract(Name = $"{nameof(ConfiguracionesDameListaOkConfiguracion)}")]
	public class ConfiguracionesDameListaOkConfiguracion
	{
		[DataContract(Name = $"{nameof(ConfiguracionesDameListaOkConfiguracion)}{nameof(ConfiguracionesDameListaOkConfiguracionSemana)}")]
		[JsonConverter(typeof(JsonStringEnumMemberConverter))]
		public enum ConfiguracionesDameListaOkConfiguracionSemana
		{
			/// <summary>
			/// The EnumMember values are the strings JsonStringEnumMemberConverter writes, so
			/// renaming a member leaves the JSON value unchanged unless Value is edited too.
			/// </summary>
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
		public ConfiguracionesDameListaOkConfiguracionSemana Semana { get; init; }

		public ConfiguracionesDameListaOkConfiguracion(string p_cod, string p_nombre, string p_modo_cod, string[] p_reglas_cod, bool p_particion, ConfiguracionesDameListaOkConfiguracionSemana p_semana)
		{
			Cod = p_cod;
			Nombre = p_nombre;
			Modo_cod = p_modo_cod;
			Reglas_cod = p_reglas_cod;
			Particion = p_particion;
			Semana = p_semana;
		}

		/// <summary>
		/// Called once per list item. Reglas_cod is copied into its own array, and a null
		/// Reglas_cod on any item would throw ArgumentNullException and stop the whole list.
		/// </summary>
		public static ConfiguracionesDameListaOkConfiguracion AModeloDeRespuesta(IConfiguracionesDameLista.Configuracion p_valor)
		{
			return new
			(
				p_cod: p_valor.Cod,
				p_nombre: p_valor.Nombre,
				p_modo_cod: p_valor.Modo_cod,
				p_reglas_cod: p_valor.Reglas_cod.Select(p_valor_Reglas_cod_sub => p_valor_Reglas_cod_sub).ToArray(),
				p_particion: p_valor.Particion,
				p_semana: ConfiguracionesDameListaOkConfiguracionSemanaExtensiones.AModeloDeRespuesta(p_valor.Semana)
			);
		}

		public static class ConfiguracionesDameListaOkConfiguracionSemanaExtensiones
		{
			public static ConfiguracionesDameListaOkConfiguracionSemana AModeloDeRespuesta(IConfiguracionesDameLista.Configuracion.ConfiguracionSemana p_valor)
			{
				return p_valor switch
				{
					IConfiguracionesDameLista.Configuracion.ConfiguracionSemana.Lunes => ConfiguracionesDameListaOkConfiguracionSemana.Lunes,
					IConfiguracionesDameLista.Configuracion.ConfiguracionSemana.Domingo => ConfiguracionesDameListaOkConfiguracionSemana.Domingo,
					_ => throw new Dalrazo.CasosDeUso.Excepciones.ParametrosIncorrectosException()
				};
			}

			public static ConfiguracionesDameListaOkConfiguracionSemana? AModeloDeRespuesta(IConfiguracionesDameLista.Configuracion.ConfiguracionSemana? p_valor)
			{
				// Null maps to null before the switch; for non-null values, the arms match those
				// of the non-nullable overload.
				if (p_valor == null) { return null; }
				return p_valor switch
				{
					IConfiguracionesDameLista.Configuracion.ConfiguracionSemana.Lunes => ConfiguracionesDameListaOkConfiguracionSemana.Lunes,
					IConfiguracionesDameLista.Configuracion.ConfiguracionSemana.Domingo => ConfiguracionesDameListaOkConfiguracionSemana.Domingo,
					_ => throw new Dalrazo.CasosDeUso.Excepciones.ParametrosIncorrectosException()
				};
			}
		}
	}
}
