/*
 * Applies JSON Patch operations to a scenario's editable fields (name, mode and rule codes). It
 * patches a detached Modificable copy, checks it with EscenariosComun.Valida, and only then writes
 * it back. If patching or validation throws, the stored scenario is left as it was. Both entry
 * points run Modifica under the store's Cerrojo lock: one returns the updated scenario, and the
 * other returns the operations it received.
 */
using Dalrazo.Jsons.Modelos;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Escenarios;

namespace Dalrazo.Planner.Api.CasosDeUso.Escenarios;

public class EscenariosModifica : IEscenariosModifica
{
    private readonly Almacen _almacen;

    public EscenariosModifica(Almacen p_almacen) => _almacen = p_almacen;

    public Task<IEscenariosModifica.Escenario> EjecutaAsync(string p_escenario_cod, JsonPatchOperacion[] p_operaciones)
    {
        lock (_almacen.Cerrojo)
        {
            Escenario v_escenario = Modifica(p_escenario_cod, p_operaciones);
            // Estado is stored as text, so Enum.Parse maps it onto the result's enum. The rule
            // codes are copied into a new array.
            return Task.FromResult(new IEscenariosModifica.Escenario(v_escenario.Cod, v_escenario.Planificacion_cod, v_escenario.Nombre, v_escenario.Modo_cod, v_escenario.Reglas_cod.ToArray(), Enum.Parse<IEscenariosModifica.Escenario.EscenarioEstado>(v_escenario.Estado)));
        }
    }

    public Task<JsonPatchOperacion[]> EjecutaJsonPatchAsync(string p_escenario_cod, JsonPatchOperacion[] p_operaciones)
    {
        lock (_almacen.Cerrojo)
        {
            Modifica(p_escenario_cod, p_operaciones);
            return Task.FromResult(p_operaciones);
        }
    }

    /// <summary>
    /// Aplica las operaciones a los campos modificables y, si quedan correctos, al escenario.
    /// </summary>
    private Escenario Modifica(string p_escenario_cod, JsonPatchOperacion[] p_operaciones)
    {
        Escenario v_escenario = EscenariosComun.Busca(_almacen, p_escenario_cod);
        // Reglas_cod is copied with ToList, so operations that add or remove rules change only the
        // copy until the write-back below.
        Modificable v_modificable = new() { Nombre = v_escenario.Nombre, Modo_cod = v_escenario.Modo_cod, Reglas_cod = v_escenario.Reglas_cod.ToList() };
        Parches.Aplica(v_modificable, p_operaciones);
        // A patch may set Reglas_cod to null. That is treated as an empty list both for validation
        // and when it is stored.
        EscenariosComun.Valida(_almacen, v_modificable.Nombre, v_modificable.Modo_cod, v_modificable.Reglas_cod ?? []);
        v_escenario.Nombre = v_modificable.Nombre!;
        v_escenario.Modo_cod = v_modificable.Modo_cod!;
        v_escenario.Reglas_cod = v_modificable.Reglas_cod ?? [];
        return v_escenario;
    }

    /// <summary>
    /// Los campos de un escenario que se pueden modificar.
    /// </summary>
    public class Modificable
    {
        public string? Nombre { get; set; }
        public string? Modo_cod { get; set; }
        public List<string>? Reglas_cod { get; set; }
    }
}
