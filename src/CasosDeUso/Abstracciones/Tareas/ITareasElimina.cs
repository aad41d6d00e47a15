namespace Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Tareas;

/// <summary>
/// Elimina una tarea y la quita de las dependencias de las demás tareas y de los grupos.
/// </summary>
public interface ITareasElimina
{
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.InexistenciaException">No existe la tarea.</exception>
    Task EjecutaAsync(string p_tarea_cod);
}
