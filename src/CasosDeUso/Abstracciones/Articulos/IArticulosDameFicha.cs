namespace Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Articulos;

/// <summary>
/// Devuelve la ficha de un artículo.
/// </summary>
public interface IArticulosDameFicha
{
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.InexistenciaException">El artículo no existe.</exception>
    Task<Articulo> EjecutaAsync(string p_articulo_cod);

    public record Articulo(string Cod, string Planificacion_cod, string Nombre, string? Descripcion, string? Imagen, string Unidad, Dictionary<string, string>? Datos_extra);
}
