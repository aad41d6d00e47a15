namespace Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Configuraciones;

/// <summary>
/// Elimina una configuración.
/// </summary>
public interface IConfiguracionesElimina
{
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.InexistenciaException">No existe la configuración.</exception>
    Task EjecutaAsync(string p_configuracion_cod);
}
