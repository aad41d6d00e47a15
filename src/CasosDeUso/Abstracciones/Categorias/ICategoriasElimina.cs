namespace Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Categorias;

/// <summary>
/// Elimina una categoría.
/// </summary>
public interface ICategoriasElimina
{
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.InexistenciaException">La categoría no existe.</exception>
    Task EjecutaAsync(string p_categoria_cod);
}
