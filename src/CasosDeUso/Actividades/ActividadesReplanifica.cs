/*
 * Replans the whole scenario an activity belongs to. The lock is held only while reading the
 * activity's scenario code.
 */
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades;
using Dalrazo.Planner.Api.CasosDeUso.Escenarios;

namespace Dalrazo.Planner.Api.CasosDeUso.Actividades;

public class ActividadesReplanifica : IActividadesReplanifica
{
    private readonly Almacen _almacen;

    public ActividadesReplanifica(Almacen p_almacen) => _almacen = p_almacen;

    public Task EjecutaAsync(string p_actividad_cod)
    {
        string v_escenario_cod;
        lock (_almacen.Cerrojo)
        {
            v_escenario_cod = ActividadesComun.Actividad(_almacen, p_actividad_cod).Escenario_cod;
        }
        // Called after the lock block, so this method does not hold Cerrojo while replanning.
        new Replanificacion(_almacen).Replanifica(v_escenario_cod);
        return Task.CompletedTask;
    }
}
