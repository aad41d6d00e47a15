/*
 * Applies a JSON Patch to a subtask. The editable fields are copied into a private Modificable
 * object, Parches.Aplica applies the operations, and the copy goes to Parches.Valida. The stored
 * subtask is written only after both calls return. Both entry points run Modifica under the store
 * lock: one returns the updated subtask, the other returns the operations it received.
 */
using System.ComponentModel.DataAnnotations;
using Dalrazo.Jsons.Modelos;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Subtareas;

namespace Dalrazo.Planner.Api.CasosDeUso.Subtareas;

public class SubtareasModifica : ISubtareasModifica
{
    private readonly Almacen _almacen;

    public SubtareasModifica(Almacen p_almacen) => _almacen = p_almacen;

    public Task<ISubtareasModifica.Subtarea> EjecutaAsync(string p_subtarea_cod, JsonPatchOperacion[] p_peticion)
    {
        lock (_almacen.Cerrojo)
        {
            // The updated Tipo is parsed into the result enum, so every value that Modificable
            // allows must exist there.
            Subtarea v_subtarea = Modifica(p_subtarea_cod, p_peticion);
            return Task.FromResult(new ISubtareasModifica.Subtarea(v_subtarea.Cod, v_subtarea.Configuracion_cod, v_subtarea.Nombre, v_subtarea.Ajustable,
                Enum.Parse<ISubtareasModifica.Subtarea.SubtareaTipo>(v_subtarea.Tipo), v_subtarea.Datos_extra));
        }
    }

    public Task<JsonPatchOperacion[]> EjecutaJsonPatchAsync(string p_subtarea_cod, JsonPatchOperacion[] p_patch)
    {
        lock (_almacen.Cerrojo)
        {
            // The same operations array is returned as given, not a patch recomputed from the
            // result.
            Modifica(p_subtarea_cod, p_patch);
            return Task.FromResult(p_patch);
        }
    }

    /// <summary>
    /// Aplica las operaciones a una copia de lo modificable y, si el resultado es válido, lo guarda (dentro del cerrojo).
    /// </summary>
    private Subtarea Modifica(string p_subtarea_cod, JsonPatchOperacion[] p_operaciones)
    {
        Subtarea v_subtarea = Subtarea.Busca(_almacen, p_subtarea_cod);
        // Datos_extra is copied into a new dictionary, so operations applied to the copy do not
        // change the stored dictionary before validation.
        Modificable v_copia = new()
        {
            Nombre = v_subtarea.Nombre,
            Ajustable = v_subtarea.Ajustable,
            Tipo = v_subtarea.Tipo,
            Datos_extra = v_subtarea.Datos_extra == null ? null : new(v_subtarea.Datos_extra)
        };
        Parches.Aplica(v_copia, p_operaciones);
        Parches.Valida(v_copia);
        // Nombre and Tipo carry Required, and the ! operators assume the copy passed validation
        // with both set.
        v_subtarea.Nombre = v_copia.Nombre!;
        v_subtarea.Ajustable = v_copia.Ajustable;
        v_subtarea.Tipo = v_copia.Tipo!;
        v_subtarea.Datos_extra = v_copia.Datos_extra;
        return v_subtarea;
    }

    /// <summary>
    /// Lo que un parche puede cambiar de un tipo de subtarea, con las reglas de la PUT.
    /// </summary>
    private class Modificable
    {
        /// <summary>
        /// The name is required and at most 40 characters long, so for example a 41-character name
        /// fails this annotation.
        /// </summary>
        [Required, MaxLength(40)]
        public string? Nombre { get; set; }

        public bool Ajustable { get; set; }

        /// <summary>
        /// AllowedValues limits the text to these three names, which Enum.Parse later turns into
        /// the result enum.
        /// </summary>
        [Required, AllowedValues("Unica", "Inicial", "Diaria")]
        public string? Tipo { get; set; }

        /// <summary>
        /// Replaced as a whole by the copy; null removes the extra data.
        /// </summary>
        public Dictionary<string, string>? Datos_extra { get; set; }
    }
}
