namespace Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Categorias;

/// <summary>
/// Sustituye el nombre, el tipo, si es grupal y los datos extra de una categoría.
/// </summary>
public interface ICategoriasAsigna
{
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.InexistenciaException">La categoría no existe.</exception>
    Task<Categoria> EjecutaAsync(string p_categoria_cod, string p_nombre, CategoriaTipo p_tipo, bool p_grupal, Dictionary<string, string>? p_datos_extra);

    public enum CategoriaTipo { Tarea, Recurso }

    public record Categoria(string Cod, string Configuracion_cod, string Nombre, Categoria.CategoriaTipo Tipo, bool Grupal, Dictionary<string, string>? Datos_extra)
    {
        public enum CategoriaTipo { Tarea, Recurso }
    }
}
