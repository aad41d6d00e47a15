/*
 * Holds an error response body as five strings, each taken from the single constructor. The names
 * match the members of a problem details body, but Status is kept as text here, so a numeric code
 * has to be turned into a string first.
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

[DataContract(Name = "ActividadesModificaProhibidoRespuesta")]
public class ActividadesModificaProhibidoRespuesta
{
	/// <summary>
	/// The default! initializers only quiet nullable warnings, because the constructor overwrites
	/// every property and init still lets an object initializer replace one.
	/// </summary>
	public string Type { get; init; } = default!;
	public string Title { get; init; } = default!;
	public string Status { get; init; } = default!;
	public string Detail { get; init; } = default!;
	public string Instance { get; init; } = default!;

	public ActividadesModificaProhibidoRespuesta(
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
