/*
 * Replaces a filter's definition: section, labels, value kind, quantity limits, repeatability and
 * field definitions. ADatos turns the request into DatosFiltro, writing the enums as their names.
 * FiltrosComun.Asigna then validates that data and writes it into the stored filter under the
 * Cerrojo lock. Finally, AResultado parses the stored texts back into the result's enums.
 */
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Filtros;

namespace Dalrazo.Planner.Api.CasosDeUso.Filtros;

public class FiltrosAsigna : IFiltrosAsigna
{
    private readonly Almacen _almacen;

    public FiltrosAsigna(Almacen p_almacen) => _almacen = p_almacen;

    public Task<IFiltrosAsigna.Filtro> EjecutaAsync(string p_filtro_cod, int p_seccion, string? p_etiqueta_seccion, string? p_etiqueta, IFiltrosAsigna.FiltroTipo_valores p_tipo_valores, int p_cantidad_min, int? p_cantidad_max, bool p_repetible, IFiltrosAsigna.Campo[] p_campos)
    {
        lock (_almacen.Cerrojo)
        {
            Filtro v_filtro = _almacen.DameFiltro(p_filtro_cod);
            // Asigna does all its checks before writing any field, so a rejected request leaves
            // the filter unchanged. It renames the filter to "Filtro" plus its code, and the
            // fields to Campo1, Campo2 and so on by position. Existing options of this filter are
            // not revalidated here.
            FiltrosComun.Asigna(v_filtro, ADatos(p_seccion, p_etiqueta_seccion, p_etiqueta, p_tipo_valores, p_cantidad_min, p_cantidad_max, p_repetible, p_campos));
            return Task.FromResult(AResultado(v_filtro));
        }
    }

    /// <summary>
    /// Los datos pedidos como datos del filtro.
    /// </summary>
    internal static DatosFiltro ADatos(int p_seccion, string? p_etiqueta_seccion, string? p_etiqueta, IFiltrosAsigna.FiltroTipo_valores p_tipo_valores, int p_cantidad_min, int? p_cantidad_max, bool p_repetible, IFiltrosAsigna.Campo[] p_campos)
    {
        return new DatosFiltro
        {
            Seccion = p_seccion, Etiqueta_seccion = p_etiqueta_seccion, Etiqueta = p_etiqueta, Tipo_valores = p_tipo_valores.ToString(),
            Cantidad_min = p_cantidad_min, Cantidad_max = p_cantidad_max, Repetible = p_repetible,
            Campos = p_campos.Select(v_campo => new FiltroCampo
            {
                Etiqueta = v_campo.Etiqueta, Nullable = v_campo.Nullable, Tipo = v_campo.Tipo.ToString(), Longitud_min = v_campo.Longitud_min,
                Longitud_max = v_campo.Longitud_max, Precision = v_campo.Precision, Valor_min = v_campo.Valor_min, Valor_max = v_campo.Valor_max, Patron = v_campo.Patron
            }).ToList()
        };
    }

    /// <summary>
    /// El filtro del almacén como resultado.
    /// </summary>
    internal static IFiltrosAsigna.Filtro AResultado(Filtro p_filtro)
    {
        // Enum.Parse is case-sensitive. It succeeds because the stored texts are the list
        // spellings Asigna chose, so the enum member names must match those spellings exactly.
        return new IFiltrosAsigna.Filtro(p_filtro.Cod, p_filtro.Nombre, p_filtro.Configuracion_cod, p_filtro.Seccion, p_filtro.Etiqueta_seccion, p_filtro.Etiqueta,
            Enum.Parse<IFiltrosAsigna.Filtro.FiltroTipo_valores>(p_filtro.Tipo_valores), p_filtro.Cantidad_min, p_filtro.Cantidad_max, p_filtro.Repetible,
            p_filtro.Campos.Select(v_campo => new IFiltrosAsigna.Filtro.Campo(v_campo.Nombre, v_campo.Etiqueta, v_campo.Nullable, Enum.Parse<IFiltrosAsigna.Filtro.Campo.CampoTipo>(v_campo.Tipo),
                v_campo.Longitud_min, v_campo.Longitud_max, v_campo.Precision, v_campo.Valor_min, v_campo.Valor_max, v_campo.Patron)).ToArray());
    }
}
