// Stand-in for the maker's framework (Dalrazo.Inyecciones): the module contract and the option
// providers that a module receives from the start.
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Dalrazo.Inyecciones.Configuraciones;

namespace Dalrazo.Inyecciones.Modelos
{
    /// <summary>
    /// Un módulo configura sus servicios y su aplicación.
    /// </summary>
    public interface IModulo
    {
        void ConfiguraServicios(ProveedorDeOpcionesDeInyeccion p_opciones, IConfiguration p_configuracion, string p_entorno);

        void ConfiguraAplicacion(ProveedorDeOpcionesDeConfiguracion p_opciones, IHostEnvironment p_entorno);
    }
}

namespace Dalrazo.Inyecciones.Configuraciones
{
    /// <summary>
    /// Da acceso a los servicios y a la configuración mientras se configuran los servicios.
    /// </summary>
    public class ProveedorDeOpcionesDeInyeccion
    {
        public IServiceCollection Servicios { get; }
        public IConfiguration Configuracion { get; }

        public ProveedorDeOpcionesDeInyeccion(IServiceCollection p_servicios, IConfiguration p_configuracion)
        {
            Servicios = p_servicios;
            Configuracion = p_configuracion;
        }

        public OpcionesDeInyeccion Opciones() => new(this);
    }

    /// <summary>
    /// Registra clases de opciones enlazadas a una sección de la configuración.
    /// </summary>
    public class OpcionesDeInyeccion
    {
        private readonly ProveedorDeOpcionesDeInyeccion _proveedor;

        public OpcionesDeInyeccion(ProveedorDeOpcionesDeInyeccion p_proveedor) => _proveedor = p_proveedor;

        public OpcionesDeInyeccion Incluye<T>(Func<IConfiguration, IConfiguration> p_seccion) where T : class
        {
            _proveedor.Servicios.Configure<T>(p_seccion(_proveedor.Configuracion));
            return this;
        }
    }

    /// <summary>
    /// Da acceso a la aplicación ya construida.
    /// </summary>
    public class ProveedorDeOpcionesDeConfiguracion
    {
        public IApplicationBuilder Aplicacion { get; }

        public ProveedorDeOpcionesDeConfiguracion(IApplicationBuilder p_aplicacion) => Aplicacion = p_aplicacion;
    }
}
