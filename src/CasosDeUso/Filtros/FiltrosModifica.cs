/*
 * Edits a filter with JSON Patch operations. Both entry points take the store lock and call
 * Modifica, which fetches the filter, builds its DatosFiltro, applies the patch to that data and
 * writes it back with FiltrosComun.Asigna. EjecutaAsync returns the filter as a record;
 * EjecutaJsonPatchAsync returns the operations it was given.
 */
using Dalrazo.Jsons.Modelos;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Filtros;

namespace Dalrazo.Planner.Api.CasosDeUso.Filtros;

public class FiltrosModifica : IFiltrosModifica
{
    private readonly Almacen _almacen;

    public FiltrosModifica(Almacen p_almacen) => _almacen = p_almacen;

    public Task<IFiltrosModifica.Filtro> EjecutaAsync(string p_filtro_cod, JsonPatchOperacion[] p_operaciones)
    {
        lock (_almacen.Cerrojo)
        {
            return Task.FromResult(AResultado(Modifica(p_filtro_cod, p_operaciones)));
        }
    }

    public Task<JsonPatchOperacion[]> EjecutaJsonPatchAsync(string p_filtro_cod, JsonPatchOperacion[] p_operaciones)
    {
        lock (_almacen.Cerrojo)
        {
            // The received operations are returned unchanged once Modifica returns without
            // throwing.
            Modifica(p_filtro_cod, p_operaciones);
            return Task.FromResult(p_operaciones);
        }
    }

    /// <summary>
    /// Aplica las operaciones a los datos del filtro y los guarda si quedan bien.
    /// </summary>
    private Filtro Modifica(string p_filtro_cod, JsonPatchOperacion[] p_operaciones)
    {
        Filtro v_filtro = _almacen.DameFiltro(p_filtro_cod);
        DatosFiltro v_datos = FiltrosComun.Datos(v_filtro);
        // Parches.Aplica turns patch failures into ParametrosIncorrectosException, and it runs
        // before Asigna, so a failing operation never reaches the Asigna call.
        Parches.Aplica(v_datos, p_operaciones);
        FiltrosComun.Asigna(v_filtro, v_datos);
        return v_filtro;
    }

    /// <summary>
    /// El filtro del almacén como resultado.
    /// </summary>
    internal static IFiltrosModifica.Filtro AResultado(Filtro p_filtro)
    {
        // Enum.Parse throws when a stored name has no member in the result enum.
        return new IFiltrosModifica.Filtro(p_filtro.Cod, p_filtro.Nombre, p_filtro.Configuracion_cod, p_filtro.Seccion, p_filtro.Etiqueta_seccion, p_filtro.Etiqueta,
            Enum.Parse<IFiltrosModifica.Filtro.FiltroTipo_valores>(p_filtro.Tipo_valores), p_filtro.Cantidad_min, p_filtro.Cantidad_max, p_filtro.Repetible,
            p_filtro.Campos.Select(v_campo => new IFiltrosModifica.Filtro.Campo(v_campo.Nombre, v_campo.Etiqueta, v_campo.Nullable, Enum.Parse<IFiltrosModifica.Filtro.Campo.CampoTipo>(v_campo.Tipo),
                v_campo.Longitud_min, v_campo.Longitud_max, v_campo.Precision, v_campo.Valor_min, v_campo.Valor_max, v_campo.Patron)).ToArray());
    }
}
