/*
 * Starts replanning a scenario through Replanificacion. The returned task is already complete
 * while planning continues in the background.
 */
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Escenarios;

namespace Dalrazo.Planner.Api.CasosDeUso.Escenarios;

public class EscenariosReplanifica : IEscenariosReplanifica
{
    private readonly Almacen _almacen;

    public EscenariosReplanifica(Almacen p_almacen) => _almacen = p_almacen;

    public Task EjecutaAsync(string p_escenario_cod)
    {
        new Replanificacion(_almacen).Replanifica(p_escenario_cod);
        return Task.CompletedTask;
    }
}
