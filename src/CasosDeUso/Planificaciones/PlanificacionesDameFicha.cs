/*
 * Returns one planning as a response record, read under the Cerrojo lock. The record holds its
 * codes, configuration name, current task count, dates, load and apply marks, scenario, state and
 * filter values. An unknown code throws InexistenciaException from BuscaPlanificacion.
 */
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Planificaciones;

namespace Dalrazo.Planner.Api.CasosDeUso.Planificaciones;

public class PlanificacionesDameFicha : IPlanificacionesDameFicha
{
    private readonly Almacen _almacen;

    public PlanificacionesDameFicha(Almacen p_almacen) => _almacen = p_almacen;

    public Task<IPlanificacionesDameFicha.Planificacion> EjecutaAsync(string p_planificacion_cod)
    {
        lock (_almacen.Cerrojo)
        {
            Planificacion v_planificacion = _almacen.BuscaPlanificacion(p_planificacion_cod);
            // Estado is stored as text, and Enum.Parse maps it by name onto the response enum.
            // ConfiguracionNom gives an empty name when no configuration matches.
            return Task.FromResult(new IPlanificacionesDameFicha.Planificacion(v_planificacion.Cod, v_planificacion.Empresa_cod, v_planificacion.Configuracion_cod,
                _almacen.ConfiguracionNom(v_planificacion), v_planificacion.Nombre, _almacen.CantidadTareas(v_planificacion), v_planificacion.Inicio, v_planificacion.Fin,
                v_planificacion.Cargada, v_planificacion.Aplicada, v_planificacion.Escenario_cod,
                Enum.Parse<IPlanificacionesDameFicha.Planificacion.PlanificacionEstado>(v_planificacion.Estado),
                v_planificacion.Filtros.Select(v_filtro => new IPlanificacionesDameFicha.Planificacion.Filtro(v_filtro.Filtro_cod,
                    v_filtro.Valores.Select(v_valor => new IPlanificacionesDameFicha.Planificacion.Filtro.Valor(v_valor.Campos.ToArray())).ToArray())).ToArray()));
        }
    }
}
