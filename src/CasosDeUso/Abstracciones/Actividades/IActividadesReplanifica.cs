namespace Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades;

/// <summary>
/// Pide al motor de planificación que replanifique el escenario de una actividad.
/// </summary>
public interface IActividadesReplanifica
{
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.InexistenciaException">La actividad no existe.</exception>
    Task EjecutaAsync(string p_actividad_cod);
}
