namespace Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Ajustes;

/// <summary>
/// Elimina un ajuste de un usuario.
/// </summary>
public interface IAjustesElimina
{
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.InexistenciaException">No existe el usuario o el ajuste.</exception>
    Task EjecutaAsync(string p_usuario_cod, string p_ajuste_cod);
}
