namespace Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Tareas;

/// <summary>
/// Devuelve la ficha de una tarea.
/// </summary>
public interface ITareasDameFicha
{
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.InexistenciaException">No existe la tarea.</exception>
    Task<Tarea> EjecutaAsync(string p_tarea_cod);

    public record Tarea(string Cod, string Planificacion_cod, string Nombre, string? Descripcion, string? Imagen, string Categoria_cod,
        string Categoria_nom, DateTime Creacion, DateTime? Plazo, bool Subcontratada, Dictionary<string, string>? Datos_extra);
}
