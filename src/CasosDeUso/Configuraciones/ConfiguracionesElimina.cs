/*
 * Removes a configuration under the store's lock. An unknown code throws InexistenciaException
 * from Busca rather than being ignored. Companies still pointing at it then report an empty
 * configuration name.
 */
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Configuraciones;

namespace Dalrazo.Planner.Api.CasosDeUso.Configuraciones;

public class ConfiguracionesElimina : IConfiguracionesElimina
{
    private readonly Almacen _almacen;

    public ConfiguracionesElimina(Almacen p_almacen) => _almacen = p_almacen;

    public Task EjecutaAsync(string p_configuracion_cod)
    {
        lock (_almacen.Cerrojo)
        {
            _almacen.Configuraciones.Remove(Configuracion.Busca(_almacen, p_configuracion_cod));
        }
        return Task.CompletedTask;
    }
}
