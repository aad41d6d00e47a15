/*
 * Replaces the name, dates and whole filter list of an existing planning and returns its updated
 * record. The request filters are copied into new lists and checked with Comprueba against the
 * planning's own configuration before anything is written, so a rejected request leaves the
 * planning unchanged. Filters left out of the request are dropped.
 */
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Planificaciones;

namespace Dalrazo.Planner.Api.CasosDeUso.Planificaciones;

public class PlanificacionesAsigna : IPlanificacionesAsigna
{
    private readonly Almacen _almacen;

    public PlanificacionesAsigna(Almacen p_almacen) => _almacen = p_almacen;

    public Task<IPlanificacionesAsigna.Planificacion> EjecutaAsync(string p_planificacion_cod, string p_nombre, DateOnly p_inicio, DateOnly p_fin, IPlanificacionesAsigna.Filtro[] p_filtros)
    {
        // The lookup, check and write all run under the shared Cerrojo lock, so another planning
        // use case never sees a half-assigned planning.
        lock (_almacen.Cerrojo)
        {
            Planificacion v_planificacion = _almacen.BuscaPlanificacion(p_planificacion_cod);
            List<PlanificacionFiltro> v_filtros = p_filtros.Select(v_filtro => new PlanificacionFiltro
            {
                Filtro_cod = v_filtro.Filtro_cod,
                Valores = v_filtro.Valores.Select(v_valor => new PlanificacionFiltroValor { Campos = v_valor.Campos.ToList() }).ToList()
            }).ToList();
            _almacen.Comprueba(v_planificacion.Configuracion_cod, p_nombre, p_inicio, p_fin, v_filtros);
            v_planificacion.Nombre = p_nombre;
            v_planificacion.Inicio = p_inicio;
            v_planificacion.Fin = p_fin;
            v_planificacion.Filtros = v_filtros;
            // The task is already complete. Enum.Parse maps the stored Estado text onto the
            // response enum by name, and ConfiguracionNom gives an empty name when no
            // configuration matches.
            return Task.FromResult(new IPlanificacionesAsigna.Planificacion(v_planificacion.Cod, v_planificacion.Empresa_cod, v_planificacion.Configuracion_cod,
                _almacen.ConfiguracionNom(v_planificacion), v_planificacion.Nombre, _almacen.CantidadTareas(v_planificacion), v_planificacion.Inicio, v_planificacion.Fin,
                v_planificacion.Cargada, v_planificacion.Aplicada, v_planificacion.Escenario_cod,
                Enum.Parse<IPlanificacionesAsigna.Planificacion.PlanificacionEstado>(v_planificacion.Estado),
                v_planificacion.Filtros.Select(v_filtro => new IPlanificacionesAsigna.Planificacion.Filtro(v_filtro.Filtro_cod,
                    v_filtro.Valores.Select(v_valor => new IPlanificacionesAsigna.Planificacion.Filtro.Valor(v_valor.Campos.ToArray())).ToArray())).ToArray()));
        }
    }
}
