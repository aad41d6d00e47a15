/*
 * Deletes a planning and everything linked to it under one hold of the Cerrojo lock, so readers
 * never see a partly removed planning. An unknown code throws before anything is removed.
 */
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Planificaciones;

namespace Dalrazo.Planner.Api.CasosDeUso.Planificaciones;

/// <summary>
/// Elimina la planificación y lo que cuelga de ella: artículos, recursos, tareas, grupos y
/// escenarios con sus actividades y avisos.
/// </summary>
public class PlanificacionesElimina : IPlanificacionesElimina
{
    private readonly Almacen _almacen;

    public PlanificacionesElimina(Almacen p_almacen) => _almacen = p_almacen;

    public Task EjecutaAsync(string p_planificacion_cod)
    {
        lock (_almacen.Cerrojo)
        {
            Planificacion v_planificacion = _almacen.BuscaPlanificacion(p_planificacion_cod);
            // Actividades and Avisos point at scenarios, not at the planning, so the planning's
            // scenario codes are gathered first. This set must be built before Escenarios is
            // cleared, or those rows could no longer be traced to the planning.
            HashSet<string> v_escenarios = _almacen.Escenarios.Where(v_escenario => v_escenario.Planificacion_cod == v_planificacion.Cod).Select(v_escenario => v_escenario.Cod).ToHashSet();
            _almacen.Actividades.RemoveAll(v_actividad => v_escenarios.Contains(v_actividad.Escenario_cod));
            _almacen.Avisos.RemoveAll(v_aviso => v_escenarios.Contains(v_aviso.Escenario_cod));
            _almacen.Escenarios.RemoveAll(v_escenario => v_escenarios.Contains(v_escenario.Cod));
            _almacen.Grupos.RemoveAll(v_grupo => v_grupo.Planificacion_cod == v_planificacion.Cod);
            _almacen.Tareas.RemoveAll(v_tarea => v_tarea.Planificacion_cod == v_planificacion.Cod);
            _almacen.Recursos.RemoveAll(v_recurso => v_recurso.Planificacion_cod == v_planificacion.Cod);
            _almacen.Articulos.RemoveAll(v_articulo => v_articulo.Planificacion_cod == v_planificacion.Cod);
            // The planning itself is removed last, after every row that names its code.
            _almacen.Planificaciones.Remove(v_planificacion);
        }
        return Task.CompletedTask;
    }
}
