/*
 * Produces the response object for a subtask returned by the IActividadesSubtareasModifica use
 * case. The closing AModeloDeRespuesta copies the task and subtask codes, name, time and
 * adjustable flag unchanged, and hands Tipo to the nested extension class, which pairs each source
 * enum member with the response member of the same name. All properties are init-only.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.Text.Json.Serialization;
using Dalrazo.CasosDeUso.Excepciones;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades;

namespace Dalrazo.Planner.Api.Controladores.Actividades;

[DataContract(Name = "ActividadesSubtareasModificaOkSubtarea")]
public class ActividadesSubtareasModificaOkSubtarea
{
	/// <summary>
	/// These Required marks are attributes only; nothing in the constructor rejects a null string.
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
	public ActividadesSubtareasModificaOkSubtareaTipo Tipo { get; init; }

	public ActividadesSubtareasModificaOkSubtarea(string p_tarea_cod, string p_subtarea_cod, string p_subtarea_nom, decimal p_tiempo, bool p_ajustable, ActividadesSubtareasModificaOkSubtareaTipo p_tipo)
	{
		Tarea_cod = p_tarea_cod;
		Subtarea_cod = p_subtarea_cod;
		Subtarea_nom = p_subtarea_nom;
		Tiempo = p_tiempo;
		Ajustable = p_ajustable;
		Tipo = p_tipo;
	}

	/// <summary>
	/// The EnumMember values are identical to the member names, so Tipo reads as Unica, Inicial or
	/// Diaria under either naming.
	/// </summary>
	[JsonConverter(typeof(JsonStringEnumMemberConverter))]
	[DataContract(Name = "ActividadesSubtareasModificaOkSubtareaActividadesSubtareasModificaOkSubtareaTipo")]
	public enum ActividadesSubtareasModificaOkSubtareaTipo
	{
		[EnumMember(Value = "Unica")]
		Unica,

		[EnumMember(Value = "Inicial")]
		Inicial,

		[EnumMember(Value = "Diaria")]
		Diaria
	}

	public static class ActividadesSubtareasModificaOkSubtareaTipoExtensiones
	{
		public static ActividadesSubtareasModificaOkSubtareaTipo AModeloDeRespuesta(IActividadesSubtareasModifica.Subtarea.SubtareaTipo p_valor)
		{
			// Cases match by name, so the numeric order of the two enums does not matter; a value
			// none of the three cases covers reaches default and throws
			// ParametrosIncorrectosException.
			switch (p_valor)
			{
				case IActividadesSubtareasModifica.Subtarea.SubtareaTipo.Unica:
					return ActividadesSubtareasModificaOkSubtareaTipo.Unica;

				case IActividadesSubtareasModifica.Subtarea.SubtareaTipo.Inicial:
					return ActividadesSubtareasModificaOkSubtareaTipo.Inicial;

				case IActividadesSubtareasModifica.Subtarea.SubtareaTipo.Diaria:
					return ActividadesSubtareasModificaOkSubtareaTipo.Diaria;

				default:
					throw new ParametrosIncorrectosException();
			}
		}

		public static ActividadesSubtareasModificaOkSubtareaTipo? AModeloDeRespuesta(IActividadesSubtareasModifica.Subtarea.SubtareaTipo? p_valor)
		{
			// Null in gives null out; every non-null value is mapped like the overload above.
			if (p_valor is null)
			{
				return null;
			}

			switch (p_valor.Value)
			{
				case IActividadesSubtareasModifica.Subtarea.SubtareaTipo.Unica:
					return ActividadesSubtareasModificaOkSubtareaTipo.Unica;

				case IActividadesSubtareasModifica.Subtarea.SubtareaTipo.Inicial:
					return ActividadesSubtareasModificaOkSubtareaTipo.Inicial;

				case IActividadesSubtareasModifica.Subtarea.SubtareaTipo.Diaria:
					return ActividadesSubtareasModificaOkSubtareaTipo.Diaria;

				default:
					throw new ParametrosIncorrectosException();
			}
		}
	}

	/// <summary>
	/// Because p_tipo is non-nullable, this call compiles only with a non-nullable source Tipo, so
	/// the throwing overload runs and a bad Tipo stops the conversion.
	/// </summary>
	public static ActividadesSubtareasModificaOkSubtarea AModeloDeRespuesta(IActividadesSubtareasModifica.Subtarea p_valor) =>
		new(p_tarea_cod: p_valor.Tarea_cod, p_subtarea_cod: p_valor.Subtarea_cod, p_subtarea_nom: p_valor.Subtarea_nom, p_tiempo: p_valor.Tiempo, p_ajustable: p_valor.Ajustable, p_tipo: ActividadesSubtareasModificaOkSubtareaTipoExtensiones.AModeloDeRespuesta(p_valor.Tipo));
}
