/*
 * Holds the response body for a modified filter and converts the use-case model
 * IFiltrosModifica.Filtro into it. The static AModeloDeRespuesta copies the scalar values across,
 * maps Tipo_valores through FiltrosModificaOkFiltroTipo_valoresExtensions, and converts each
 * nested Campo with Campo.AModeloDeRespuesta, which in turn maps its CampoTipo through
 * CampoTipoExtensiones. The enums are annotated so they serialize as strings instead of numbers.
 * Any enum value not listed in a switch throws ParametrosIncorrectosException, so a new member in
 * the use-case enums must be added here too, or the conversion fails at runtime.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text.Json.Serialization;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Filtros;

namespace Dalrazo.Planner.Api.Controladores.Filtros
{
	// DataContract para que aspnet-codegenerator reconozca la clase
	[System.Runtime.Serialization.DataContract(Name = "FiltrosModificaOkFiltro")]
	public class FiltrosModificaOkFiltro
	{
		// Atributos y propiedades

		[Required]
		public string Cod { get; init; }

		[Required]
		public string Nombre { get; init; }

		[Required]
		public string Configuracion_cod { get; init; }

		[Required]
		public int Seccion { get; init; }

		[MaxLength(100)]
		public string Etiqueta_seccion { get; init; }

		[MaxLength(100)]
		public string Etiqueta { get; init; }

		/// <summary>
		/// This property has no [Required] attribute, although the conversion below always fills it
		/// from a non-nullable source value.
		/// </summary>
		public FiltrosModificaOkFiltroTipo_valores Tipo_valores { get; init; }

		[Required]
		public int Cantidad_min { get; init; }

		/// <summary>
		/// Cantidad_max is the only nullable count here; a null from the source is carried through
		/// unchanged, while Cantidad_min always has a value.
		/// </summary>
		public int? Cantidad_max { get; init; }

		[Required]
		public bool Repetible { get; init; }

		[Required]
		public Campo[] Campos { get; init; }

		// Constructores

		public FiltrosModificaOkFiltro( string p_cod, string p_nombre, string p_configuracion_cod, int p_seccion, string p_etiqueta_seccion, string p_etiqueta, FiltrosModificaOkFiltroTipo_valores p_tipo_valores, int p_cantidad_min, int? p_cantidad_max, bool p_repetible, Campo[] p_campos ) {
			this.Cod = p_cod;
			this.Nombre = p_nombre;
			this.Configuracion_cod = p_configuracion_cod;
			this.Seccion = p_seccion;
			this.Etiqueta_seccion = p_etiqueta_seccion;
			this.Etiqueta = p_etiqueta;
			this.Tipo_valores = p_tipo_valores;
			this.Cantidad_min = p_cantidad_min;
			this.Cantidad_max = p_cantidad_max;
			this.Repetible = p_repetible;
			this.Campos = p_campos;
		}

		// Métodos de clase
		public static FiltrosModificaOkFiltro AModeloDeRespuesta( IFiltrosModifica.Filtro p_valor ) {
			// Campos.Select throws ArgumentNullException if the source Campos is null. The
			// lambda's p_valor is each source Campo, not the outer filter whose name it shadows.
			// ToArray gives the response its own array, built in the source order.
			return new FiltrosModificaOkFiltro( p_valor.Cod, p_valor.Nombre, p_valor.Configuracion_cod, p_valor.Seccion, p_valor.Etiqueta_seccion, p_valor.Etiqueta, FiltrosModificaOkFiltroTipo_valoresExtensiones.AModeloDeRespuesta( p_valor.Tipo_valores ), p_valor.Cantidad_min, p_valor.Cantidad_max, p_valor.Repetible, p_valor.Campos.Select(p_valor => Campo.AModeloDeRespuesta( p_valor )).ToArray() );
		}

		/// <summary>
		/// The JsonConverter attribute picks the converter for this enum, and the EnumMember values
		/// give the spelled strings, for example ListadoConfiguracion is paired with
		/// "listadoConfiguracion".
		/// </summary>
		[JsonConverter(typeof(JsonStringEnumMemberConverter))]
		[System.Runtime.Serialization.DataContract(Name = "FiltrosModificaOkFiltroFiltrosModificaOkFiltroTipo_valores")]
		public enum FiltrosModificaOkFiltroTipo_valores
		{
			[System.Runtime.Serialization.EnumMember( Value = "libres") ]
			Libres,
			[System.Runtime.Serialization.EnumMember( Value = "listadoConfiguracion") ]
			ListadoConfiguracion,
			[System.Runtime.Serialization.EnumMember( Value = "listadoEmpresa") ]
			ListadoEmpresa,
		}

		public static class FiltrosModificaOkFiltroTipo_valoresExtensiones {
			/// <summary>
			/// The mapping goes by member name, not by numeric value, so the two enums need not
			/// share ordinals. A value outside the three cases, such as an integer cast to the
			/// enum, reaches the default branch and throws.
			/// </summary>
			public static FiltrosModificaOkFiltroTipo_valores AModeloDeRespuesta( IFiltrosModifica.Filtro.FiltroTipo_valores p_valor ) {
				switch ( p_valor ) {
					case IFiltrosModifica.Filtro.FiltroTipo_valores.Libres:
						return FiltrosModificaOkFiltroTipo_valores.Libres;
					case IFiltrosModifica.Filtro.FiltroTipo_valores.ListadoConfiguracion:
						return FiltrosModificaOkFiltroTipo_valores.ListadoConfiguracion;
					case IFiltrosModifica.Filtro.FiltroTipo_valores.ListadoEmpresa:
						return FiltrosModificaOkFiltroTipo_valores.ListadoEmpresa;
					default:
						throw new Dalrazo.CasosDeUso.Excepciones.ParametrosIncorrectosException();
				}
			}

			/// <summary>
			/// For a missing value this overload returns null instead of throwing. Otherwise it
			/// gives the same result as the non-nullable overload, because the switch compares the
			/// nullable value against each constant.
			/// </summary>
			public static FiltrosModificaOkFiltroTipo_valores? AModeloDeRespuesta( IFiltrosModifica.Filtro.FiltroTipo_valores? p_valor ) {
				if ( !p_valor.HasValue ) {
					return null;
				}
				switch ( p_valor ) {
					case IFiltrosModifica.Filtro.FiltroTipo_valores.Libres:
						return FiltrosModificaOkFiltroTipo_valores.Libres;
					case IFiltrosModifica.Filtro.FiltroTipo_valores.ListadoConfiguracion:
						return FiltrosModificaOkFiltroTipo_valores.ListadoConfiguracion;
					case IFiltrosModifica.Filtro.FiltroTipo_valores.ListadoEmpresa:
						return FiltrosModificaOkFiltroTipo_valores.ListadoEmpresa;
					default:
						throw new Dalrazo.CasosDeUso.Excepciones.ParametrosIncorrectosException();
				}
			}
		}

		// DataContract para que aspnet-codegenerator reconozca la clase
		[System.Runtime.Serialization.DataContract(Name = "FiltrosModificaOkFiltroCampo")]
		public class Campo
		{
			// Atributos y propiedades
			[Required]
			public string Nombre { get; init; }

			[Required]
			[MaxLength(100)]
			public string Etiqueta { get; init; }

			[Required]
			public bool Nullable { get; init; }

			[Required]
			public CampoTipo Tipo { get; init; }

			public int? Longitud_min { get; init; }

			public int? Longitud_max { get; init; }

			public int? Precision { get; init; }

			/// <summary>
			/// Valor_min and Valor_max are typed as object and are passed through from the source
			/// without conversion, so their serialized form depends on the runtime type they hold.
			/// </summary>
			public object Valor_min { get; init; }

			public object Valor_max { get; init; }

			/// <summary>
			/// MaxLength limits the pattern text to 200 characters when the model is validated. The
			/// constructor does not check it.
			/// </summary>
			[MaxLength(200)]
			public string Patron { get; init; }

			// Constructores

			public Campo( string p_nombre, string p_etiqueta, bool p_nullable, CampoTipo p_tipo, int? p_longitud_min, int? p_longitud_max, int? p_precision, object p_valor_min, object p_valor_max, string p_patron ) {
				this.Nombre = p_nombre;
				this.Etiqueta = p_etiqueta;
				this.Nullable = p_nullable;
				this.Tipo = p_tipo;
				this.Longitud_min = p_longitud_min;
				this.Longitud_max = p_longitud_max;
				this.Precision = p_precision;
				this.Valor_min = p_valor_min;
				this.Valor_max = p_valor_max;
				this.Patron = p_patron;
			}

			// Métodos de clase
			public static Campo AModeloDeRespuesta( IFiltrosModifica.Filtro.Campo p_valor ) {
				// The source Tipo is converted with the non-nullable CampoTipoExtensiones
				// overload, so an unlisted field type throws here and the whole filter conversion
				// fails.
				return new Campo(p_valor.Nombre, p_valor.Etiqueta, p_valor.Nullable, CampoTipoExtensiones.AModeloDeRespuesta( p_valor.Tipo ), p_valor.Longitud_min, p_valor.Longitud_max, p_valor.Precision, p_valor.Valor_min, p_valor.Valor_max, p_valor.Patron);
			}

			/// <summary>
			/// Unlike the filter's value-type enum, these EnumMember strings are identical to the
			/// member names, for example Numerico is written as "Numerico".
			/// </summary>
			[JsonConverter(typeof(JsonStringEnumMemberConverter))]
			[System.Runtime.Serialization.DataContract(Name = "FiltrosModificaOkFiltro.CampoCampoTipo")]
			public enum CampoTipo
			{
				[System.Runtime.Serialization.EnumMember( Value = "Texto") ]
				Texto,
				[System.Runtime.Serialization.EnumMember( Value = "Numerico") ]
				Numerico,
				[System.Runtime.Serialization.EnumMember( Value = "FechaHora") ]
				FechaHora,
				[System.Runtime.Serialization.EnumMember( Value = "Fecha") ]
				Fecha,
				[System.Runtime.Serialization.EnumMember( Value = "Hora") ]
				Hora,
				[System.Runtime.Serialization.EnumMember( Value = "Booleano") ]
				Booleano,
			}

			public static class CampoTipoExtensiones {
				/// <summary>
				/// Each source field type maps to the response member of the same name. The default
				/// branch throws ParametrosIncorrectosException.
				/// </summary>
				public static CampoTipo AModeloDeRespuesta( IFiltrosModifica.Filtro.Campo.CampoTipo p_valor ) {
					switch ( p_valor ) {
						case IFiltrosModifica.Filtro.Campo.CampoTipo.Texto:
							return CampoTipo.Texto;
						case IFiltrosModifica.Filtro.Campo.CampoTipo.Numerico:
							return CampoTipo.Numerico;
						case IFiltrosModifica.Filtro.Campo.CampoTipo.FechaHora:
							return CampoTipo.FechaHora;
						case IFiltrosModifica.Filtro.Campo.CampoTipo.Fecha:
							return CampoTipo.Fecha;
						case IFiltrosModifica.Filtro.Campo.CampoTipo.Hora:
							return CampoTipo.Hora;
						case IFiltrosModifica.Filtro.Campo.CampoTipo.Booleano:
							return CampoTipo.Booleano;
						default:
							throw new Dalrazo.CasosDeUso.Excepciones.ParametrosIncorrectosException();
					}
				}

				/// <summary>
				/// Null input gives null output. Any other value follows the same six-way mapping
				/// as the overload above.
				/// </summary>
				public static CampoTipo? AModeloDeRespuesta( IFiltrosModifica.Filtro.Campo.CampoTipo? p_valor ) {
					if ( !p_valor.HasValue ) {
						return null;
					}
					switch ( p_valor ) {
						case IFiltrosModifica.Filtro.Campo.CampoTipo.Texto:
							return CampoTipo.Texto;
						case IFiltrosModifica.Filtro.Campo.CampoTipo.Numerico:
							return CampoTipo.Numerico;
						case IFiltrosModifica.Filtro.Campo.CampoTipo.FechaHora:
							return CampoTipo.FechaHora;
						case IFiltrosModifica.Filtro.Campo.CampoTipo.Fecha:
							return CampoTipo.Fecha;
						case IFiltrosModifica.Filtro.Campo.CampoTipo.Hora:
							return CampoTipo.Hora;
						case IFiltrosModifica.Filtro.Campo.CampoTipo.Booleano:
							return CampoTipo.Booleano;
						default:
							throw new Dalrazo.CasosDeUso.Excepciones.ParametrosIncorrectosException();
					}
				}
			}
		}
	}
}
