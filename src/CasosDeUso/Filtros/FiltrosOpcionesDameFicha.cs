/*
 * Returns one option of a filter as a result record. The option is found by filter code and option
 * number with the store's DameOpcion inside the store lock, and each field is returned as value
 * then name.
 */
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Filtros;

namespace Dalrazo.Planner.Api.CasosDeUso.Filtros;

public class FiltrosOpcionesDameFicha : IFiltrosOpcionesDameFicha
{
    private readonly Almacen _almacen;

    public FiltrosOpcionesDameFicha(Almacen p_almacen) => _almacen = p_almacen;

    public Task<IFiltrosOpcionesDameFicha.Opcion> EjecutaAsync(string p_filtro_cod, int p_n_opcion)
    {
        lock (_almacen.Cerrojo)
        {
            return Task.FromResult(AResultado(_almacen.DameOpcion(p_filtro_cod, p_n_opcion)));
        }
    }

    /// <summary>
    /// La opción del almacén como resultado.
    /// </summary>
    internal static IFiltrosOpcionesDameFicha.Opcion AResultado(FiltroOpcion p_opcion)
    {
        return new IFiltrosOpcionesDameFicha.Opcion(p_opcion.N_opcion, p_opcion.Campos.Select(v_campo => new IFiltrosOpcionesDameFicha.Opcion.Campo(v_campo.Valor, v_campo.Nombre)).ToArray());
    }
}
