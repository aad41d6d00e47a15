using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Tareas;

namespace Dalrazo.Planner.Api.CasosDeUso.Tareas;

/// <summary>
/// Elimina una tarea y la quita de las dependencias de las demás tareas y de los miembros de los grupos.
/// </summary>
public class TareasElimina : ITareasElimina
{
    private readonly Almacen _almacen;

    public TareasElimina(Almacen p_almacen) => _almacen = p_almacen;

    public Task EjecutaAsync(string p_tarea_cod)
    {
        lock (_almacen.Cerrojo)
        {
            Tarea v_tarea = _almacen.DameTarea(p_tarea_cod);
            _almacen.Tareas.Remove(v_tarea);
            foreach (Tarea v_otra in _almacen.Tareas)
            {
                v_otra.Dependencias_cod.RemoveAll(v_cod => v_cod == v_tarea.Cod);
            }
            foreach (Grupo v_grupo in _almacen.Grupos)
            {
                v_grupo.Tareas_cod.RemoveAll(v_cod => v_cod == v_tarea.Cod);
            }
        }
        return Task.CompletedTask;
    }
}
