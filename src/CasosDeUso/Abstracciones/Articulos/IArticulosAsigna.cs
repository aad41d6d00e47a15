namespace Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Articulos;

/// <summary>
/// Sustituye los datos de un artículo.
/// </summary>
public interface IArticulosAsigna
{
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.InexistenciaException">El artículo no existe.</exception>
    Task<Articulo> EjecutaAsync(string p_articulo_cod, string p_nombre, string? p_descripcion, string? p_imagen, string p_unidad, Dictionary<string, string>? p_datos_extra);

    public record Articulo(string Cod, string Planificacion_cod, string Nombre, string? Descripcion, string? Imagen, string Unidad, Dictionary<string, string>? Datos_extra);
}
