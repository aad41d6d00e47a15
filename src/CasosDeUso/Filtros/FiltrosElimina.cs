/*
 * Deletes a filter together with its options. Under the store lock it looks the filter up by code
 * and removes it, then removes every entry in FiltrosOpciones and EmpresasFiltrosOpciones that
 * points at that code.
 */
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Filtros;

namespace Dalrazo.Planner.Api.CasosDeUso.Filtros;

public class FiltrosElimina : IFiltrosElimina
{
    private readonly Almacen _almacen;

    public FiltrosElimina(Almacen p_almacen) => _almacen = p_almacen;

    public Task EjecutaAsync(string p_filtro_cod)
    {
        lock (_almacen.Cerrojo)
        {
            _almacen.Filtros.Remove(_almacen.DameFiltro(p_filtro_cod));
            _almacen.FiltrosOpciones.RemoveAll(v_opcion => v_opcion.Filtro_cod == p_filtro_cod);
            _almacen.EmpresasFiltrosOpciones.RemoveAll(v_opcion => v_opcion.Filtro_cod == p_filtro_cod);
            return Task.CompletedTask;
        }
    }
}
