/*
 * Replaces a scenario's name and, when they are given, its mode and rules, under the store's lock.
 * A null mode or null rule list keeps the scenario's current value.
 */
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Escenarios;

namespace Dalrazo.Planner.Api.CasosDeUso.Escenarios;

public class EscenariosAsigna : IEscenariosAsigna
{
    private readonly Almacen _almacen;

    public EscenariosAsigna(Almacen p_almacen) => _almacen = p_almacen;

    public Task<IEscenariosAsigna.Escenario> EjecutaAsync(string p_escenario_cod, string p_nombre, string? p_modo_cod, string[]? p_reglas_cod)
    {
        lock (_almacen.Cerrojo)
        {
            Escenario v_escenario = EscenariosComun.Busca(_almacen, p_escenario_cod);
            string v_modo_cod = p_modo_cod ?? v_escenario.Modo_cod;
            List<string> v_reglas_cod = p_reglas_cod?.ToList() ?? v_escenario.Reglas_cod;
            // Validation runs before any field is written, so a bad name, mode or rule leaves the
            // scenario unchanged.
            EscenariosComun.Valida(_almacen, p_nombre, v_modo_cod, v_reglas_cod);
            v_escenario.Nombre = p_nombre;
            v_escenario.Modo_cod = v_modo_cod;
            v_escenario.Reglas_cod = v_reglas_cod;
            // The stored state text is parsed into the interface's enum for the reply.
            return Task.FromResult(new IEscenariosAsigna.Escenario(v_escenario.Cod, v_escenario.Planificacion_cod, v_escenario.Nombre, v_escenario.Modo_cod, v_escenario.Reglas_cod.ToArray(), Enum.Parse<IEscenariosAsigna.Escenario.EscenarioEstado>(v_escenario.Estado)));
        }
    }
}
