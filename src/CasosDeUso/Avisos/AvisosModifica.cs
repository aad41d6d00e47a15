/*
 * Applies JSON Patch operations to a notice, where only Ignorado can change, by copying it into a
 * small Modificable object, patching that and writing it back inside the store's lock.
 * EjecutaAsync returns the notice's snapshot; EjecutaJsonPatchAsync returns the operations it was
 * given.
 */
using Dalrazo.Jsons.Modelos;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Avisos;

namespace Dalrazo.Planner.Api.CasosDeUso.Avisos;

public class AvisosModifica : IAvisosModifica
{
    private readonly Almacen _almacen;

    public AvisosModifica(Almacen p_almacen) => _almacen = p_almacen;

    public Task<IAvisosModifica.Aviso> EjecutaAsync(string p_aviso_cod, JsonPatchOperacion[] p_operaciones)
    {
        lock (_almacen.Cerrojo)
        {
            Aviso v_aviso = Modifica(p_aviso_cod, p_operaciones);
            return Task.FromResult(new IAvisosModifica.Aviso(v_aviso.Cod, v_aviso.Escenario_cod, v_aviso.Tarea_cod, AvisosComun.TareaNom(_almacen, v_aviso), v_aviso.Titulo, v_aviso.Subtitulo, Enum.Parse<IAvisosModifica.Aviso.AvisoTipo>(v_aviso.Tipo), v_aviso.Recurso_cod, v_aviso.Articulo_cod, v_aviso.Fecha, v_aviso.Descripcion, v_aviso.Solucion, v_aviso.Ignorado));
        }
    }

    public Task<JsonPatchOperacion[]> EjecutaJsonPatchAsync(string p_aviso_cod, JsonPatchOperacion[] p_operaciones)
    {
        lock (_almacen.Cerrojo)
        {
            Modifica(p_aviso_cod, p_operaciones);
            // Returns the same array it received, not a computed set of changes.
            return Task.FromResult(p_operaciones);
        }
    }

    /// <summary>
    /// Aplica las operaciones al único campo modificable, Ignorado.
    /// </summary>
    private Aviso Modifica(string p_aviso_cod, JsonPatchOperacion[] p_operaciones)
    {
        // No validation step follows the patch here; the patched flag is written back directly.
        Aviso v_aviso = AvisosComun.Busca(_almacen, p_aviso_cod);
        Modificable v_modificable = new() { Ignorado = v_aviso.Ignorado };
        Parches.Aplica(v_modificable, p_operaciones);
        // Only Ignorado is copied back, so nothing a patch does to the copy can change any other
        // field of the notice.
        v_aviso.Ignorado = v_modificable.Ignorado;
        return v_aviso;
    }

    /// <summary>
    /// Los campos de un aviso que se pueden modificar.
    /// </summary>
    public class Modificable
    {
        public bool Ignorado { get; set; }
    }
}
