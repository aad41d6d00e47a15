/*
 * Returns the card of one resource need of an activity. Under the store's lock it finds the
 * activity, then the resource by number within it, and wraps the ActividadesComun.Recurso
 * projection in the interface's Recurso type.
 */
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades;

namespace Dalrazo.Planner.Api.CasosDeUso.Actividades;

public class ActividadesRecursosDameFicha : IActividadesRecursosDameFicha
{
    private readonly Almacen _almacen;

    public ActividadesRecursosDameFicha(Almacen p_almacen) => _almacen = p_almacen;

    public Task<IActividadesRecursosDameFicha.Recurso> EjecutaAsync(string p_actividad_cod, int p_n_recurso)
    {
        lock (_almacen.Cerrojo)
        {
            Actividad v_actividad = ActividadesComun.Actividad(_almacen, p_actividad_cod);
            ActividadRecurso v_recurso = ActividadesComun.RecursoDeActividad(v_actividad, p_n_recurso);
            return Task.FromResult(new IActividadesRecursosDameFicha.Recurso(ActividadesComun.Recurso(_almacen, v_actividad, v_recurso)));
        }
    }
}
