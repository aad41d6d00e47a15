/*
 * Returns one of a company's own options for a filter, read under the Cerrojo lock.
 * DameOpcionDeEmpresa throws InexistenciaException if the company, the filter in its
 * configuration, or the option number is missing.
 */
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Filtros;

namespace Dalrazo.Planner.Api.CasosDeUso.Filtros;

public class EmpresasFiltrosOpcionesDameFicha : IEmpresasFiltrosOpcionesDameFicha
{
    private readonly Almacen _almacen;

    public EmpresasFiltrosOpcionesDameFicha(Almacen p_almacen) => _almacen = p_almacen;

    public Task<IEmpresasFiltrosOpcionesDameFicha.Opcion> EjecutaAsync(string p_empresa_cod, string p_filtro_cod, int p_n_opcion)
    {
        lock (_almacen.Cerrojo)
        {
            return Task.FromResult(AResultado(_almacen.DameOpcionDeEmpresa(p_empresa_cod, p_filtro_cod, p_n_opcion)));
        }
    }

    /// <summary>
    /// La opción del almacén como resultado.
    /// </summary>
    internal static IEmpresasFiltrosOpcionesDameFicha.Opcion AResultado(EmpresaFiltroOpcion p_opcion)
    {
        // Fields come out in stored order, which ValidaCampos sets to the filter's field order.
        // The Campo record takes the value before the name.
        return new IEmpresasFiltrosOpcionesDameFicha.Opcion(p_opcion.N_opcion, p_opcion.Campos.Select(v_campo => new IEmpresasFiltrosOpcionesDameFicha.Opcion.Campo(v_campo.Valor, v_campo.Nombre)).ToArray());
    }
}
