/*
 * Returns one activity's record with only the requested extra data; the others come back null.
 */
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades;

namespace Dalrazo.Planner.Api.CasosDeUso.Actividades;

public class ActividadesDameFicha : IActividadesDameFicha
{
    private readonly Almacen _almacen;

    public ActividadesDameFicha(Almacen p_almacen) => _almacen = p_almacen;

    public Task<IActividadesDameFicha.Actividad> EjecutaAsync(string p_actividad_cod, bool? p_extras, bool? p_extras_tarea, bool? p_extras_grupos_tarea, bool? p_extras_grupos_recursos, bool? p_extras_recursos, bool? p_extras_dependientes, bool? p_extras_dependencias, bool? p_extras_subtareas, bool? p_extras_cargas, bool? p_extras_consumos, bool? p_extras_productos)
    {
        // This is built outside the lock because it reads only parameters. A true p_extras
        // includes every extra regardless of the others; for example, p_extras null and
        // p_extras_cargas true includes only Cargas.
        ActividadesComun.Extras v_extras = ActividadesComun.Extras.Crea(p_extras, p_extras_tarea, p_extras_grupos_tarea, p_extras_grupos_recursos, p_extras_recursos, p_extras_dependientes, p_extras_dependencias, p_extras_subtareas, p_extras_cargas, p_extras_consumos, p_extras_productos);
        lock (_almacen.Cerrojo)
        {
            // Throws InexistenciaException for an unknown code.
            Actividad v_actividad = ActividadesComun.Actividad(_almacen, p_actividad_cod);
            return Task.FromResult(new IActividadesDameFicha.Actividad(ActividadesComun.Ficha(_almacen, v_actividad, v_extras)));
        }
    }
}
