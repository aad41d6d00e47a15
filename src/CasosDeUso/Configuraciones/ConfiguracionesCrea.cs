/*
 * Builds a configuration from the given values, validates it against the catalogs in the store's
 * options, gives it a fresh code and appends it to the store's list, then returns the stored
 * values.
 */
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Configuraciones;

namespace Dalrazo.Planner.Api.CasosDeUso.Configuraciones;

public class ConfiguracionesCrea : IConfiguracionesCrea
{
    private readonly Almacen _almacen;

    public ConfiguracionesCrea(Almacen p_almacen) => _almacen = p_almacen;

    public Task<IConfiguracionesCrea.Configuracion> EjecutaAsync(string nombre, string modo_cod, string[] reglas_cod, bool particion, IConfiguracionesCrea.ConfiguracionSemana semana)
    {
        Configuracion v_c = new()
        {
            Nombre = nombre,
            Modo_cod = modo_cod,
            Reglas_cod = reglas_cod.ToList(),
            Particion = particion,
            Semana = semana.ToString()
        };
        // Validation runs before a code is assigned and outside the lock, so invalid input throws
        // before anything is added to the list.
        v_c.Comprueba(_almacen.Opciones);
        v_c.Cod = _almacen.NuevoCod();
        lock (_almacen.Cerrojo)
        {
            _almacen.Configuraciones.Add(v_c);
        }
        return Task.FromResult(new IConfiguracionesCrea.Configuracion(v_c.Cod, v_c.Nombre, v_c.Modo_cod, v_c.Reglas_cod.ToArray(), v_c.Particion, v_c.DameSemana<IConfiguracionesCrea.Configuracion.ConfiguracionSemana>()));
    }
}
