using System.Text.Json;

namespace Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Ajustes;

/// <summary>
/// Reemplaza los datos de un ajuste de un usuario.
/// </summary>
public interface IAjustesAsigna
{
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.InexistenciaException">No existe el usuario o el ajuste.</exception>
    Task<Ajuste> EjecutaAsync(string p_usuario_cod, string p_ajuste_cod, JsonElement? p_datos);

    public record Ajuste(string Cod, object? Datos);
}
