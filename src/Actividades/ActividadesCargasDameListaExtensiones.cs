/*
 * Lets a controller call the load-list use case with the controller's own grouping type. It
 * converts the grouping with the nullable AModeloDeCasoDeUso overload and passes every other
 * argument through unchanged. An unmapped grouping throws before the use case is called.
 */
using System.Threading.Tasks;

namespace Dalrazo.Planner.Api.Controladores.Actividades;

public static class ActividadesCargasDameListaExtensiones
{
	public static Task<Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades.IActividadesCargasDameLista.Carga[]> EjecutaAsync
	(
		this Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades.IActividadesCargasDameLista p_casoDeUso,
		string p_actividad_cod,
		ActividadesCargasDameListaAgrupacion? p_agrupacion,
		Dalrazo.Filtros.Condicion p_filtros,
		Dalrazo.Filtros.Ordenacion p_orden,
		int? p_pagina,
		int? p_elementos
	)
	=> p_casoDeUso.EjecutaAsync
	(
		p_actividad_cod,
		ActividadesCargasDameListaAgrupacionExtensiones.AModeloDeCasoDeUso(p_agrupacion),
		p_filtros,
		p_orden,
		p_pagina,
		p_elementos
	);
}
