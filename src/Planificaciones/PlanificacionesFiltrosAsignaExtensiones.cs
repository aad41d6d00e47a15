/*
 * Lets a caller hand the filter-assignment request body straight to the use case by converting it
 * to the use-case argument types first.
 */
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Planificaciones;

namespace Dalrazo.Planner.Api.Controladores.Planificaciones
{
    public static class PlanificacionesFiltrosAsignaExtensiones
    {
        public static Task<IPlanificacionesFiltrosAsigna.Filtro> EjecutaAsync(
            this IPlanificacionesFiltrosAsigna p_casoDeUso,
            string p_planificacion_cod, string p_filtro_cod,
            PlanificacionesFiltrosAsignaFiltro p_peticion)
        {
            // Request values are converted in order; the two codes pass through unchanged, and the
            // use case's task is returned without awaiting it.
            return p_casoDeUso.EjecutaAsync(p_planificacion_cod, p_filtro_cod,
                p_peticion.Valores
                    .Select(p_peticion_Valores_sub => PlanificacionesFiltrosAsignaFiltro.Valor.AModeloDeCasoDeUso(
                        p_peticion_Valores_sub))
                    .ToArray());
        }
    }
}
