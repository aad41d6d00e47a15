namespace Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades;

/// <summary>
/// Asigna el tiempo de una subtarea de la actividad (la diferencia pasa al tiempo de la actividad) y devuelve la subtarea.
/// </summary>
public interface IActividadesSubtareasAsigna
{
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.InexistenciaException">La actividad o su subtarea no existe.</exception>
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.OperacionDenegadaException">La clase de subtarea no es ajustable.</exception>
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.ParametrosIncorrectosException">El tiempo es negativo.</exception>
    Task<Subtarea> EjecutaAsync(string p_actividad_cod, string p_subtarea_cod, decimal p_tiempo);

    /// <summary>
    /// Subtarea de la actividad; nombre, Ajustable y Tipo vienen de su clase de subtarea. Los demás
    /// casos de uso de subtareas de actividades devuelven esta misma forma.
    /// </summary>
    public record Subtarea(string Tarea_cod, string Subtarea_cod, string Subtarea_nom, decimal Tiempo, bool Ajustable, Subtarea.SubtareaTipo Tipo)
    {
        public enum SubtareaTipo
        {
            Unica,
            Inicial,
            Diaria
        }
    }
}
