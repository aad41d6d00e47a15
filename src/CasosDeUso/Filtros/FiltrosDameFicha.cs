/*
 * Returns one stored filter as a result record. The filter is looked up by code with the store's
 * DameFiltro inside the store lock, and AResultado maps every field and turns the stored enum
 * names back into the result's enums.
 */
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Filtros;

namespace Dalrazo.Planner.Api.CasosDeUso.Filtros;

public class FiltrosDameFicha : IFiltrosDameFicha
{
    private readonly Almacen _almacen;

    public FiltrosDameFicha(Almacen p_almacen) => _almacen = p_almacen;

    public Task<IFiltrosDameFicha.Filtro> EjecutaAsync(string p_filtro_cod)
    {
        lock (_almacen.Cerrojo)
        {
            return Task.FromResult(AResultado(_almacen.DameFiltro(p_filtro_cod)));
        }
    }

    /// <summary>
    /// El filtro del almacén como resultado.
    /// </summary>
    internal static IFiltrosDameFicha.Filtro AResultado(Filtro p_filtro)
    {
        // Enum.Parse throws when a stored type name has no matching member in the result's enum,
        // so the stored names and these enum members must agree.
        return new IFiltrosDameFicha.Filtro(p_filtro.Cod, p_filtro.Nombre, p_filtro.Configuracion_cod, p_filtro.Seccion, p_filtro.Etiqueta_seccion, p_filtro.Etiqueta,
            Enum.Parse<IFiltrosDameFicha.Filtro.FiltroTipo_valores>(p_filtro.Tipo_valores), p_filtro.Cantidad_min, p_filtro.Cantidad_max, p_filtro.Repetible,
            p_filtro.Campos.Select(v_campo => new IFiltrosDameFicha.Filtro.Campo(v_campo.Nombre, v_campo.Etiqueta, v_campo.Nullable, Enum.Parse<IFiltrosDameFicha.Filtro.Campo.CampoTipo>(v_campo.Tipo),
                v_campo.Longitud_min, v_campo.Longitud_max, v_campo.Precision, v_campo.Valor_min, v_campo.Valor_max, v_campo.Patron)).ToArray());
    }
}
