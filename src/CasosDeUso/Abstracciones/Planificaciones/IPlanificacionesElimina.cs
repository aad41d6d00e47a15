namespace Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Planificaciones;

/// <summary>
/// Elimina una planificación con sus artículos, recursos, tareas, grupos y escenarios.
/// </summary>
public interface IPlanificacionesElimina
{
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.InexistenciaException">La planificación no existe.</exception>
    Task EjecutaAsync(string p_planificacion_cod);
}
