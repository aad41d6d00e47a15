/*
 * Replaces the field values of one option of a filter. Under the store lock it finds the option by
 * filter code and number and maps the requested fields to FiltroOpcionCampo.
 * FiltrosComun.ValidaCampos then checks them against the filter, and what it returns is stored as
 * the option's fields.
 */
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Filtros;

namespace Dalrazo.Planner.Api.CasosDeUso.Filtros;

public class FiltrosOpcionesAsigna : IFiltrosOpcionesAsigna
{
    private readonly Almacen _almacen;

    public FiltrosOpcionesAsigna(Almacen p_almacen) => _almacen = p_almacen;

    public Task<IFiltrosOpcionesAsigna.Opcion> EjecutaAsync(string p_filtro_cod, int p_n_opcion, IFiltrosOpcionesAsigna.Campo[] p_campos)
    {
        lock (_almacen.Cerrojo)
        {
            FiltroOpcion v_opcion = _almacen.DameOpcion(p_filtro_cod, p_n_opcion);
            v_opcion.Campos = FiltrosComun.ValidaCampos(_almacen.DameFiltro(p_filtro_cod), p_campos.Select(v_campo => new FiltroOpcionCampo { Nombre = v_campo.Nombre, Valor = v_campo.Valor }));
            return Task.FromResult(AResultado(v_opcion));
        }
    }

    /// <summary>
    /// La opción del almacén como resultado.
    /// </summary>
    internal static IFiltrosOpcionesAsigna.Opcion AResultado(FiltroOpcion p_opcion)
    {
        // Each result field takes the value first and the name second.
        return new IFiltrosOpcionesAsigna.Opcion(p_opcion.N_opcion, p_opcion.Campos.Select(v_campo => new IFiltrosOpcionesAsigna.Opcion.Campo(v_campo.Valor, v_campo.Nombre)).ToArray());
    }
}
