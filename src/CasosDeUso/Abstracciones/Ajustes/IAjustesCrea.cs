using System.Text.Json;

namespace Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Ajustes;

/// <summary>
/// Crea un ajuste de un usuario con el código dado y unos datos JSON cualesquiera.
/// </summary>
public interface IAjustesCrea
{
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.InexistenciaException">No existe el usuario.</exception>
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.ParametrosIncorrectosException">El usuario ya tiene un ajuste con ese código.</exception>
    Task<Ajuste> EjecutaAsync(string p_usuario_cod, string p_ajuste_cod, JsonElement? p_datos);

    public record Ajuste(string Cod, object? Datos);
}
