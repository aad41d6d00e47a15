/*
 * Builds one Subtarea response entry from the use case's IActividadesSubtareasAsigna.Subtarea
 * record. AModeloDeRespuesta copies five plain values and converts Tipo through the nested
 * extensions class, which maps each member of the use case enum to the response enum member with
 * the same name. The response enum uses EnumMember values and the string enum member converter, so
 * it is written to JSON as "Unica", "Inicial" or "Diaria" instead of a number.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.Text.Json.Serialization;

using Macross.Json.Extensions;

using Microsoft.AspNetCore.Mvc;

using Dalrazo.CasosDeUso;
using Dalrazo.CasosDeUso.Excepciones;
using Dalrazo.Inyecciones;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades;

namespace Dalrazo.Planner.Api.Controladores.Actividades;

[DataContract(Name = "ActividadesSubtareasAsignaOkSubtarea")]
public class ActividadesSubtareasAsignaOkSubtarea
{
	[Required]
	public string Tarea_cod { get; init; } = default!;

	[Required]
	public string Subtarea_cod { get; init; } = default!;

	[Required]
	public string Subtarea_nom { get; init; } = default!;

	/// <summary>
	/// A decimal is never null, so Required accepts 0 for Tiempo.
	/// </summary>
	[Required]
	public decimal Tiempo { get; init; } = default!;

	[Required]
	public bool Ajustable { get; init; } = default!;

	/// <summary>
	/// An enum is also a value type, so if it is left unset it reads as Unica, the member with
	/// value 0.
	/// </summary>
	[Required]
	public ActividadesSubtareasAsignaOkSubtareaTipo Tipo { get; init; } = default!;

	/// <summary>
	/// The converter writes each member's EnumMember Value, so renaming a C# member leaves the JSON
	/// text the same as long as Value is unchanged.
	/// </summary>
	[JsonConverter(typeof(JsonStringEnumMemberConverter))]
	[DataContract(Name = "ActividadesSubtareasAsignaOkSubtareaActividadesSubtareasAsignaOkSubtareaTipo")]
	public enum ActividadesSubtareasAsignaOkSubtareaTipo
	{
		[EnumMember(Value = "Unica")]
		Unica,
		[EnumMember(Value = "Inicial")]
		Inicial,
		[EnumMember(Value = "Diaria")]
		Diaria
	}

	public static class ActividadesSubtareasAsignaOkSubtareaTipoExtensiones 
	{
		/// <summary>
		/// Maps each of the three use case members to the response member with the same name, one
		/// switch case each.
		/// </summary>
		public static ActividadesSubtareasAsignaOkSubtareaTipo AModeloDeRespuesta(
			IActividadesSubtareasAsigna.Subtarea.SubtareaTipo p_valor)
		{
			switch (p_valor)
			{
				case IActividadesSubtareasAsigna.Subtarea.SubtareaTipo.Unica:
					return ActividadesSubtareasAsignaOkSubtareaTipo.Unica;
				case IActividadesSubtareasAsigna.Subtarea.SubtareaTipo.Inicial:
					return ActividadesSubtareasAsignaOkSubtareaTipo.Inicial;
				case IActividadesSubtareasAsigna.Subtarea.SubtareaTipo.Diaria:
					return ActividadesSubtareasAsignaOkSubtareaTipo.Diaria;
				// Only a value outside the three named members reaches this branch, for example an
				// integer cast to the enum, and it then throws ParametrosIncorrectosException.
				default:
					throw new ParametrosIncorrectosException();
			}
		}

		/// <summary>
		/// Nullable variant: a null input returns null, and a present value goes through the same
		/// three cases and the same exception as the overload above.
		/// </summary>
		public static ActividadesSubtareasAsignaOkSubtareaTipo? AModeloDeRespuesta(
			IActividadesSubtareasAsigna.Subtarea.SubtareaTipo? p_valor)
		{
			if (!p_valor.HasValue)
			{
				return null;
			}
			switch (p_valor.Value)
			{
				case IActividadesSubtareasAsigna.Subtarea.SubtareaTipo.Unica:
					return ActividadesSubtareasAsignaOkSubtareaTipo.Unica;
				case IActividadesSubtareasAsigna.Subtarea.SubtareaTipo.Inicial:
					return ActividadesSubtareasAsignaOkSubtareaTipo.Inicial;
				case IActividadesSubtareasAsigna.Subtarea.SubtareaTipo.Diaria:
					return ActividadesSubtareasAsignaOkSubtareaTipo.Diaria;
				default:
					throw new ParametrosIncorrectosException();
			}
		}

	}

	public ActividadesSubtareasAsignaOkSubtarea(
		string p_tarea_cod,
		string p_subtarea_cod,
		string p_subtarea_nom,
		decimal p_tiempo,
		bool p_ajustable,
		ActividadesSubtareasAsignaOkSubtareaTipo p_tipo)
	{
		this.Tarea_cod = p_tarea_cod;
		this.Subtarea_cod = p_subtarea_cod;
		this.Subtarea_nom = p_subtarea_nom;
		this.Tiempo = p_tiempo;
		this.Ajustable = p_ajustable;
		this.Tipo = p_tipo;
	}

	/// <summary>
	/// The constructor needs a non-null Tipo, so p_valor.Tipo goes through the non-nullable
	/// overload, and an unmapped value throws before any object is built. For example, Tiempo 1.5
	/// and Tipo Diaria give Tiempo 1.5 and the JSON text "Diaria".
	/// </summary>
	public static ActividadesSubtareasAsignaOkSubtarea AModeloDeRespuesta(IActividadesSubtareasAsigna.Subtarea p_valor)
	{
		return new ActividadesSubtareasAsignaOkSubtarea(
			p_tarea_cod: p_valor.Tarea_cod,
			p_subtarea_cod: p_valor.Subtarea_cod,
			p_subtarea_nom: p_valor.Subtarea_nom,
			p_tiempo: p_valor.Tiempo,
			p_ajustable: p_valor.Ajustable,
			p_tipo: ActividadesSubtareasAsignaOkSubtareaTipoExtensiones.AModeloDeRespuesta(p_valor.Tipo));
	}

}
