/*
 * Creates a filter under an existing configuration and returns it as a result record. All the work
 * runs inside the store lock. The configuration code is checked first, and the new filter gets a
 * fresh code from the store. ADatos turns the request arguments into a DatosFiltro,
 * FiltrosComun.Asigna writes that onto the filter, and only then is the filter added to the store.
 * AResultado reads the filter back, parsing the stored enum names.
 */
using Dalrazo.CasosDeUso.Excepciones;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Filtros;

namespace Dalrazo.Planner.Api.CasosDeUso.Filtros;

public class FiltrosCrea : IFiltrosCrea
{
    private readonly Almacen _almacen;

    public FiltrosCrea(Almacen p_almacen) => _almacen = p_almacen;

    public Task<IFiltrosCrea.Filtro> EjecutaAsync(string? p_configuracion_cod, int p_seccion, string? p_etiqueta_seccion, string? p_etiqueta, IFiltrosCrea.FiltroTipo_valores p_tipo_valores, int p_cantidad_min, int? p_cantidad_max, bool p_repetible, IFiltrosCrea.Campo[] p_campos)
    {
        lock (_almacen.Cerrojo)
        {
            // A configuration counts as existing when any stored configuration has exactly this
            // code; otherwise the request fails with InexistenciaException before anything is
            // built.
            if (!_almacen.Configuraciones.Any(v_configuracion => v_configuracion.Cod == p_configuracion_cod))
            {
                throw new InexistenciaException($"No existe la configuración '{p_configuracion_cod}'.");
            }
            Filtro v_filtro = new() { Cod = _almacen.NuevoCod(), Configuracion_cod = p_configuracion_cod! };
            FiltrosComun.Asigna(v_filtro, ADatos(p_seccion, p_etiqueta_seccion, p_etiqueta, p_tipo_valores, p_cantidad_min, p_cantidad_max, p_repetible, p_campos));
            // Added only after Asigna returns, so if Asigna throws the store keeps no half-built
            // filter.
            _almacen.Filtros.Add(v_filtro);
            return Task.FromResult(AResultado(v_filtro));
        }
    }

    /// <summary>
    /// Los datos pedidos como datos del filtro.
    /// </summary>
    internal static DatosFiltro ADatos(int p_seccion, string? p_etiqueta_seccion, string? p_etiqueta, IFiltrosCrea.FiltroTipo_valores p_tipo_valores, int p_cantidad_min, int? p_cantidad_max, bool p_repetible, IFiltrosCrea.Campo[] p_campos)
    {
        // Enum arguments are stored as their names through ToString, and each requested field
        // becomes a FiltroCampo; an empty field array gives an empty list.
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
    internal static IFiltrosCrea.Filtro AResultado(Filtro p_filtro)
    {
        // Stored names go back to the result's own enum types with Enum.Parse, which throws when a
        // stored name has no member of that name there, so both enum types must share member
        // names.
        return new IFiltrosCrea.Filtro(p_filtro.Cod, p_filtro.Nombre, p_filtro.Configuracion_cod, p_filtro.Seccion, p_filtro.Etiqueta_seccion, p_filtro.Etiqueta,
            Enum.Parse<IFiltrosCrea.Filtro.FiltroTipo_valores>(p_filtro.Tipo_valores), p_filtro.Cantidad_min, p_filtro.Cantidad_max, p_filtro.Repetible,
            p_filtro.Campos.Select(v_campo => new IFiltrosCrea.Filtro.Campo(v_campo.Nombre, v_campo.Etiqueta, v_campo.Nullable, Enum.Parse<IFiltrosCrea.Filtro.Campo.CampoTipo>(v_campo.Tipo),
                v_campo.Longitud_min, v_campo.Longitud_max, v_campo.Precision, v_campo.Valor_min, v_campo.Valor_max, v_campo.Patron)).ToArray());
    }
}
