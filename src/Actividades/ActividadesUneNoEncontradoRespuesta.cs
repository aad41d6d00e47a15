/*
 * Holds the problem-details fields of the not-found reply from the Une operation on activities,
 * assigned unchanged from the constructor arguments.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.Text.Json.Serialization;

namespace Dalrazo.Planner.Api.Controladores.Actividades;

[DataContract(Name = "ActividadesUneNoEncontradoRespuesta")]
public class ActividadesUneNoEncontradoRespuesta
{
	public string Type { get; init; }

	public string Title { get; init; }

	/// <summary>
	/// Status is a string; no property is Required, so nulls are stored as given.
	/// </summary>
	public string Status { get; init; }

	public string Detail { get; init; }

	public string Instance { get; init; }

	public ActividadesUneNoEncontradoRespuesta(string p_type, string p_title, string p_status, string p_detail, string p_instance)
	{
		Type = p_type;
		Title = p_title;
		Status = p_status;
		Detail = p_detail;
		Instance = p_instance;
	}
}
