/*
 * Replaces the assignable data of an activity, and of its task when task data are given, then
 * returns the full record. All the work runs under the store's lock, so the lookup, the write and
 * the record all read one consistent state.
 */
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades;

namespace Dalrazo.Planner.Api.CasosDeUso.Actividades;

public class ActividadesAsigna : IActividadesAsigna
{
    private readonly Almacen _almacen;

    public ActividadesAsigna(Almacen p_almacen) => _almacen = p_almacen;

    public Task<IActividadesAsigna.Actividad> EjecutaAsync(string p_actividad_cod, string? p_siguiente_cod, string? p_previa_cod, bool p_subcontratada, bool p_bloqueada, DateTime? p_inicio_min, DateTime? p_inicio_max, DateTime? p_fin_min, DateTime? p_fin_max, IActividadesAsigna.ActividadTarea? p_tarea)
    {
        lock (_almacen.Cerrojo)
        {
            Actividad v_actividad = ActividadesComun.Actividad(_almacen, p_actividad_cod);
            // Every field is overwritten as given, so a null Siguiente_cod or Previa_cod clears
            // that link.
            ActividadesComun.Asigna(_almacen, v_actividad, new ActividadesComun.Asignables
            {
                Siguiente_cod = p_siguiente_cod,
                Previa_cod = p_previa_cod,
                Subcontratada = p_subcontratada,
                Bloqueada = p_bloqueada,
                Inicio_min = p_inicio_min,
                Inicio_max = p_inicio_max,
                Fin_min = p_fin_min,
                Fin_max = p_fin_max,
                Tarea = p_tarea
            });
            return Task.FromResult(ActividadesComun.Ficha(_almacen, v_actividad, ActividadesComun.Extras.Todos));
        }
    }
}
