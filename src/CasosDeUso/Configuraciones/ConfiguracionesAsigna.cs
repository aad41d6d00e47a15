/*
 * Replaces every editable field of an existing configuration, as a full assignment rather than a
 * partial patch. Under the store's lock it edits a copy, validates it against the catalogs in the
 * store's options, and only then swaps the copy into the list. A failed check therefore leaves the
 * stored configuration untouched.
 */
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Configuraciones;

namespace Dalrazo.Planner.Api.CasosDeUso.Configuraciones;

public class ConfiguracionesAsigna : IConfiguracionesAsigna
{
    private readonly Almacen _almacen;

    public ConfiguracionesAsigna(Almacen p_almacen) => _almacen = p_almacen;

    public Task<IConfiguracionesAsigna.Configuracion> EjecutaAsync(string cod, string p_nombre, string p_modo_cod, string[] p_reglas_cod, bool p_particion, IConfiguracionesAsigna.ConfiguracionSemana p_semana)
    {
        lock (_almacen.Cerrojo)
        {
            Configuracion v_actual = Configuracion.Busca(_almacen, cod);
            // Changes are made to the copy so that the stored object stays unchanged if Comprueba
            // throws.
            Configuracion v_c = v_actual.Copia();
            v_c.Nombre = p_nombre;
            v_c.Modo_cod = p_modo_cod;
            v_c.Reglas_cod = p_reglas_cod.ToList();
            v_c.Particion = p_particion;
            v_c.Semana = p_semana.ToString();
            v_c.Comprueba(_almacen.Opciones);
            // The validated copy takes the original's slot, so the list keeps its order.
            _almacen.Configuraciones[_almacen.Configuraciones.IndexOf(v_actual)] = v_c;
            return Task.FromResult(new IConfiguracionesAsigna.Configuracion(v_c.Cod, v_c.Nombre, v_c.Modo_cod, v_c.Reglas_cod.ToArray(), v_c.Particion, v_c.DameSemana<IConfiguracionesAsigna.Configuracion.ConfiguracionSemana>()));
        }
    }
}
