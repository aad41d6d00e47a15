/*
 * Adds a new option to a filter. Under the store lock it looks up the filter and numbers the
 * option with SiguienteNumero over the numbers already used by that filter's options. It checks
 * the requested fields against the filter with ValidaCampos and only then adds the option to the
 * store.
 */
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Filtros;

namespace Dalrazo.Planner.Api.CasosDeUso.Filtros;

public class FiltrosOpcionesCrea : IFiltrosOpcionesCrea
{
    private readonly Almacen _almacen;

    public FiltrosOpcionesCrea(Almacen p_almacen) => _almacen = p_almacen;

    public Task<IFiltrosOpcionesCrea.Opcion> EjecutaAsync(string p_filtro_cod, IFiltrosOpcionesCrea.Campo[] p_campos)
    {
        lock (_almacen.Cerrojo)
        {
            Filtro v_filtro = _almacen.DameFiltro(p_filtro_cod);
            FiltroOpcion v_opcion = new()
            {
                Filtro_cod = p_filtro_cod,
                N_opcion = FiltrosComun.SiguienteNumero(_almacen.FiltrosOpciones.Where(v_otra => v_otra.Filtro_cod == p_filtro_cod).Select(v_otra => v_otra.N_opcion)),
                Campos = FiltrosComun.ValidaCampos(v_filtro, p_campos.Select(v_campo => new FiltroOpcionCampo { Nombre = v_campo.Nombre, Valor = v_campo.Valor }))
            };
            _almacen.FiltrosOpciones.Add(v_opcion);
            return Task.FromResult(AResultado(v_opcion));
        }
    }

    /// <summary>
    /// La opción del almacén como resultado.
    /// </summary>
    internal static IFiltrosOpcionesCrea.Opcion AResultado(FiltroOpcion p_opcion)
    {
        return new IFiltrosOpcionesCrea.Opcion(p_opcion.N_opcion, p_opcion.Campos.Select(v_campo => new IFiltrosOpcionesCrea.Opcion.Campo(v_campo.Valor, v_campo.Nombre)).ToArray());
    }
}
