/*
 * Lists the tasks of a group in the order of the group's task codes, then filters, orders and
 * pages them. Under the store lock the group is found by code, and an unknown one throws
 * InexistenciaException. Its codes are resolved to tasks, skipping codes that match no task, and
 * each task is mapped with its category name.
 */
using Dalrazo.Filtros;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Tareas;

namespace Dalrazo.Planner.Api.CasosDeUso.Tareas;

/// <summary>
/// Las tareas miembro de un grupo, que trae la carga de la planificación.
/// </summary>
public class GruposTareasDameLista : IGruposTareasDameLista
{
    private readonly Almacen _almacen;

    public GruposTareasDameLista(Almacen p_almacen) => _almacen = p_almacen;

    public Task<IGruposTareasDameLista.Tarea[]> EjecutaAsync(string p_grupo_cod, Condicion? p_filtros, Ordenacion? p_orden, int? p_pagina, int? p_elementos)
    {
        lock (_almacen.Cerrojo)
        {
            // For example, Tareas_cod [A, X, B] with no task X yields tasks A and then B.
            IEnumerable<Tarea> v_tareas = _almacen.DameTareas(_almacen.DameGrupo(p_grupo_cod).Tareas_cod);
            return Task.FromResult(v_tareas
                .Select(v_tarea => new IGruposTareasDameLista.Tarea(v_tarea.Cod, v_tarea.Planificacion_cod, v_tarea.Nombre, v_tarea.Descripcion, v_tarea.Imagen,
                    v_tarea.Categoria_cod, _almacen.DameCategoriaNom(v_tarea.Categoria_cod), v_tarea.Creacion, v_tarea.Plazo,
                    v_tarea.Subcontratada, v_tarea.Datos_extra))
                .DamePagina(p_filtros, p_orden, p_pagina, p_elementos));
        }
    }
}
