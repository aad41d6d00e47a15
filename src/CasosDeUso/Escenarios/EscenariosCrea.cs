/*
 * Creates a scenario in a planning, optionally starting from another scenario of the same
 * planning. When a source is given, its activities and warnings are copied with new codes. The new
 * scenario starts as Planificado.
 */
using Dalrazo.CasosDeUso.Excepciones;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Escenarios;

namespace Dalrazo.Planner.Api.CasosDeUso.Escenarios;

public class EscenariosCrea : IEscenariosCrea
{
    private readonly Almacen _almacen;

    public EscenariosCrea(Almacen p_almacen) => _almacen = p_almacen;

    public Task<IEscenariosCrea.Escenario> EjecutaAsync(string p_planificacion_cod, string? p_escenario_cod, string p_nombre, string? p_modo_cod, string[]? p_reglas_cod)
    {
        lock (_almacen.Cerrojo)
        {
            Planificacion v_planificacion = _almacen.Planificaciones.FirstOrDefault(v_planificacion => v_planificacion.Cod == p_planificacion_cod)
                ?? throw new InexistenciaException($"No existe la planificación '{p_planificacion_cod}'.");
            Escenario? v_origen = null;
            // A source scenario must exist and belong to the same planning; otherwise
            // InexistenciaException or ParametrosIncorrectosException is thrown before anything is
            // created.
            if (p_escenario_cod != null)
            {
                v_origen = EscenariosComun.Busca(_almacen, p_escenario_cod);
                if (v_origen.Planificacion_cod != p_planificacion_cod)
                    throw new ParametrosIncorrectosException($"El escenario '{p_escenario_cod}' es de otra planificación.");
            }
            // Sin modo o reglas se toman los del escenario de partida o, sin él, los de la configuración.
            Configuracion? v_configuracion = _almacen.Configuraciones.FirstOrDefault(v_configuracion => v_configuracion.Cod == v_planificacion.Configuracion_cod);
            // Example: with no rules given, no source, and a configuration whose rules are R1 and
            // R2, the scenario gets its own list R1, R2; if that configuration is also missing,
            // the list is empty.
            Escenario v_escenario = new()
            {
                Cod = _almacen.NuevoCod(),
                Planificacion_cod = p_planificacion_cod,
                Nombre = p_nombre,
                Modo_cod = p_modo_cod ?? v_origen?.Modo_cod ?? v_configuracion?.Modo_cod ?? "",
                Reglas_cod = (p_reglas_cod ?? v_origen?.Reglas_cod.ToArray() ?? v_configuracion?.Reglas_cod.ToArray() ?? []).ToList(),
                Estado = "Planificado"
            };
            // Validation comes before the add, so a mode or rule missing from the catalogs throws
            // and nothing is stored.
            EscenariosComun.Valida(_almacen, v_escenario.Nombre, v_escenario.Modo_cod, v_escenario.Reglas_cod);
            _almacen.Escenarios.Add(v_escenario);
            // Activities are copied only after the scenario is in the list, and only when a source
            // scenario was given.
            if (v_origen != null)
                EscenariosComun.CopiaActividades(_almacen, v_origen.Cod, v_escenario.Cod);
            return Task.FromResult(new IEscenariosCrea.Escenario(v_escenario.Cod, v_escenario.Planificacion_cod, v_escenario.Nombre, v_escenario.Modo_cod, v_escenario.Reglas_cod.ToArray(), Enum.Parse<IEscenariosCrea.Escenario.EscenarioEstado>(v_escenario.Estado)));
        }
    }
}
