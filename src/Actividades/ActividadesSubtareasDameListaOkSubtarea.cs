/*
 * Builds the response object for one subtask of the IActividadesSubtareasDameLista use-case
 * result. AModeloDeRespuesta at the bottom copies the code, name, time and adjustable flag
 * directly, and converts Tipo through the nested extension class, which matches source and
 * response enum members by name. Init-only properties keep each instance unchanged after
 * construction.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.Text.Json.Serialization;
using Dalrazo.CasosDeUso.Excepciones;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades;

namespace Dalrazo.Planner.Api.Controladores.Actividades;

[DataContract(Name = "ActividadesSubtareasDameListaOkSubtarea")]
public class ActividadesSubtareasDameListaOkSubtarea
{
	/// <summary>
	/// Required is metadata only; the constructor assigns every argument as given, including null
	/// strings.
	/// </summary>
	[Required]
	public string Tarea_cod { get; init; }

	[Required]
	public string Subtarea_cod { get; init; }

	[Required]
	public string Subtarea_nom { get; init; }

	[Required]
	public decimal Tiempo { get; init; }

	[Required]
	public bool Ajustable { get; init; }

	[Required]
	public ActividadesSubtareasDameListaOkSubtareaTipo Tipo { get; init; }

	public ActividadesSubtareasDameListaOkSubtarea(string p_tarea_cod, string p_subtarea_cod, string p_subtarea_nom, decimal p_tiempo, bool p_ajustable, ActividadesSubtareasDameListaOkSubtareaTipo p_tipo)
	{
		Tarea_cod = p_tarea_cod;
		Subtarea_cod = p_subtarea_cod;
		Subtarea_nom = p_subtarea_nom;
		Tiempo = p_tiempo;
		Ajustable = p_ajustable;
		Tipo = p_tipo;
	}

	/// <summary>
	/// Each EnumMember value repeats its member name, so the serialized text is the same whether a
	/// serializer uses member names or EnumMember values.
	/// </summary>
	[JsonConverter(typeof(JsonStringEnumMemberConverter))]
	[DataContract(Name = "ActividadesSubtareasDameListaOkSubtareaActividadesSubtareasDameListaOkSubtareaTipo")]
	public enum ActividadesSubtareasDameListaOkSubtareaTipo
	{
		[EnumMember(Value = "Unica")]
		Unica,

		[EnumMember(Value = "Inicial")]
		Inicial,

		[EnumMember(Value = "Diaria")]
		Diaria
	}

	public static class ActividadesSubtareasDameListaOkSubtareaTipoExtensiones
	{
		public static ActividadesSubtareasDameListaOkSubtareaTipo AModeloDeRespuesta(IActividadesSubtareasDameLista.Subtarea.SubtareaTipo p_valor)
		{
			// Each case returns the response member of the same name, so the two enums need not
			// share numeric values; any other value, for example an out-of-range integer cast,
			// throws ParametrosIncorrectosException.
			switch (p_valor)
			{
				case IActividadesSubtareasDameLista.Subtarea.SubtareaTipo.Unica:
					return ActividadesSubtareasDameListaOkSubtareaTipo.Unica;

				case IActividadesSubtareasDameLista.Subtarea.SubtareaTipo.Inicial:
					return ActividadesSubtareasDameListaOkSubtareaTipo.Inicial;

				case IActividadesSubtareasDameLista.Subtarea.SubtareaTipo.Diaria:
					return ActividadesSubtareasDameListaOkSubtareaTipo.Diaria;

				default:
					throw new ParametrosIncorrectosException();
			}
		}

		public static ActividadesSubtareasDameListaOkSubtareaTipo? AModeloDeRespuesta(IActividadesSubtareasDameLista.Subtarea.SubtareaTipo? p_valor)
		{
			// A missing type yields null rather than an exception; otherwise the mapping matches
			// the non-nullable overload.
			if (p_valor is null)
			{
				return null;
			}

			switch (p_valor.Value)
			{
				case IActividadesSubtareasDameLista.Subtarea.SubtareaTipo.Unica:
					return ActividadesSubtareasDameListaOkSubtareaTipo.Unica;

				case IActividadesSubtareasDameLista.Subtarea.SubtareaTipo.Inicial:
					return ActividadesSubtareasDameListaOkSubtareaTipo.Inicial;

				case IActividadesSubtareasDameLista.Subtarea.SubtareaTipo.Diaria:
					return ActividadesSubtareasDameListaOkSubtareaTipo.Diaria;

				default:
					throw new ParametrosIncorrectosException();
			}
		}
	}

	/// <summary>
	/// Passing the result straight to the non-nullable p_tipo parameter compiles only if
	/// Subtarea.Tipo is non-nullable, so the first overload is used and an unmapped Tipo throws
	/// before any object is built.
	/// </summary>
	public static ActividadesSubtareasDameListaOkSubtarea AModeloDeRespuesta(IActividadesSubtareasDameLista.Subtarea p_valor) =>
		new(p_tarea_cod: p_valor.Tarea_cod, p_subtarea_cod: p_valor.Subtarea_cod, p_subtarea_nom: p_valor.Subtarea_nom, p_tiempo: p_valor.Tiempo, p_ajustable: p_valor.Ajustable, p_tipo: ActividadesSubtareasDameListaOkSubtareaTipoExtensiones.AModeloDeRespuesta(p_valor.Tipo));
}
