/*
 * Changes a planning's name, dates and filters through patch operations. Modifica copies those
 * four into PlanificacionModificable and applies the operations to the copy. It then runs the same
 * Comprueba used by creation and assignment, and only then writes the copy back, so a rejected
 * patch leaves the stored planning as it was. EjecutaAsync answers with the updated record, and
 * EjecutaJsonPatchAsync answers with the request operations unchanged.
 */
using Dalrazo.Jsons.Modelos;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Planificaciones;

namespace Dalrazo.Planner.Api.CasosDeUso.Planificaciones;

/// <summary>
/// Aplica las operaciones a una copia de lo modificable (Nombre, Inicio, Fin y Filtros), la
/// comprueba como una asignación y la guarda.
/// </summary>
public class PlanificacionesModifica : IPlanificacionesModifica
{
    private readonly Almacen _almacen;

    public PlanificacionesModifica(Almacen p_almacen) => _almacen = p_almacen;

    public Task<IPlanificacionesModifica.Planificacion> EjecutaAsync(string p_planificacion_cod, JsonPatchOperacion[] p_peticion)
    {
        lock (_almacen.Cerrojo)
        {
            Planificacion v_planificacion = Modifica(p_planificacion_cod, p_peticion);
            return Task.FromResult(new IPlanificacionesModifica.Planificacion(v_planificacion.Cod, v_planificacion.Empresa_cod, v_planificacion.Configuracion_cod,
                _almacen.ConfiguracionNom(v_planificacion), v_planificacion.Nombre, _almacen.CantidadTareas(v_planificacion), v_planificacion.Inicio, v_planificacion.Fin,
                v_planificacion.Cargada, v_planificacion.Aplicada, v_planificacion.Escenario_cod,
                Enum.Parse<IPlanificacionesModifica.Planificacion.PlanificacionEstado>(v_planificacion.Estado),
                v_planificacion.Filtros.Select(v_filtro => new IPlanificacionesModifica.Planificacion.Filtro(v_filtro.Filtro_cod,
                    v_filtro.Valores.Select(v_valor => new IPlanificacionesModifica.Planificacion.Filtro.Valor(v_valor.Campos.ToArray())).ToArray())).ToArray()));
        }
    }

    public Task<JsonPatchOperacion[]> EjecutaJsonPatchAsync(string p_planificacion_cod, JsonPatchOperacion[] p_peticion)
    {
        lock (_almacen.Cerrojo)
        {
            Modifica(p_planificacion_cod, p_peticion);
            return Task.FromResult(p_peticion);
        }
    }

    /// <summary>
    /// Takes no lock of its own, so callers must hold _almacen.Cerrojo.
    /// </summary>
    private Planificacion Modifica(string p_planificacion_cod, JsonPatchOperacion[] p_peticion)
    {
        Planificacion v_planificacion = _almacen.BuscaPlanificacion(p_planificacion_cod);
        // Copia builds new filter, value and field lists, so operations on Filtros cannot change
        // the stored lists before the check.
        PlanificacionModificable v_copia = new()
        {
            Nombre = v_planificacion.Nombre,
            Inicio = v_planificacion.Inicio,
            Fin = v_planificacion.Fin,
            Filtros = v_planificacion.Filtros.Copia()
        };
        Parches.Aplica(v_copia, p_peticion);
        // Throws if a patch empties the name, moves Fin before Inicio, repeats a filter code, or
        // adds a filter from outside the configuration or with a wrong value count.
        _almacen.Comprueba(v_planificacion.Configuracion_cod, v_copia.Nombre, v_copia.Inicio, v_copia.Fin, v_copia.Filtros);
        // Comprueba has already rejected a null Nombre and a null Filtros, which is what these !
        // operators rely on.
        v_planificacion.Nombre = v_copia.Nombre!;
        v_planificacion.Inicio = v_copia.Inicio;
        v_planificacion.Fin = v_copia.Fin;
        v_planificacion.Filtros = v_copia.Filtros!;
        return v_planificacion;
    }

    /// <summary>
    /// Lo que un parche puede cambiar de una planificación.
    /// </summary>
    public class PlanificacionModificable
    {
        /// <summary>
        /// Only these four properties exist on the copy. The planning's codes, state and load marks
        /// are not carried over and are never written back.
        /// </summary>
        public string? Nombre { get; set; }
        public DateOnly Inicio { get; set; }
        public DateOnly Fin { get; set; }
        public List<PlanificacionFiltro>? Filtros { get; set; }
    }
}
