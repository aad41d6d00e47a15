/*
 * Edits the field values of a filter option with JSON Patch operations. Both entry points take the
 * store lock and call Modifica. Modifica reads the option's fields into a DatosOpcion, applies the
 * patch there, checks the patched fields against the filter with ValidaCampos and stores the
 * checked list. One entry returns the option, the other returns the operations received.
 */
using Dalrazo.Jsons.Modelos;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Filtros;

namespace Dalrazo.Planner.Api.CasosDeUso.Filtros;

public class FiltrosOpcionesModifica : IFiltrosOpcionesModifica
{
    private readonly Almacen _almacen;

    public FiltrosOpcionesModifica(Almacen p_almacen) => _almacen = p_almacen;

    public Task<IFiltrosOpcionesModifica.Opcion> EjecutaAsync(string p_filtro_cod, int p_n_opcion, JsonPatchOperacion[] p_operaciones)
    {
        lock (_almacen.Cerrojo)
        {
            return Task.FromResult(AResultado(Modifica(p_filtro_cod, p_n_opcion, p_operaciones)));
        }
    }

    public Task<JsonPatchOperacion[]> EjecutaJsonPatchAsync(string p_filtro_cod, int p_n_opcion, JsonPatchOperacion[] p_operaciones)
    {
        lock (_almacen.Cerrojo)
        {
            Modifica(p_filtro_cod, p_n_opcion, p_operaciones);
            return Task.FromResult(p_operaciones);
        }
    }

    /// <summary>
    /// Aplica las operaciones a los valores de la opción y los guarda si cuadran con el filtro.
    /// </summary>
    private FiltroOpcion Modifica(string p_filtro_cod, int p_n_opcion, JsonPatchOperacion[] p_operaciones)
    {
        FiltroOpcion v_opcion = _almacen.DameOpcion(p_filtro_cod, p_n_opcion);
        DatosOpcion v_datos = FiltrosComun.Datos(v_opcion.Campos);
        // A patch failure comes out here as ParametrosIncorrectosException, before the option's
        // fields are replaced.
        Parches.Aplica(v_datos, p_operaciones);
        // The filter is looked up only after patching, and the option keeps its old fields unless
        // ValidaCampos returns.
        v_opcion.Campos = FiltrosComun.ValidaCampos(_almacen.DameFiltro(p_filtro_cod), v_datos.Campos);
        return v_opcion;
    }

    /// <summary>
    /// La opción del almacén como resultado.
    /// </summary>
    internal static IFiltrosOpcionesModifica.Opcion AResultado(FiltroOpcion p_opcion)
    {
        return new IFiltrosOpcionesModifica.Opcion(p_opcion.N_opcion, p_opcion.Campos.Select(v_campo => new IFiltrosOpcionesModifica.Opcion.Campo(v_campo.Valor, v_campo.Nombre)).ToArray());
    }
}
