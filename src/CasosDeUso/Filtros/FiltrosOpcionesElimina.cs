/*
 * Deletes one option of a filter: under the store lock it finds the option by filter code and
 * number with DameOpcion and removes it from FiltrosOpciones.
 */
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Filtros;

namespace Dalrazo.Planner.Api.CasosDeUso.Filtros;

public class FiltrosOpcionesElimina : IFiltrosOpcionesElimina
{
    private readonly Almacen _almacen;

    public FiltrosOpcionesElimina(Almacen p_almacen) => _almacen = p_almacen;

    public Task EjecutaAsync(string p_filtro_cod, int p_n_opcion)
    {
        lock (_almacen.Cerrojo)
        {
            _almacen.FiltrosOpciones.Remove(_almacen.DameOpcion(p_filtro_cod, p_n_opcion));
            return Task.CompletedTask;
        }
    }
}
