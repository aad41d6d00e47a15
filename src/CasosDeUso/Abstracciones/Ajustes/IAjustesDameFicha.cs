namespace Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Ajustes;

/// <summary>
/// Devuelve un ajuste de un usuario.
/// </summary>
public interface IAjustesDameFicha
{
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.InexistenciaException">No existe el usuario o el ajuste.</exception>
    Task<Ajuste> EjecutaAsync(string p_usuario_cod, string p_ajuste_cod);

    public record Ajuste(string Cod, object? Datos);
}
