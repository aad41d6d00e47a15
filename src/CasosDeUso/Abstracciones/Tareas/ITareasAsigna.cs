namespace Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Tareas;

/// <summary>
/// Asigna los datos de una tarea; sus sub-listas, que trae la carga de la planificación, no cambian.
/// </summary>
public interface ITareasAsigna
{
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.InexistenciaException">No existe la tarea o la categoría.</exception>
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.ParametrosIncorrectosException">La categoría no es de tareas.</exception>
    Task<Tarea> EjecutaAsync(string? p_tarea_cod, string? p_nombre, string? p_descripcion, string? p_imagen, string? p_categoria_cod,
        DateTime p_creacion, DateTime? p_plazo, bool p_subcontratada, Dictionary<string, string>? p_datos_extra);

    public record Tarea(string Cod, string Planificacion_cod, string Nombre, string? Descripcion, string? Imagen, string Categoria_cod,
        string Categoria_nom, DateTime Creacion, DateTime? Plazo, bool Subcontratada, Dictionary<string, string>? Datos_extra);
}
