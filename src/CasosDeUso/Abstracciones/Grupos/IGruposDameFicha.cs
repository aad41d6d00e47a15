namespace Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Grupos;

/// <summary>
/// Devuelve la ficha de un grupo.
/// </summary>
public interface IGruposDameFicha
{
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.InexistenciaException">No existe el grupo.</exception>
    Task<Grupo> EjecutaAsync(string p_grupo_cod);

    public record Grupo(string Cod, string Planificacion_cod, string Nombre, string? Descripcion, string? Imagen, string Categoria_cod,
        string Categoria_nom, Dictionary<string, string>? Datos_extra);
}
