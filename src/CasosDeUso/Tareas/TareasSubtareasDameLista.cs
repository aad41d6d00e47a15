using Dalrazo.Filtros;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Tareas;

namespace Dalrazo.Planner.Api.CasosDeUso.Tareas;

/// <summary>
/// Las subtareas de una tarea con sus tiempos, que trae la carga de la planificación.
/// </summary>
public class TareasSubtareasDameLista : ITareasSubtareasDameLista
{
    private readonly Almacen _almacen;

    public TareasSubtareasDameLista(Almacen p_almacen) => _almacen = p_almacen;

    public Task<ITareasSubtareasDameLista.Subtarea[]> EjecutaAsync(string p_tarea_cod, Condicion? p_filtros, Ordenacion? p_orden, int? p_pagina, int? p_elementos)
    {
        lock (_almacen.Cerrojo)
        {
            return Task.FromResult(_almacen.DameTarea(p_tarea_cod).Subtareas
                .Select(v_subtarea => new ITareasSubtareasDameLista.Subtarea(v_subtarea.Subtarea_cod, v_subtarea.Tiempo))
                .DamePagina(p_filtros, p_orden, p_pagina, p_elementos));
        }
    }
}
