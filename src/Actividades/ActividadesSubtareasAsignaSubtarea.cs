/*
 * Binds a request body that carries only Tiempo. The EjecutaAsync extension passes
 * p_actividad_cod, p_subtarea_cod and that Tiempo to the use case's three-argument EjecutaAsync
 * and returns its task as is.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.Threading.Tasks;

using Macross.Json.Extensions;

using Microsoft.AspNetCore.Mvc;

using Dalrazo.CasosDeUso;
using Dalrazo.Inyecciones;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades;

namespace Dalrazo.Planner.Api.Controladores.Actividades;

[DataContract(Name = "ActividadesSubtareasAsignaSubtarea")]
public class ActividadesSubtareasAsignaSubtarea
{
	/// <summary>
	/// A decimal cannot be null, so Required never fails here, and a body without Tiempo binds as
	/// 0.
	/// </summary>
	[Required]
	public decimal Tiempo { get; set; }

}

public static class ActividadesSubtareasAsignaExtensiones
{
	public static Task<IActividadesSubtareasAsigna.Subtarea> EjecutaAsync(
		this IActividadesSubtareasAsigna p_casoDeUso,
		string p_actividad_cod,
		string p_subtarea_cod,
		ActividadesSubtareasAsignaSubtarea p_peticion)
	{
		// The task is returned without await, so a null p_peticion throws at the call and not
		// through the task.
		return p_casoDeUso.EjecutaAsync(p_actividad_cod, p_subtarea_cod, p_peticion.Tiempo);
	}
}
