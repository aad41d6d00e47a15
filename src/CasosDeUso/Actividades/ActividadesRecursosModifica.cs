/*
 * Changes which option fills one resource need of an activity by applying JSON Patch operations to
 * a RecursoOpcion. Both public methods take the store's lock and share Modifica. One returns the
 * resulting resource card; the other returns the operations unchanged. Modifica seeds the option
 * number, patches it and hands the result to ActividadesComun.EligeRecurso.
 */
using Dalrazo.CasosDeUso.Excepciones;
using Dalrazo.Jsons.Modelos;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades;

namespace Dalrazo.Planner.Api.CasosDeUso.Actividades;

public class ActividadesRecursosModifica : IActividadesRecursosModifica
{
    private readonly Almacen _almacen;

    public ActividadesRecursosModifica(Almacen p_almacen) => _almacen = p_almacen;

    public Task<IActividadesRecursosModifica.Recurso> EjecutaAsync(string p_actividad_cod, int p_n_recurso, JsonPatchOperacion[] p_operaciones)
    {
        lock (_almacen.Cerrojo)
        {
            (Actividad v_actividad, ActividadRecurso v_recurso) = Modifica(p_actividad_cod, p_n_recurso, p_operaciones);
            return Task.FromResult(new IActividadesRecursosModifica.Recurso(ActividadesComun.Recurso(_almacen, v_actividad, v_recurso)));
        }
    }

    public Task<JsonPatchOperacion[]> EjecutaJsonPatchAsync(string p_actividad_cod, int p_n_recurso, JsonPatchOperacion[] p_operaciones)
    {
        lock (_almacen.Cerrojo)
        {
            Modifica(p_actividad_cod, p_n_recurso, p_operaciones);
            return Task.FromResult(p_operaciones);
        }
    }

    /// <summary>
    /// Aplica las operaciones a la opción elegida (la de la actividad o, si no tiene, la opción por
    /// defecto de la necesidad de su tarea) y la elige.
    /// </summary>
    private (Actividad, ActividadRecurso) Modifica(string p_actividad_cod, int p_n_recurso, JsonPatchOperacion[] p_operaciones)
    {
        Actividad v_actividad = ActividadesComun.Actividad(_almacen, p_actividad_cod);
        // The need must be declared by the activity's task. A missing task or a missing need
        // number both end in InexistenciaException.
        TareaRecurso v_necesidad = _almacen.Tareas.FirstOrDefault(v_tarea => v_tarea.Cod == v_actividad.Tarea_cod)?.Recursos.FirstOrDefault(v_necesidad => v_necesidad.N_recurso == p_n_recurso)
            ?? throw new InexistenciaException($"La tarea '{v_actividad.Tarea_cod}' no tiene el recurso {p_n_recurso}.");
        // The seed is the activity's current choice, then the task's default option, then 0.
        // Example: with no ActividadRecurso for need 2 and a default of 3, the patch starts from
        // 3; with no default either, it starts from 0.
        RecursoOpcion v_opcion = new() { N_opcion = v_actividad.Recursos.FirstOrDefault(v_recurso => v_recurso.N_recurso == p_n_recurso)?.N_opcion ?? v_necesidad.N_opcion_por_defecto ?? 0 };
        Parches.Aplica(v_opcion, p_operaciones);
        return (v_actividad, ActividadesComun.EligeRecurso(_almacen, v_actividad, p_n_recurso, v_opcion.N_opcion));
    }

    /// <summary>
    /// Lo que se modifica de un recurso de la actividad.
    /// </summary>
    public class RecursoOpcion
    {
        public int N_opcion { get; set; }
    }
}
