/*
 * Returns one scenario by code under the store's lock, with its rules copied into an array and its
 * state text parsed into the interface's enum. An unknown code throws InexistenciaException from
 * EscenariosComun.Busca.
 */
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Escenarios;

namespace Dalrazo.Planner.Api.CasosDeUso.Escenarios;

public class EscenariosDameFicha : IEscenariosDameFicha
{
    private readonly Almacen _almacen;

    public EscenariosDameFicha(Almacen p_almacen) => _almacen = p_almacen;

    public Task<IEscenariosDameFicha.Escenario> EjecutaAsync(string p_escenario_cod)
    {
        lock (_almacen.Cerrojo)
        {
            Escenario v_escenario = EscenariosComun.Busca(_almacen, p_escenario_cod);
            return Task.FromResult(new IEscenariosDameFicha.Escenario(v_escenario.Cod, v_escenario.Planificacion_cod, v_escenario.Nombre, v_escenario.Modo_cod, v_escenario.Reglas_cod.ToArray(), Enum.Parse<IEscenariosDameFicha.Escenario.EscenarioEstado>(v_escenario.Estado)));
        }
    }
}
