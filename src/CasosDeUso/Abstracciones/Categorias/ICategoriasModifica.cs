using Dalrazo.Jsons.Modelos;

namespace Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Categorias;

/// <summary>
/// Modifica una categoría con operaciones JSON Patch sobre Nombre, Tipo, Grupal y Datos_extra.
/// </summary>
public interface ICategoriasModifica
{
    /// <summary>
    /// Devuelve la categoría modificada.
    /// </summary>
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.InexistenciaException">La categoría no existe.</exception>
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.ParametrosIncorrectosException">Una operación falla o el resultado no es válido.</exception>
    Task<Categoria> EjecutaAsync(string p_categoria_cod, JsonPatchOperacion[] p_peticion);

    /// <summary>
    /// Devuelve las operaciones aplicadas.
    /// </summary>
    Task<JsonPatchOperacion[]> EjecutaJsonPatchAsync(string p_categoria_cod, JsonPatchOperacion[] p_patch);

    public record Categoria(string Cod, string Configuracion_cod, string Nombre, Categoria.CategoriaTipo Tipo, bool Grupal, Dictionary<string, string>? Datos_extra)
    {
        public enum CategoriaTipo { Tarea, Recurso }
    }
}
