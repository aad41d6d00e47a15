/*
 * Builds one resource entry of a response from the use case's IActividadesRecursosAsigna.Recurso
 * record, so it can be serialized. AModeloDeRespuesta is the way in: it reads each of the eleven
 * properties and passes it by name to the constructor, which assigns them one to one. A property
 * added on either side has to be added to the constructor and to this mapping together.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

using Macross.Json.Extensions;

using Microsoft.AspNetCore.Mvc;

using Dalrazo.CasosDeUso;
using Dalrazo.Inyecciones;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades;

namespace Dalrazo.Planner.Api.Controladores.Actividades;

[DataContract(Name = "ActividadesRecursosAsignaOkRecurso")]
public class ActividadesRecursosAsignaOkRecurso
{
	[Required]
	public string Tarea_cod { get; init; } = default!;

	/// <summary>
	/// An int is never null, so Required cannot fail here and an unset value simply stays 0.
	/// </summary>
	[Required]
	public int N_recurso { get; init; } = default!;

	[Required]
	public int N_opcion { get; init; } = default!;

	[Required]
	public string Tipo { get; init; } = default!;

	[Required]
	public string Recurso_cod { get; init; } = default!;

	[Required]
	public string Recurso_nom { get; init; } = default!;

	/// <summary>
	/// Recurso_por is a decimal, so Required likewise accepts 0.
	/// </summary>
	[Required]
	public decimal Recurso_por { get; init; } = default!;

	/// <summary>
	/// Recurso_des and Recurso_ima are the only members without Required and the only ones that may
	/// hold null.
	/// </summary>
	public string? Recurso_des { get; init; } = default!;

	public string? Recurso_ima { get; init; } = default!;

	[Required]
	public string Categoria_cod { get; init; } = default!;

	[Required]
	public string Categoria_nom { get; init; } = default!;

	public ActividadesRecursosAsignaOkRecurso(
		string p_tarea_cod,
		int p_n_recurso,
		int p_n_opcion,
		string p_tipo,
		string p_recurso_cod,
		string p_recurso_nom,
		decimal p_recurso_por,
		string? p_recurso_des,
		string? p_recurso_ima,
		string p_categoria_cod,
		string p_categoria_nom)
	{
		this.Tarea_cod = p_tarea_cod;
		this.N_recurso = p_n_recurso;
		this.N_opcion = p_n_opcion;
		this.Tipo = p_tipo;
		this.Recurso_cod = p_recurso_cod;
		this.Recurso_nom = p_recurso_nom;
		this.Recurso_por = p_recurso_por;
		this.Recurso_des = p_recurso_des;
		this.Recurso_ima = p_recurso_ima;
		this.Categoria_cod = p_categoria_cod;
		this.Categoria_nom = p_categoria_nom;
	}

	/// <summary>
	/// Copies field for field with named arguments. For example, a Recurso with N_recurso 2,
	/// N_opcion 1 and Recurso_por 50.5 gives a response with those same three values. A null
	/// p_valor throws NullReferenceException on the first property read.
	/// </summary>
	public static ActividadesRecursosAsignaOkRecurso AModeloDeRespuesta(IActividadesRecursosAsigna.Recurso p_valor)
	{
		return new ActividadesRecursosAsignaOkRecurso(
			p_tarea_cod: p_valor.Tarea_cod,
			p_n_recurso: p_valor.N_recurso,
			p_n_opcion: p_valor.N_opcion,
			p_tipo: p_valor.Tipo,
			p_recurso_cod: p_valor.Recurso_cod,
			p_recurso_nom: p_valor.Recurso_nom,
			p_recurso_por: p_valor.Recurso_por,
			p_recurso_des: p_valor.Recurso_des,
			p_recurso_ima: p_valor.Recurso_ima,
			p_categoria_cod: p_valor.Categoria_cod,
			p_categoria_nom: p_valor.Categoria_nom);
	}

}
