namespace Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Grupos;

/// <summary>
/// Asigna los datos de un grupo; sus miembros, que trae la carga de la planificación, no cambian.
/// </summary>
public interface IGruposAsigna
{
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.InexistenciaException">No existe el grupo o la categoría.</exception>
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.ParametrosIncorrectosException">La categoría no es grupal.</exception>
    Task<Grupo> EjecutaAsync(string p_grupo_cod, string p_nombre, string? p_descripcion, string? p_imagen, string p_categoria_cod,
        Dictionary<string, string>? p_datos_extra);

    public record Grupo(string Cod, string Planificacion_cod, string Nombre, string? Descripcion, string? Imagen, string Categoria_cod,
        string Categoria_nom, Dictionary<string, string>? Datos_extra);
}
