/*
 * Sets the time of one subtask of an activity under the store's lock. It builds the returned
 * subtask card after AsignaTiempo, so the result shows the newly assigned time.
 */
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades;

namespace Dalrazo.Planner.Api.CasosDeUso.Actividades;

public class ActividadesSubtareasAsigna : IActividadesSubtareasAsigna
{
    private readonly Almacen _almacen;

    public ActividadesSubtareasAsigna(Almacen p_almacen) => _almacen = p_almacen;

    public Task<IActividadesSubtareasAsigna.Subtarea> EjecutaAsync(string p_actividad_cod, string p_subtarea_cod, decimal p_tiempo)
    {
        lock (_almacen.Cerrojo)
        {
            Actividad v_actividad = ActividadesComun.Actividad(_almacen, p_actividad_cod);
            ActividadSubtarea v_subtarea = ActividadesComun.SubtareaDeActividad(v_actividad, p_subtarea_cod);
            ActividadesComun.AsignaTiempo(_almacen, v_actividad, v_subtarea, p_tiempo);
            return Task.FromResult(ActividadesComun.Subtarea(_almacen, v_actividad, v_subtarea));
        }
    }
}
