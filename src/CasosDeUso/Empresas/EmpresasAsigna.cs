/*
 * Overwrites a company's name, configuration code and extra data in place under the store's lock.
 * It returns those values together with the configuration's name.
 */
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Empresas;

namespace Dalrazo.Planner.Api.CasosDeUso.Empresas;

public class EmpresasAsigna : IEmpresasAsigna
{
    private readonly Almacen _almacen;

    public EmpresasAsigna(Almacen p_almacen) => _almacen = p_almacen;

    public Task<IEmpresasAsigna.Empresa> EjecutaAsync(string p_empresa_cod, string p_nombre, string p_configuracion_cod, Dictionary<string, string>? p_datos_extra)
    {
        lock (_almacen.Cerrojo)
        {
            Empresa v_empresa = Empresa.Busca(_almacen, p_empresa_cod);
            // The configuration is resolved before any field is set, so an unknown configuration
            // code throws ParametrosIncorrectosException and the company stays unchanged.
            string v_configuracion_nom = Empresa.NombreDeConfiguracion(_almacen, p_configuracion_cod);
            v_empresa.Nombre = p_nombre;
            v_empresa.Configuracion_cod = p_configuracion_cod;
            v_empresa.Datos_extra = p_datos_extra;
            return Task.FromResult(new IEmpresasAsigna.Empresa(v_empresa.Cod, v_empresa.Nombre, v_empresa.Configuracion_cod, v_configuracion_nom, v_empresa.Datos_extra));
        }
    }
}
