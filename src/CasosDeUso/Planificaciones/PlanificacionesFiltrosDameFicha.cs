/*
 * Returns the values of one filter of a planning, with each field wrapped in a Campo, read under
 * the Cerrojo lock.
 */
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Planificaciones;

namespace Dalrazo.Planner.Api.CasosDeUso.Planificaciones;

public class PlanificacionesFiltrosDameFicha : IPlanificacionesFiltrosDameFicha
{
    private readonly Almacen _almacen;

    public PlanificacionesFiltrosDameFicha(Almacen p_almacen) => _almacen = p_almacen;

    public Task<IPlanificacionesFiltrosDameFicha.Filtro> EjecutaAsync(string p_planificacion_cod, string p_filtro_cod)
    {
        lock (_almacen.Cerrojo)
        {
            // Throws InexistenciaException if the planning does not exist or does not carry the
            // filter, with a different message for each case.
            PlanificacionFiltro v_filtro = _almacen.BuscaPlanificacion(p_planificacion_cod).BuscaFiltro(p_filtro_cod);
            return Task.FromResult(new IPlanificacionesFiltrosDameFicha.Filtro(v_filtro.Filtro_cod, v_filtro.Valores
                .Select(v_valor => new IPlanificacionesFiltrosDameFicha.Filtro.Valor(v_valor.Campos
                    .Select(v_campo => new IPlanificacionesFiltrosDameFicha.Filtro.Valor.Campo(v_campo)).ToArray())).ToArray()));
        }
    }
}
