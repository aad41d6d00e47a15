namespace Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Planificaciones;

/// <summary>
/// Carga del sistema de producción los datos de la planificación que ningún punto de acceso escribe.
/// </summary>
public interface IPlanificacionesRecarga
{
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.InexistenciaException">La planificación no existe.</exception>
    Task EjecutaAsync(string p_planificacion_cod);
}
