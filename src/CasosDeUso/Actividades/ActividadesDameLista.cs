/*
 * Lists a scenario's activities as records with the requested extras, filtered, sorted and paged.
 * The extras flags follow the same rule as for a single record.
 */
using Dalrazo.CasosDeUso.Excepciones;
using Dalrazo.Filtros;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades;

namespace Dalrazo.Planner.Api.CasosDeUso.Actividades;

public class ActividadesDameLista : IActividadesDameLista
{
    private readonly Almacen _almacen;

    public ActividadesDameLista(Almacen p_almacen) => _almacen = p_almacen;

    public Task<IActividadesDameLista.Actividad[]> EjecutaAsync(string p_escenario_cod, Condicion? p_filtros, Ordenacion? p_orden, int? p_pagina, int? p_elementos, bool? p_extras, bool? p_extras_tarea, bool? p_extras_grupos_tarea, bool? p_extras_grupos_recursos, bool? p_extras_recursos, bool? p_extras_dependientes, bool? p_extras_dependencias, bool? p_extras_subtareas, bool? p_extras_cargas, bool? p_extras_consumos, bool? p_extras_productos)
    {
        ActividadesComun.Extras v_extras = ActividadesComun.Extras.Crea(p_extras, p_extras_tarea, p_extras_grupos_tarea, p_extras_grupos_recursos, p_extras_recursos, p_extras_dependientes, p_extras_dependencias, p_extras_subtareas, p_extras_cargas, p_extras_consumos, p_extras_productos);
        lock (_almacen.Cerrojo)
        {
            // The scenario is checked first, so an unknown code throws InexistenciaException
            // instead of returning an empty list.
            if (!_almacen.Escenarios.Any(v_escenario => v_escenario.Cod == p_escenario_cod))
            {
                throw new InexistenciaException($"No existe el escenario '{p_escenario_cod}'.");
            }
            // A record is built for every activity of the scenario before paging, so filters and
            // sort order work on the record fields, and the cost grows with the scenario's size,
            // not the page size.
            return Task.FromResult(_almacen.Actividades
                .Where(v_actividad => v_actividad.Escenario_cod == p_escenario_cod)
                .Select(v_actividad => new IActividadesDameLista.Actividad(ActividadesComun.Ficha(_almacen, v_actividad, v_extras)))
                .DamePagina(p_filtros, p_orden, p_pagina, p_elementos));
        }
    }
}
