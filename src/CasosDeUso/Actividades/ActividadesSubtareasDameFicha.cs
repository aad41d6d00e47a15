/*
 * Returns the card of one subtask of an activity. Under the store's lock it finds the activity,
 * then the subtask by its code within that activity, and wraps the ActividadesComun.Subtarea
 * projection in the interface's Subtarea type.
 */
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades;

namespace Dalrazo.Planner.Api.CasosDeUso.Actividades;

public class ActividadesSubtareasDameFicha : IActividadesSubtareasDameFicha
{
    private readonly Almacen _almacen;

    public ActividadesSubtareasDameFicha(Almacen p_almacen) => _almacen = p_almacen;

    public Task<IActividadesSubtareasDameFicha.Subtarea> EjecutaAsync(string p_actividad_cod, string p_subtarea_cod)
    {
        lock (_almacen.Cerrojo)
        {
            Actividad v_actividad = ActividadesComun.Actividad(_almacen, p_actividad_cod);
            ActividadSubtarea v_subtarea = ActividadesComun.SubtareaDeActividad(v_actividad, p_subtarea_cod);
            return Task.FromResult(new IActividadesSubtareasDameFicha.Subtarea(ActividadesComun.Subtarea(_almacen, v_actividad, v_subtarea)));
        }
    }
}
