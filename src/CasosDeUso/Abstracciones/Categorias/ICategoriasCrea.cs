/*
 * Contract for creating a category in a configuration from a name, type, grupal flag and optional
 * extra data, returning the created category.
 */
namespace Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Categorias;

/// <summary>
/// Crea una categoría en una configuración.
/// </summary>
public interface ICategoriasCrea
{
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.InexistenciaException">La configuración no existe.</exception>
    Task<Categoria> EjecutaAsync(string p_configuracion_cod, string p_nombre, CategoriaTipo p_tipo, bool p_grupal, Dictionary<string, string>? p_datos_extra);

    /// <summary>
    /// This is a different type from the record's nested CategoriaTipo even though the members
    /// match, so an implementation has to convert between the two.
    /// </summary>
    public enum CategoriaTipo { Tarea, Recurso }

    public record Categoria(string Cod, string Configuracion_cod, string Nombre, Categoria.CategoriaTipo Tipo, bool Grupal, Dictionary<string, string>? Datos_extra)
    {
        public enum CategoriaTipo { Tarea, Recurso }
    }
}
