/*
 * Changes the time of one subtask of an activity through JSON Patch operations. Both public
 * methods take the store's lock and go through Modifica. One returns the subtask card; the other
 * returns the operations unchanged. The patch targets a SubtareaTiempo copy, never the stored
 * subtask, and only AsignaTiempo writes the result.
 */
using Dalrazo.Jsons.Modelos;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades;

namespace Dalrazo.Planner.Api.CasosDeUso.Actividades;

public class ActividadesSubtareasModifica : IActividadesSubtareasModifica
{
    private readonly Almacen _almacen;

    public ActividadesSubtareasModifica(Almacen p_almacen) => _almacen = p_almacen;

    public Task<IActividadesSubtareasModifica.Subtarea> EjecutaAsync(string p_actividad_cod, string p_subtarea_cod, JsonPatchOperacion[] p_operaciones)
    {
        lock (_almacen.Cerrojo)
        {
            (Actividad v_actividad, ActividadSubtarea v_subtarea) = Modifica(p_actividad_cod, p_subtarea_cod, p_operaciones);
            return Task.FromResult(new IActividadesSubtareasModifica.Subtarea(ActividadesComun.Subtarea(_almacen, v_actividad, v_subtarea)));
        }
    }

    public Task<JsonPatchOperacion[]> EjecutaJsonPatchAsync(string p_actividad_cod, string p_subtarea_cod, JsonPatchOperacion[] p_operaciones)
    {
        lock (_almacen.Cerrojo)
        {
            // The pair returned by Modifica is discarded; only the applied operations go back to
            // the caller.
            Modifica(p_actividad_cod, p_subtarea_cod, p_operaciones);
            return Task.FromResult(p_operaciones);
        }
    }

    /// <summary>
    /// Aplica las operaciones al tiempo de la subtarea y lo asigna.
    /// </summary>
    private (Actividad, ActividadSubtarea) Modifica(string p_actividad_cod, string p_subtarea_cod, JsonPatchOperacion[] p_operaciones)
    {
        Actividad v_actividad = ActividadesComun.Actividad(_almacen, p_actividad_cod);
        ActividadSubtarea v_subtarea = ActividadesComun.SubtareaDeActividad(v_actividad, p_subtarea_cod);
        // Seeding the copy with the current time means a patch that leaves Tiempo alone reassigns
        // the same value. For example, 30 minutes stays 30.
        SubtareaTiempo v_tiempo = new() { Tiempo = v_subtarea.Tiempo };
        Parches.Aplica(v_tiempo, p_operaciones);
        ActividadesComun.AsignaTiempo(_almacen, v_actividad, v_subtarea, v_tiempo.Tiempo);
        return (v_actividad, v_subtarea);
    }

    /// <summary>
    /// Lo que se modifica de una subtarea de la actividad.
    /// </summary>
    public class SubtareaTiempo
    {
        public decimal Tiempo { get; set; }
    }
}
