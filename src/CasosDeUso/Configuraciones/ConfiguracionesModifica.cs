/*
 * Applies JSON Patch operations to a configuration. Both entry points take the store's lock and
 * share Modifica: one returns the resulting configuration, the other returns the operations that
 * Parches.Aplica reports as applied. The patch works on a copy, so an exception from patching, a
 * changed code or a failed check leaves the stored configuration as it was.
 */
using Dalrazo.CasosDeUso.Excepciones;
using Dalrazo.Jsons.Modelos;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Configuraciones;

namespace Dalrazo.Planner.Api.CasosDeUso.Configuraciones;

public class ConfiguracionesModifica : IConfiguracionesModifica
{
    private readonly Almacen _almacen;

    public ConfiguracionesModifica(Almacen p_almacen) => _almacen = p_almacen;

    public Task<IConfiguracionesModifica.Configuracion> EjecutaAsync(string cod, JsonPatchOperacion[] p_operaciones)
    {
        lock (_almacen.Cerrojo)
        {
            // The list of applied operations is discarded here because only the JSON Patch entry
            // point returns it.
            Configuracion v_c = Modifica(cod, p_operaciones, out _);
            return Task.FromResult(new IConfiguracionesModifica.Configuracion(v_c.Cod, v_c.Nombre, v_c.Modo_cod, v_c.Reglas_cod.ToArray(), v_c.Particion, v_c.DameSemana<IConfiguracionesModifica.Configuracion.ConfiguracionSemana>()));
        }
    }

    public Task<JsonPatchOperacion[]> EjecutaJsonPatchAsync(string p_configuracion_cod, JsonPatchOperacion[] p_operaciones)
    {
        lock (_almacen.Cerrojo)
        {
            Modifica(p_configuracion_cod, p_operaciones, out JsonPatchOperacion[] v_aplicadas);
            return Task.FromResult(v_aplicadas);
        }
    }

    /// <summary>
    /// Aplica las operaciones a una copia y, si el resultado es válido, la guarda en lugar de la
    /// configuración (dentro de lock (Cerrojo)).
    /// </summary>
    private Configuracion Modifica(string p_cod, JsonPatchOperacion[] p_operaciones, out JsonPatchOperacion[] p_aplicadas)
    {
        Configuracion v_actual = Configuracion.Busca(_almacen, p_cod);
        Configuracion v_c = v_actual.Copia();
        p_aplicadas = Parches.Aplica(v_c, p_operaciones);
        // The code is the lookup key, so a patch that changes it is rejected before validation and
        // before the swap.
        if (v_c.Cod != v_actual.Cod)
        {
            throw new ParametrosIncorrectosException("El código de la configuración no se puede modificar.");
        }
        v_c.Comprueba(_almacen.Opciones);
        _almacen.Configuraciones[_almacen.Configuraciones.IndexOf(v_actual)] = v_c;
        return v_c;
    }
}
