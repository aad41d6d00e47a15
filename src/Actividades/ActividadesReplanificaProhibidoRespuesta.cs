/*
 * Stores an error response as five strings taken from the constructor in the order Type, Title,
 * Status, Detail, Instance. Status is text here, unlike the integer status of a problem details
 * body.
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

[DataContract(Name = "ActividadesReplanificaProhibidoRespuesta")]
public class ActividadesReplanificaProhibidoRespuesta
{
	public string Type { get; init; } = default!;
	public string Title { get; init; } = default!;
	public string Status { get; init; } = default!;
	public string Detail { get; init; } = default!;
	public string Instance { get; init; } = default!;

	/// <summary>
	/// The constructor assigns each argument directly without any check, so null strings are kept
	/// as null.
	/// </summary>
	public ActividadesReplanificaProhibidoRespuesta(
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
