namespace Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Usuarios;

/// <summary>
/// Devuelve la ficha del usuario identificado.
/// </summary>
public interface IUsuariosDameFichaYo
{
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.InexistenciaException">Ningún usuario tiene el nombre identificado.</exception>
    Task<Usuario> EjecutaAsync();

    public record Usuario(string Cod, string Nombre, string Id_autenticacion, string? Imagen, string? Idioma, string? Empresa_cod);
}
