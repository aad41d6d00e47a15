/*
 * Turns one IActividadesRecursosDameFicha.Recurso from the use case into a response object with
 * the same eleven fields. The static AModeloDeRespuesta reads every property of the source and
 * hands it by name to the constructor, which assigns it unchanged. The two types have to stay in
 * step: a field missing on either side breaks this mapping at compile time.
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

[DataContract(Name = "ActividadesRecursosDameFichaOkRecurso")]
public class ActividadesRecursosDameFichaOkRecurso
{
	[Required]
	public string Tarea_cod { get; init; } = default!;

	/// <summary>
	/// Being an int, this is never null, so Required always passes and an absent value reads as 0.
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
	/// Recurso_por is a value type as well, so 0 satisfies Required.
	/// </summary>
	[Required]
	public decimal Recurso_por { get; init; } = default!;

	/// <summary>
	/// Recurso_des and Recurso_ima are the only optional members; they carry null through
	/// unchanged.
	/// </summary>
	public string? Recurso_des { get; init; } = default!;

	public string? Recurso_ima { get; init; } = default!;

	[Required]
	public string Categoria_cod { get; init; } = default!;

	[Required]
	public string Categoria_nom { get; init; } = default!;

	public ActividadesRecursosDameFichaOkRecurso(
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
	/// Named arguments pair each source property with its parameter. For example, N_recurso 3,
	/// N_opcion 2 and Recurso_por 25 come out as the same 3, 2 and 25. A null p_valor throws
	/// NullReferenceException before any object is built.
	/// </summary>
	public static ActividadesRecursosDameFichaOkRecurso AModeloDeRespuesta(IActividadesRecursosDameFicha.Recurso p_valor)
	{
		return new ActividadesRecursosDameFichaOkRecurso(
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
