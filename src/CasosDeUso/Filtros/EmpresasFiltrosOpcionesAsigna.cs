/*
 * Replaces all field values of one of a company's own options for a filter. Under the Cerrojo lock
 * it finds the option, validates the new values against the filter's field definitions, and then
 * overwrites Campos.
 */
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Filtros;

namespace Dalrazo.Planner.Api.CasosDeUso.Filtros;

public class EmpresasFiltrosOpcionesAsigna : IEmpresasFiltrosOpcionesAsigna
{
    private readonly Almacen _almacen;

    public EmpresasFiltrosOpcionesAsigna(Almacen p_almacen) => _almacen = p_almacen;

    public Task<IEmpresasFiltrosOpcionesAsigna.Opcion> EjecutaAsync(string p_empresa_cod, string p_filtro_cod, int p_n_opcion, IEmpresasFiltrosOpcionesAsigna.Campo[] p_campos)
    {
        lock (_almacen.Cerrojo)
        {
            EmpresaFiltroOpcion v_opcion = _almacen.DameOpcionDeEmpresa(p_empresa_cod, p_filtro_cod, p_n_opcion);
            // ValidaCampos returns one entry per filter field, in the filter's order. A field
            // missing from the request becomes null, or is rejected if it is not nullable. If
            // validation throws, the option keeps its old values.
            v_opcion.Campos = FiltrosComun.ValidaCampos(_almacen.DameFiltro(p_filtro_cod), p_campos.Select(v_campo => new FiltroOpcionCampo { Nombre = v_campo.Nombre, Valor = v_campo.Valor }));
            return Task.FromResult(AResultado(v_opcion));
        }
    }

    /// <summary>
    /// La opción del almacén como resultado.
    /// </summary>
    internal static IEmpresasFiltrosOpcionesAsigna.Opcion AResultado(EmpresaFiltroOpcion p_opcion)
    {
        // The result's Campo record takes the value before the name.
        return new IEmpresasFiltrosOpcionesAsigna.Opcion(p_opcion.N_opcion, p_opcion.Campos.Select(v_campo => new IEmpresasFiltrosOpcionesAsigna.Opcion.Campo(v_campo.Valor, v_campo.Nombre)).ToArray());
    }
}
