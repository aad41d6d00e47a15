/*
 * Merges one activity into another of the same task and scenario. Under the store's lock it
 * rejects invalid pairs and relinks the scenario's previous/next chain around the absorbed
 * activity. It then folds that activity's data in with Actividad.Une, removes it from the store
 * and returns the survivor's full card.
 */
using Dalrazo.CasosDeUso.Excepciones;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades;

namespace Dalrazo.Planner.Api.CasosDeUso.Actividades;

public class ActividadesUne : IActividadesUne
{
    private readonly Almacen _almacen;

    public ActividadesUne(Almacen p_almacen) => _almacen = p_almacen;

    public Task<IActividadesUne.Actividad> EjecutaAsync(string p_actividad_cod, string p_otra_actividad_cod)
    {
        lock (_almacen.Cerrojo)
        {
            Actividad v_actividad = ActividadesComun.Actividad(_almacen, p_actividad_cod);
            Actividad v_otra = ActividadesComun.Actividad(_almacen, p_otra_actividad_cod);
            // Merging an activity with itself, or across tasks or scenarios, is denied before
            // anything is changed.
            if (v_otra == v_actividad || v_otra.Escenario_cod != v_actividad.Escenario_cod || v_otra.Tarea_cod != v_actividad.Tarea_cod)
            {
                throw new OperacionDenegadaException($"La actividad '{p_otra_actividad_cod}' no se puede unir a '{p_actividad_cod}': han de ser dos actividades de la misma tarea en el mismo escenario.");
            }
            // La otra sale de la cadena de previas y siguientes, y luego del almacén.
            foreach (Actividad v_vecina in _almacen.Actividades.Where(v_vecina => v_vecina.Escenario_cod == v_otra.Escenario_cod))
            {
                // Example: in a chain A→B→C, merging B into A sets A.Siguiente_cod to C and
                // C.Previa_cod to A. The surviving activity may itself be one of the neighbours
                // relinked here.
                if (v_vecina.Siguiente_cod == v_otra.Cod)
                    v_vecina.Siguiente_cod = v_otra.Siguiente_cod;
                if (v_vecina.Previa_cod == v_otra.Cod)
                    v_vecina.Previa_cod = v_otra.Previa_cod;
            }
            v_actividad.Une(v_otra);
            _almacen.Actividades.Remove(v_otra);
            return Task.FromResult(new IActividadesUne.Actividad(ActividadesComun.Ficha(_almacen, v_actividad, ActividadesComun.Extras.Todos)));
        }
    }
}
