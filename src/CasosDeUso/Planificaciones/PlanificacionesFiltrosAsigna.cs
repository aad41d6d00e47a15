/*
 * Replaces the values of one filter the planning already has; it cannot add a filter. The new
 * values are built from each field's Valor and checked with CompruebaValores against the
 * configuration's filter definition. They are written into the stored filter only if that check
 * passes.
 */
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Planificaciones;

namespace Dalrazo.Planner.Api.CasosDeUso.Planificaciones;

/// <summary>
/// Sustituye los valores de un filtro que la planificación ya lleva.
/// </summary>
public class PlanificacionesFiltrosAsigna : IPlanificacionesFiltrosAsigna
{
    private readonly Almacen _almacen;

    public PlanificacionesFiltrosAsigna(Almacen p_almacen) => _almacen = p_almacen;

    public Task<IPlanificacionesFiltrosAsigna.Filtro> EjecutaAsync(string p_planificacion_cod, string p_filtro_cod, IPlanificacionesFiltrosAsigna.Valor[] p_valores)
    {
        lock (_almacen.Cerrojo)
        {
            Planificacion v_planificacion = _almacen.BuscaPlanificacion(p_planificacion_cod);
            // A planning without this filter throws InexistenciaException here, before the request
            // values are read.
            PlanificacionFiltro v_filtro = v_planificacion.BuscaFiltro(p_filtro_cod);
            List<PlanificacionFiltroValor> v_valores = p_valores
                .Select(v_valor => new PlanificacionFiltroValor { Campos = v_valor.Campos.Select(v_campo => v_campo.Valor).ToList() }).ToList();
            PlanificacionesComun.CompruebaValores(_almacen.BuscaFiltroDeConfiguracion(v_planificacion.Configuracion_cod, p_filtro_cod), v_valores);
            v_filtro.Valores = v_valores;
            // The response wraps each stored field back into a Campo.
            return Task.FromResult(new IPlanificacionesFiltrosAsigna.Filtro(v_filtro.Filtro_cod, v_filtro.Valores
                .Select(v_valor => new IPlanificacionesFiltrosAsigna.Filtro.Valor(v_valor.Campos
                    .Select(v_campo => new IPlanificacionesFiltrosAsigna.Filtro.Valor.Campo(v_campo)).ToArray())).ToArray()));
        }
    }
}
