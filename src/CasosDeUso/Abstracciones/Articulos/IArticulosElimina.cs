namespace Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Articulos;

/// <summary>
/// Elimina un artículo.
/// </summary>
public interface IArticulosElimina
{
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.InexistenciaException">El artículo no existe.</exception>
    Task EjecutaAsync(string p_articulo_cod);
}
