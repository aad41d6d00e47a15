using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Hosting;
using Dalrazo.Inyecciones.Configuraciones;
using Dalrazo.Inyecciones.Modelos;
using Dalrazo.Planner.Api.Abstracciones.Configuraciones;

namespace Dalrazo.Planner.Api;

/// <summary>
/// Module entry point: ConfiguraServicios binds the "Planner" section to OpcionesPlanner at
/// startup; ConfiguraAplicacion adds nothing to the pipeline, so this module only contributes
/// configuration.
/// </summary>
public class Modulo : IModulo
{
    /// <summary>
    /// Configura los servicios del módulo.
    /// </summary>
    /// <param name="p_opciones">Proveedor de opciones.</param>
    /// <param name="p_configuracion">Opciones de configuración utilizadas.</param>
    /// <param name="p_entorno">Entorno de ejecución (por ej. "Development").</param>
    public void ConfiguraServicios(
        ProveedorDeOpcionesDeInyeccion p_opciones,
        IConfiguration p_configuracion,
        string p_entorno)
    {
        // Lectura de configuración.
        p_opciones.Opciones().Incluye<OpcionesPlanner>(config => config.GetSection("Planner"));
    }

    /// <summary>
    /// Configura la aplicación.
    /// </summary>
    /// <param name="p_opciones">Proveedor de opciones.</param>
    /// <param name="p_entorno">Entorno de ejecución (por ej. "Development").</param>
    public void ConfiguraAplicacion(ProveedorDeOpcionesDeConfiguracion p_opciones, IHostEnvironment p_entorno)
    {
    }
}
