/*
 * Binds a request body that holds only N_opcion. The EjecutaAsync extension then passes
 * p_actividad_cod, p_n_recurso and that N_opcion to the use case's three-argument EjecutaAsync and
 * returns its task unchanged.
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

[DataContract(Name = "ActividadesRecursosAsignaRecurso")]
public class ActividadesRecursosAsignaRecurso
{
	/// <summary>
	/// An int cannot be null, so Required never rejects it, and a body that omits N_opcion binds as
	/// 0.
	/// </summary>
	[Required]
	public int N_opcion { get; set; }

}

public static class ActividadesRecursosAsignaExtensiones
{
	public static Task<IActividadesRecursosAsigna.Recurso> EjecutaAsync(
		this IActividadesRecursosAsigna p_casoDeUso,
		string p_actividad_cod,
		int p_n_recurso,
		ActividadesRecursosAsignaRecurso p_peticion)
	{
		// No await is used, so a null p_peticion throws right at the call instead of inside the
		// returned task.
		return p_casoDeUso.EjecutaAsync(p_actividad_cod, p_n_recurso, p_peticion.N_opcion);
	}
}
