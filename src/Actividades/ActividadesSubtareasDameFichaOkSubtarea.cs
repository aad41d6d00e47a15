/*
 * Converts one subtask from the IActividadesSubtareasDameFicha use-case result into a response
 * object. The static AModeloDeRespuesta at the end copies the five plain fields as they are and
 * sends Tipo through the nested extension class, which maps each source enum member to the
 * response member of the same name. Properties are init-only, so the object is fixed once built.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.Text.Json.Serialization;
using Dalrazo.CasosDeUso.Excepciones;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades;

namespace Dalrazo.Planner.Api.Controladores.Actividades;

[DataContract(Name = "ActividadesSubtareasDameFichaOkSubtarea")]
public class ActividadesSubtareasDameFichaOkSubtarea
{
	/// <summary>
	/// The Required attributes are metadata only; the constructor checks nothing, so a null string
	/// from the source is stored as null.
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
	public ActividadesSubtareasDameFichaOkSubtareaTipo Tipo { get; init; }

	public ActividadesSubtareasDameFichaOkSubtarea(string p_tarea_cod, string p_subtarea_cod, string p_subtarea_nom, decimal p_tiempo, bool p_ajustable, ActividadesSubtareasDameFichaOkSubtareaTipo p_tipo)
	{
		Tarea_cod = p_tarea_cod;
		Subtarea_cod = p_subtarea_cod;
		Subtarea_nom = p_subtarea_nom;
		Tiempo = p_tiempo;
		Ajustable = p_ajustable;
		Tipo = p_tipo;
	}

	/// <summary>
	/// The EnumMember values equal the member names, so Tipo's text form is Unica, Inicial or
	/// Diaria whichever of the two names a serializer reads.
	/// </summary>
	[JsonConverter(typeof(JsonStringEnumMemberConverter))]
	[DataContract(Name = "ActividadesSubtareasDameFichaOkSubtareaActividadesSubtareasDameFichaOkSubtareaTipo")]
	public enum ActividadesSubtareasDameFichaOkSubtareaTipo
	{
		[EnumMember(Value = "Unica")]
		Unica,

		[EnumMember(Value = "Inicial")]
		Inicial,

		[EnumMember(Value = "Diaria")]
		Diaria
	}

	public static class ActividadesSubtareasDameFichaOkSubtareaTipoExtensiones
	{
		public static ActividadesSubtareasDameFichaOkSubtareaTipo AModeloDeRespuesta(IActividadesSubtareasDameFicha.Subtarea.SubtareaTipo p_valor)
		{
			// Mapping goes by member name, not by numeric value, so reordering either enum keeps
			// results right; a value outside the three, such as an integer cast to the enum, falls
			// to default and throws ParametrosIncorrectosException.
			switch (p_valor)
			{
				case IActividadesSubtareasDameFicha.Subtarea.SubtareaTipo.Unica:
					return ActividadesSubtareasDameFichaOkSubtareaTipo.Unica;

				case IActividadesSubtareasDameFicha.Subtarea.SubtareaTipo.Inicial:
					return ActividadesSubtareasDameFichaOkSubtareaTipo.Inicial;

				case IActividadesSubtareasDameFicha.Subtarea.SubtareaTipo.Diaria:
					return ActividadesSubtareasDameFichaOkSubtareaTipo.Diaria;

				default:
					throw new ParametrosIncorrectosException();
			}
		}

		public static ActividadesSubtareasDameFichaOkSubtareaTipo? AModeloDeRespuesta(IActividadesSubtareasDameFicha.Subtarea.SubtareaTipo? p_valor)
		{
			// Null returns null instead of throwing; any other value takes the same three-way
			// mapping as the overload above.
			if (p_valor is null)
			{
				return null;
			}

			switch (p_valor.Value)
			{
				case IActividadesSubtareasDameFicha.Subtarea.SubtareaTipo.Unica:
					return ActividadesSubtareasDameFichaOkSubtareaTipo.Unica;

				case IActividadesSubtareasDameFicha.Subtarea.SubtareaTipo.Inicial:
					return ActividadesSubtareasDameFichaOkSubtareaTipo.Inicial;

				case IActividadesSubtareasDameFicha.Subtarea.SubtareaTipo.Diaria:
					return ActividadesSubtareasDameFichaOkSubtareaTipo.Diaria;

				default:
					throw new ParametrosIncorrectosException();
			}
		}
	}

	/// <summary>
	/// The constructor takes a non-nullable Tipo, so this compiles only if the source Tipo is
	/// non-nullable; the first overload then runs, and an unknown value aborts the whole
	/// conversion.
	/// </summary>
	public static ActividadesSubtareasDameFichaOkSubtarea AModeloDeRespuesta(IActividadesSubtareasDameFicha.Subtarea p_valor) =>
		new(p_tarea_cod: p_valor.Tarea_cod, p_subtarea_cod: p_valor.Subtarea_cod, p_subtarea_nom: p_valor.Subtarea_nom, p_tiempo: p_valor.Tiempo, p_ajustable: p_valor.Ajustable, p_tipo: ActividadesSubtareasDameFichaOkSubtareaTipoExtensiones.AModeloDeRespuesta(p_valor.Tipo));
}
