/*
 * Applies JSON Patch operations to an activity and its task through the same checks and writes as
 * the full replacement. One entry point returns the updated record; the other returns the
 * operations it received.
 */
using Dalrazo.Jsons.Modelos;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades;

namespace Dalrazo.Planner.Api.CasosDeUso.Actividades;

public class ActividadesModifica : IActividadesModifica
{
    private readonly Almacen _almacen;

    public ActividadesModifica(Almacen p_almacen) => _almacen = p_almacen;

    public Task<IActividadesModifica.Actividad> EjecutaAsync(string p_actividad_cod, JsonPatchOperacion[] p_operaciones)
    {
        lock (_almacen.Cerrojo)
        {
            Actividad v_actividad = Modifica(p_actividad_cod, p_operaciones);
            return Task.FromResult(new IActividadesModifica.Actividad(ActividadesComun.Ficha(_almacen, v_actividad, ActividadesComun.Extras.Todos)));
        }
    }

    public Task<JsonPatchOperacion[]> EjecutaJsonPatchAsync(string p_actividad_cod, JsonPatchOperacion[] p_operaciones)
    {
        lock (_almacen.Cerrojo)
        {
            // The returned operations are the input array itself, after being applied.
            Modifica(p_actividad_cod, p_operaciones);
            return Task.FromResult(p_operaciones);
        }
    }

    /// <summary>
    /// Aplica las operaciones a los datos asignables de la actividad (y de su tarea) y, si cumplen
    /// las reglas de la PUT, los asigna.
    /// </summary>
    private Actividad Modifica(string p_actividad_cod, JsonPatchOperacion[] p_operaciones)
    {
        Actividad v_actividad = ActividadesComun.Actividad(_almacen, p_actividad_cod);
        Tarea? v_tarea = _almacen.Tareas.FirstOrDefault(v_tarea => v_tarea.Cod == v_actividad.Tarea_cod);
        // This starts from the current values, so operations change only the paths they name and
        // the rest is written back unchanged. When the activity's task is missing, Tarea starts
        // null.
        ActividadesComun.Asignables v_datos = new()
        {
            Siguiente_cod = v_actividad.Siguiente_cod,
            Previa_cod = v_actividad.Previa_cod,
            Subcontratada = v_actividad.Subcontratada,
            Bloqueada = v_actividad.Bloqueada,
            Inicio_min = v_actividad.Inicio_min,
            Inicio_max = v_actividad.Inicio_max,
            Fin_min = v_actividad.Fin_min,
            Fin_max = v_actividad.Fin_max,
            Tarea = v_tarea == null ? null : new IActividadesAsigna.ActividadTarea(v_tarea.Nombre, v_tarea.Descripcion, v_tarea.Imagen, v_tarea.Categoria_cod, v_tarea.Creacion, v_tarea.Plazo, v_tarea.Subcontratada, v_tarea.Datos_extra)
        };
        Parches.Aplica(v_datos, p_operaciones);
        // Only the task part is validated here; the activity links are checked inside Asigna.
        Parches.Valida(v_datos.Tarea);
        // Asigna checks that Siguiente_cod and Previa_cod exist in the activity's scenario before
        // writing any field of the activity.
        ActividadesComun.Asigna(_almacen, v_actividad, v_datos);
        return v_actividad;
    }
}
