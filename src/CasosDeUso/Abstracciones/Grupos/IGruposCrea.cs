namespace Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Grupos;

/// <summary>
/// Crea un grupo en una planificación; su categoría es una categoría grupal de la configuración de
/// la planificación, y su Tipo dice si el grupo es de tareas o de recursos. Sus miembros los trae
/// la carga de la planificación.
/// </summary>
public interface IGruposCrea
{
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.InexistenciaException">No existe la planificación o la categoría.</exception>
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.ParametrosIncorrectosException">La categoría no es grupal.</exception>
    Task<Grupo> EjecutaAsync(string p_planificacion_cod, string p_nombre, string? p_descripcion, string? p_imagen, string p_categoria_cod,
        Dictionary<string, string>? p_datos_extra);

    public record Grupo(string Cod, string Planificacion_cod, string Nombre, string? Descripcion, string? Imagen, string Categoria_cod,
        string Categoria_nom, Dictionary<string, string>? Datos_extra);
}
