/*
 * Applies JSON Patch operations to a category by patching a copy of its editable fields,
 * validating that copy, and only then writing it back. Both entry points share Modifica inside the
 * store's lock; EjecutaAsync returns the category's snapshot and EjecutaJsonPatchAsync returns the
 * operations as received.
 */
using System.ComponentModel.DataAnnotations;
using Dalrazo.Jsons.Modelos;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Categorias;

namespace Dalrazo.Planner.Api.CasosDeUso.Categorias;

public class CategoriasModifica : ICategoriasModifica
{
    private readonly Almacen _almacen;

    public CategoriasModifica(Almacen p_almacen) => _almacen = p_almacen;

    public Task<ICategoriasModifica.Categoria> EjecutaAsync(string p_categoria_cod, JsonPatchOperacion[] p_peticion)
    {
        lock (_almacen.Cerrojo)
        {
            Categoria v_categoria = Modifica(p_categoria_cod, p_peticion);
            return Task.FromResult(new ICategoriasModifica.Categoria(v_categoria.Cod, v_categoria.Configuracion_cod, v_categoria.Nombre,
                Enum.Parse<ICategoriasModifica.Categoria.CategoriaTipo>(v_categoria.Tipo), v_categoria.Grupal, v_categoria.Datos_extra));
        }
    }

    public Task<JsonPatchOperacion[]> EjecutaJsonPatchAsync(string p_categoria_cod, JsonPatchOperacion[] p_patch)
    {
        lock (_almacen.Cerrojo)
        {
            Modifica(p_categoria_cod, p_patch);
            return Task.FromResult(p_patch);
        }
    }

    /// <summary>
    /// Aplica las operaciones a una copia de lo modificable y, si el resultado es válido, lo guarda (dentro del cerrojo).
    /// </summary>
    private Categoria Modifica(string p_categoria_cod, JsonPatchOperacion[] p_operaciones)
    {
        Categoria v_categoria = Categoria.Busca(_almacen, p_categoria_cod);
        // Datos_extra is copied into a new dictionary, so operations on its entries change only
        // the copy until the assignments below store it on the category.
        Modificable v_copia = new()
        {
            Nombre = v_categoria.Nombre,
            Tipo = v_categoria.Tipo,
            Grupal = v_categoria.Grupal,
            Datos_extra = v_categoria.Datos_extra == null ? null : new(v_categoria.Datos_extra)
        };
        Parches.Aplica(v_copia, p_operaciones);
        Parches.Valida(v_copia);
        v_categoria.Nombre = v_copia.Nombre!;
        v_categoria.Tipo = v_copia.Tipo!;
        v_categoria.Grupal = v_copia.Grupal;
        v_categoria.Datos_extra = v_copia.Datos_extra;
        return v_categoria;
    }

    /// <summary>
    /// Lo que un parche puede cambiar de una categoría, con las reglas de la PUT.
    /// </summary>
    private class Modificable
    {
        /// <summary>
        /// Required rejects null and, by default, empty or blank strings; MaxLength(40) caps the
        /// length, so e.g. a 41-character name fails.
        /// </summary>
        [Required, MaxLength(40)]
        public string? Nombre { get; set; }

        /// <summary>
        /// AllowedValues admits only these two names, matching the names EjecutaAsync parses back
        /// with Enum.Parse.
        /// </summary>
        [Required, AllowedValues("Tarea", "Recurso")]
        public string? Tipo { get; set; }

        public bool Grupal { get; set; }

        public Dictionary<string, string>? Datos_extra { get; set; }
    }
}
