/*
 * Holds an error response body as five strings, each set from the matching constructor argument.
 * The members are named like a problem details body, but Status is text, not an integer.
 */
using System;
using System.Runtime.Serialization;

using Macross.Json.Extensions;

using Microsoft.AspNetCore.Mvc;

using Dalrazo.CasosDeUso;
using Dalrazo.Inyecciones;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades;

namespace Dalrazo.Planner.Api.Controladores.Actividades;

[DataContract(Name = "ActividadesRecursosModificaNoEncontradoRespuesta")]
public class ActividadesRecursosModificaNoEncontradoRespuesta
{
	public string Type { get; init; } = default!;
	public string Title { get; init; } = default!;
	public string Status { get; init; } = default!;
	public string Detail { get; init; } = default!;
	public string Instance { get; init; } = default!;

	/// <summary>
	/// Every argument is assigned without validation or trimming, so the caller decides each value,
	/// null included.
	/// </summary>
	public ActividadesRecursosModificaNoEncontradoRespuesta(
		string p_type,
		string p_title,
		string p_status,
		string p_detail,
		string p_instance)
	{
		this.Type = p_type;
		this.Title = p_title;
		this.Status = p_status;
		this.Detail = p_detail;
		this.Instance = p_instance;
	}

}
