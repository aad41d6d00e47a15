/*
 * Returns one company by code under the store's lock. Its configuration name is looked up at read
 * time and is empty when that configuration no longer exists. An unknown company code throws
 * InexistenciaException.
 */
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Empresas;

namespace Dalrazo.Planner.Api.CasosDeUso.Empresas;

public class EmpresasDameFicha : IEmpresasDameFicha
{
    private readonly Almacen _almacen;

    public EmpresasDameFicha(Almacen p_almacen) => _almacen = p_almacen;

    public Task<IEmpresasDameFicha.Empresa> EjecutaAsync(string p_empresa_cod)
    {
        lock (_almacen.Cerrojo)
        {
            Empresa v_empresa = Empresa.Busca(_almacen, p_empresa_cod);
            return Task.FromResult(new IEmpresasDameFicha.Empresa(v_empresa.Cod, v_empresa.Nombre, v_empresa.Configuracion_cod, v_empresa.Configuracion_nom(_almacen), v_empresa.Datos_extra));
        }
    }
}
