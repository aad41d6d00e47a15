/*
 * Chooses an option for one of the resource needs of an activity's task and returns the joined
 * resource data.
 */
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades;

namespace Dalrazo.Planner.Api.CasosDeUso.Actividades;

public class ActividadesRecursosAsigna : IActividadesRecursosAsigna
{
    private readonly Almacen _almacen;

    public ActividadesRecursosAsigna(Almacen p_almacen) => _almacen = p_almacen;

    public Task<IActividadesRecursosAsigna.Recurso> EjecutaAsync(string p_actividad_cod, int p_n_recurso, int p_n_opcion)
    {
        lock (_almacen.Cerrojo)
        {
            Actividad v_actividad = ActividadesComun.Actividad(_almacen, p_actividad_cod);
            // Throws when the task lacks the need or the need lacks the option. The activity's
            // entry is created on its first choice.
            ActividadRecurso v_recurso = ActividadesComun.EligeRecurso(_almacen, v_actividad, p_n_recurso, p_n_opcion);
            return Task.FromResult(ActividadesComun.Recurso(_almacen, v_actividad, v_recurso));
        }
    }
}
