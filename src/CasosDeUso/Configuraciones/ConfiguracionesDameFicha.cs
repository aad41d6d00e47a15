/*
 * Returns one configuration by code under the store's lock. Its rules are copied into a fresh
 * array and its week text is parsed into the interface's enum. An unknown code throws
 * InexistenciaException from Busca.
 */
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Configuraciones;

namespace Dalrazo.Planner.Api.CasosDeUso.Configuraciones;

public class ConfiguracionesDameFicha : IConfiguracionesDameFicha
{
    private readonly Almacen _almacen;

    public ConfiguracionesDameFicha(Almacen p_almacen) => _almacen = p_almacen;

    public Task<IConfiguracionesDameFicha.Configuracion> EjecutaAsync(string cod)
    {
        lock (_almacen.Cerrojo)
        {
            Configuracion v_c = Configuracion.Busca(_almacen, cod);
            return Task.FromResult(new IConfiguracionesDameFicha.Configuracion(v_c.Cod, v_c.Nombre, v_c.Modo_cod, v_c.Reglas_cod.ToArray(), v_c.Particion, v_c.DameSemana<IConfiguracionesDameFicha.Configuracion.ConfiguracionSemana>()));
        }
    }
}
