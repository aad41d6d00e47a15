namespace Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Articulos;

/// <summary>
/// Crea un artículo en una planificación.
/// </summary>
public interface IArticulosCrea
{
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.InexistenciaException">La planificación no existe.</exception>
    Task<Articulo> EjecutaAsync(string p_planificacion_cod, string p_nombre, string? p_descripcion, string? p_imagen, string p_unidad, Dictionary<string, string>? p_datos_extra);

    public record Articulo(string Cod, string Planificacion_cod, string Nombre, string? Descripcion, string? Imagen, string Unidad, Dictionary<string, string>? Datos_extra);
}
