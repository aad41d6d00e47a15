/*
 * Lists, in pages, the groups from any planning whose task codes include a given task. Under the
 * store lock it looks the task up with DameTarea and filters the groups. It maps each group with
 * its category name and hands them to DamePagina, which filters, sorts and pages them.
 */
using Dalrazo.Filtros;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Grupos;
using Dalrazo.Planner.Api.CasosDeUso.Tareas;

namespace Dalrazo.Planner.Api.CasosDeUso.Grupos;

/// <summary>
/// Los grupos a los que pertenece una tarea: los que la tienen entre sus tareas.
/// </summary>
public class TareasGruposDameLista : ITareasGruposDameLista
{
    private readonly Almacen _almacen;

    public TareasGruposDameLista(Almacen p_almacen) => _almacen = p_almacen;

    public Task<ITareasGruposDameLista.Grupo[]> EjecutaAsync(string p_tarea_cod, Condicion? p_filtros, Ordenacion? p_orden, int? p_pagina, int? p_elementos)
    {
        lock (_almacen.Cerrojo)
        {
            Tarea v_tarea = _almacen.DameTarea(p_tarea_cod);
            // Membership is a plain Contains on each group's list of task codes.
            IEnumerable<Grupo> v_grupos = _almacen.Grupos.Where(v_grupo => v_grupo.Tareas_cod.Contains(v_tarea.Cod));
            return Task.FromResult(v_grupos
                .Select(v_grupo => new ITareasGruposDameLista.Grupo(v_grupo.Cod, v_grupo.Planificacion_cod, v_grupo.Nombre, v_grupo.Descripcion, v_grupo.Imagen,
                    v_grupo.Categoria_cod, _almacen.DameCategoriaNom(v_grupo.Categoria_cod), v_grupo.Datos_extra))
                .DamePagina(p_filtros, p_orden, p_pagina, p_elementos));
        }
    }
}
