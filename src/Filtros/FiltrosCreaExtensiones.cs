/*
 * Unpacks a controller filter-creation request into the use case's positional parameters,
 * converting the values type and each field to use-case models, and returns the use case's task
 * without awaiting it.
 */
using CasosDeUsoAbs=Dalrazo.Planner.Api.CasosDeUso.Abstracciones;

namespace Dalrazo.Planner.Api.Controladores.Filtros;

/// <summary>Métodos de extensión de FiltrosCrea.</summary>
public static class FiltrosCreaExtensiones
{
	/// <summary>Funciona de manera asíncrona.</summary>
	public static Task<CasosDeUsoAbs::Filtros.IFiltrosCrea.Filtro> EjecutaAsync(this CasosDeUsoAbs::Filtros.IFiltrosCrea p_casoDeUso, string? p_configuracion_cod,Dalrazo.Planner.Api.Controladores.Filtros.FiltrosCreaFiltro p_peticion)
	{
		// Arguments are positional, so their order must match the use case's signature. An
		// out-of-range enum value throws ParametrosIncorrectosException before the use case is
		// ever called.
		return p_casoDeUso.EjecutaAsync(p_configuracion_cod,p_peticion.Seccion,p_peticion.Etiqueta_seccion,p_peticion.Etiqueta,FiltrosCreaFiltro.FiltrosCreaFiltroTipo_valoresExtensiones.AModeloDeCasoDeUso(p_peticion.Tipo_valores),p_peticion.Cantidad_min,p_peticion.Cantidad_max,p_peticion.Repetible,p_peticion.Campos.Select(p_peticion_Campos_sub => Dalrazo.Planner.Api.Controladores.Filtros.FiltrosCreaFiltro.Campo.AModeloDeCasoDeUso(p_peticion_Campos_sub)).ToArray());
	}
}
