/*
 * Response model for a planning returned by the modify operation, built from the use-case
 * Planificacion by the static AModeloDeRespuesta. The factory copies the scalar fields and turns
 * the date-only Inicio and Fin into DateTime values. It maps the state through a switch that
 * throws on unknown values. It converts each filter, and each value inside it, through the nested
 * Filtro and Valor factories. The whole tree is rebuilt into new arrays that keep the order of the
 * source.
 */
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

using Dalrazo.Jsons.Conversores;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Planificaciones;

namespace Dalrazo.Planner.Api.Controladores.Planificaciones
{
	[DataContract (Name = "PlanificacionesModificaOkPlanificacion")]
	public class PlanificacionesModificaOkPlanificacion
	{
		/// <summary>
		/// The state is written to JSON as its EnumMember strings through
		/// JsonStringEnumMemberConverter. The four members match the use-case enum one to one, and
		/// the switch in the extensions below must gain a case whenever a member is added on either
		/// side, or that value will throw.
		/// </summary>
		[DataContract(Name = "PlanificacionesModificaOkPlanificacionPlanificacionesModificaOkPlanificacionEstado")]
		[JsonConverter (typeof (JsonStringEnumMemberConverter))]
		public enum PlanificacionesModificaOkPlanificacionEstado
		{
			[EnumMember(Value = "Cargando")] Cargando,
			[EnumMember(Value = "SinAplicar")] SinAplicar,
			[EnumMember(Value = "Aplicando")] Aplicando,
			[EnumMember(Value = "Aplicada")] Aplicada
		}

		/// <summary>
		/// Assigns each argument as given. Nothing here checks a value against the Required or
		/// MaxLength attributes below.
		/// </summary>
		public PlanificacionesModificaOkPlanificacion
		(
			string									p_cod,
			string									p_empresa_cod,
			string									p_configuracion_cod,
			string									p_configuracion_nom,
			string									p_nombre,
			int										p_cantidad_tareas,
			DateTime								p_inicio,
			DateTime								p_fin,
			DateTime?								p_cargada,
			DateTime?								p_aplicada,
			string?									p_escenario_cod,
			PlanificacionesModificaOkPlanificacionEstado	p_estado,
			Filtro[]								p_filtros)
		{
			this.Cod = p_cod;
			this.Empresa_cod = p_empresa_cod;
			this.Configuracion_cod = p_configuracion_cod;
			this.Configuracion_nom = p_configuracion_nom;
			this.Nombre = p_nombre;
			this.Cantidad_tareas = p_cantidad_tareas;
			this.Inicio = p_inicio;
			this.Fin = p_fin;
			this.Cargada = p_cargada;
			this.Aplicada = p_aplicada;
			this.Escenario_cod = p_escenario_cod;
			this.Estado = p_estado;
			this.Filtros = p_filtros;
		}

		[Required]
		public string														Cod { get; init; }
		[Required]
		public string														Empresa_cod { get; init; }
		[Required]
		public string														Configuracion_cod { get; init; }
		[Required]
		public string														Configuracion_nom { get; init; }
		/// <summary>
		/// MaxLength declares a 40-character limit on the name. The factory still copies a longer
		/// name from the use case unchanged.
		/// </summary>
		[Required]
		[MaxLength (40)]
		public string														Nombre { get; init; }
		[Required]
		public int															Cantidad_tareas { get; init; }
		/// <summary>
		/// Inicio and Fin are serialized through ConversorDate. Cargada and Aplicada are plain
		/// nullable DateTime values and use the serializer's default handling.
		/// </summary>
		[Required]
		[JsonConverter (typeof (ConversorDate))]
		public DateTime														Inicio { get; init; }
		[Required]
		[JsonConverter (typeof (ConversorDate))]
		public DateTime														Fin { get; init; }
		/// <summary>
		/// Cargada, Aplicada and Escenario_cod are the only nullable fields of the planning. They
		/// stay null in the response whenever the use case supplies null.
		/// </summary>
		public DateTime?													Cargada { get; init; }
		public DateTime?													Aplicada { get; init; }
		public string?														Escenario_cod { get; init; }
		[Required]
		public PlanificacionesModificaOkPlanificacionEstado					Estado { get; init; }
		[Required]
		public Filtro[]														Filtros { get; init; }

		/// <summary>
		/// One filter attached to the planning: its code and its list of values, where each Valor
		/// holds an array of loosely typed fields.
		/// </summary>
		[DataContract (Name = "PlanificacionesModificaOkPlanificacionFiltro")]
		public class Filtro
		{
			public Filtro
			(
				string		p_filtro_cod,
				Valor[]		p_valores)
			{
				this.Filtro_cod = p_filtro_cod;
				this.Valores = p_valores;
			}

			[Required]
			public string										Filtro_cod { get; init; }
			[Required]
			public Valor[]										Valores { get; init; }

			/// <summary>
			/// Convierte un objeto del CU 'PlanificacionesModifica.Planificacion.Filtro' al objeto del modelo de respuesta 'PlanificacionesModificaOkPlanificacionFiltro'.
			/// </summary>
			public static PlanificacionesModificaOkPlanificacion.Filtro AModeloDeRespuesta (IPlanificacionesModifica.Planificacion.Filtro p_valor)
			{
				// The source values are converted in order, so Valores keeps the use-case
				// ordering. An empty source list gives an empty array.
				return new PlanificacionesModificaOkPlanificacion.Filtro
					(
						p_filtro_cod: p_valor.Filtro_cod,
						p_valores: p_valor.Valores.Select (p_valor_Valores_sub => PlanificacionesModificaOkPlanificacion.Filtro.Valor.AModeloDeRespuesta (p_valor_Valores_sub)).ToArray ()
					);
			}

			/// <summary>
			/// A filter value stored as an array of objects. The serializer writes each element
			/// according to its runtime type.
			/// </summary>
			[DataContract(Name = "PlanificacionesModificaOkPlanificacionFiltroValor")]
			public class Valor
			{
				public Valor
				(
					object[]			p_campos)
				{
					this.Campos = p_campos;
				}

				[Required]
				public object[]										Campos { get; init; }

				/// <summary>
				/// Convierte un objeto del CU 'PlanificacionesModifica.Planificacion.Filtro.Valor' al objeto del modelo de respuesta 'PlanificacionesModificaOkPlanificacionFiltroValor'.
				/// </summary>
				public static PlanificacionesModificaOkPlanificacion.Filtro.Valor AModeloDeRespuesta (IPlanificacionesModifica.Planificacion.Filtro.Valor p_valor)
				{
					// The identity Select builds a new array but keeps the same element
					// references. Any mutable elements are therefore shared with the use-case
					// object.
					return new PlanificacionesModificaOkPlanificacion.Filtro.Valor
						(
							p_campos: p_valor.Campos.Select (p_valor_Campos_sub => p_valor_Campos_sub).ToArray ()
						);
				}
			}
		}

		#region IGeneradorDeModelosDeRespuesta<> --> PlanificacionesModificaOkPlanificacion
		/// <summary>
		/// Convierte un objeto del CU 'PlanificacionesModifica.Planificacion' al objeto del modelo de respuesta 'PlanificacionesModificaOkPlanificacion'.
		/// </summary>
		public static PlanificacionesModificaOkPlanificacion AModeloDeRespuesta (IPlanificacionesModifica.Planificacion p_valor)
		{
			// In the use case, Inicio and Fin are date-only values. ToDateTime(TimeOnly.MinValue)
			// places each one at 00:00 of its day, with DateTimeKind Unspecified. So a planning
			// that starts and ends on the same day gets equal Inicio and Fin values.
			return new PlanificacionesModificaOkPlanificacion
				(
					p_cod: p_valor.Cod,
					p_empresa_cod: p_valor.Empresa_cod,
					p_configuracion_cod: p_valor.Configuracion_cod,
					p_configuracion_nom: p_valor.Configuracion_nom,
					p_nombre: p_valor.Nombre,
					p_cantidad_tareas: p_valor.Cantidad_tareas,
					p_inicio: p_valor.Inicio.ToDateTime (TimeOnly.MinValue),
					p_fin: p_valor.Fin.ToDateTime (TimeOnly.MinValue),
					p_cargada: p_valor.Cargada,
					p_aplicada: p_valor.Aplicada,
					p_escenario_cod: p_valor.Escenario_cod,
					p_estado: PlanificacionesModificaOkPlanificacionEstadoExtensiones.AModeloDeRespuesta (p_valor.Estado),
					p_filtros: p_valor.Filtros.Select (p_valor_Filtros_sub => PlanificacionesModificaOkPlanificacion.Filtro.AModeloDeRespuesta (p_valor_Filtros_sub)).ToArray ()
				);
		}

		/// <summary>
		/// Maps the use-case state to the response state, member by member. Any value not listed,
		/// such as an integer cast to the enum, throws ParametrosIncorrectosException instead of
		/// falling back to a default.
		/// </summary>
		public static class PlanificacionesModificaOkPlanificacionEstadoExtensiones
		{
			/// <summary>
			/// Convierte un objeto del CU 'PlanificacionesModifica.Planificacion.PlanificacionEstado' al objeto del modelo de respuesta 'PlanificacionesModificaOkPlanificacionEstado'.
			/// </summary>
			public static PlanificacionesModificaOkPlanificacionEstado AModeloDeRespuesta (IPlanificacionesModifica.Planificacion.PlanificacionEstado p_valor)
			{
				switch (p_valor)
				{
					case IPlanificacionesModifica.Planificacion.PlanificacionEstado.Cargando:
						return PlanificacionesModificaOkPlanificacionEstado.Cargando;
					case IPlanificacionesModifica.Planificacion.PlanificacionEstado.SinAplicar:
						return PlanificacionesModificaOkPlanificacionEstado.SinAplicar;
					case IPlanificacionesModifica.Planificacion.PlanificacionEstado.Aplicando:
						return PlanificacionesModificaOkPlanificacionEstado.Aplicando;
					case IPlanificacionesModifica.Planificacion.PlanificacionEstado.Aplicada:
						return PlanificacionesModificaOkPlanificacionEstado.Aplicada;
					default:
						throw new Dalrazo.CasosDeUso.Excepciones.ParametrosIncorrectosException ();
				}
			}
			/// <summary>
			/// Convierte un objeto del CU 'PlanificacionesModifica.Planificacion.PlanificacionEstado' al objeto del modelo de respuesta 'PlanificacionesModificaOkPlanificacionEstado'.
			/// </summary>
			public static PlanificacionesModificaOkPlanificacionEstado? AModeloDeRespuesta (IPlanificacionesModifica.Planificacion.PlanificacionEstado? p_valor)
			{
				// The nullable overload returns null for a missing state. Otherwise it follows the
				// same four cases, and the same throw, as the non-nullable overload.
				if (!p_valor.HasValue)
				{
					return null;
				}
				switch (p_valor.Value)
				{
					case IPlanificacionesModifica.Planificacion.PlanificacionEstado.Cargando:
						return PlanificacionesModificaOkPlanificacionEstado.Cargando;
					case IPlanificacionesModifica.Planificacion.PlanificacionEstado.SinAplicar:
						return PlanificacionesModificaOkPlanificacionEstado.SinAplicar;
					case IPlanificacionesModifica.Planificacion.PlanificacionEstado.Aplicando:
						return PlanificacionesModificaOkPlanificacionEstado.Aplicando;
					case IPlanificacionesModifica.Planificacion.PlanificacionEstado.Aplicada:
						return PlanificacionesModificaOkPlanificacionEstado.Aplicada;
					default:
						throw new Dalrazo.CasosDeUso.Excepciones.ParametrosIncorrectosException ();
				}
			}
		}
		#endregion
	}
}
