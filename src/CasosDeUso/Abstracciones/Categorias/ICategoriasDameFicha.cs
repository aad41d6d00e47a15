namespace Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Categorias;

/// <summary>
/// Devuelve la ficha de una categoría.
/// </summary>
public interface ICategoriasDameFicha
{
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.InexistenciaException">La categoría no existe.</exception>
    Task<Categoria> EjecutaAsync(string p_categoria_cod);

    public record Categoria(string Cod, string Configuracion_cod, string Nombre, Categoria.CategoriaTipo Tipo, bool Grupal, Dictionary<string, string>? Datos_extra)
    {
        public enum CategoriaTipo { Tarea, Recurso }
    }
}
