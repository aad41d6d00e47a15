/*
 * Removes a subtask by code from the store under its lock; an unknown code throws
 * InexistenciaException and removes nothing.
 */
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Subtareas;

namespace Dalrazo.Planner.Api.CasosDeUso.Subtareas;

public class SubtareasElimina : ISubtareasElimina
{
    private readonly Almacen _almacen;

    public SubtareasElimina(Almacen p_almacen) => _almacen = p_almacen;

    public Task EjecutaAsync(string p_subtarea_cod)
    {
        lock (_almacen.Cerrojo)
        {
            _almacen.Subtareas.Remove(Subtarea.Busca(_almacen, p_subtarea_cod));
        }
        return Task.CompletedTask;
    }
}
