/*
 * Deletes a scenario and then every activity and warning whose Escenario_cod matches its code. All
 * three removals happen while holding the store's Cerrojo lock, so other code that takes the same
 * lock sees them as one step.
 */
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Escenarios;

namespace Dalrazo.Planner.Api.CasosDeUso.Escenarios;

public class EscenariosElimina : IEscenariosElimina
{
    private readonly Almacen _almacen;

    public EscenariosElimina(Almacen p_almacen) => _almacen = p_almacen;

    public Task EjecutaAsync(string p_escenario_cod)
    {
        lock (_almacen.Cerrojo)
        {
            _almacen.Escenarios.Remove(EscenariosComun.Busca(_almacen, p_escenario_cod));
            _almacen.Actividades.RemoveAll(v_actividad => v_actividad.Escenario_cod == p_escenario_cod);
            _almacen.Avisos.RemoveAll(v_aviso => v_aviso.Escenario_cod == p_escenario_cod);
        }
        return Task.CompletedTask;
    }
}
