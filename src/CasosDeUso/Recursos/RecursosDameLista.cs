/*
 * Lists the resources of one planning, filtered, ordered and paged, each with groups and
 * capacities only when asked. The two flags depend only on the arguments, so they are resolved
 * before the lock is taken. Then, under the lock, the planning's existence is checked and its
 * resources are mapped and handed to DamePagina, which yields the array before the lock is
 * released.
 */
using Dalrazo.Filtros;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Recursos;

namespace Dalrazo.Planner.Api.CasosDeUso.Recursos;

public class RecursosDameLista : IRecursosDameLista
{
    private readonly Almacen _almacen;

    public RecursosDameLista(Almacen p_almacen) => _almacen = p_almacen;

    public Task<IRecursosDameLista.Recurso[]> EjecutaAsync(string p_planificacion_cod, Condicion? p_filtros, Ordenacion? p_orden, int? p_pagina, int? p_elementos, bool? p_extras, bool? p_extras_grupos, bool? p_extras_capacidades)
    {
        // The rule is the same as for a single resource: p_extras enables both extras, and a
        // specific flag enables only its own. Null counts as false, so all nulls give null lists.
        bool v_grupos = RecursosComun.Incluye(p_extras, p_extras_grupos);
        bool v_capacidades = RecursosComun.Incluye(p_extras, p_extras_capacidades);
        lock (_almacen.Cerrojo)
        {
            // This call is made only to throw InexistenciaException for an unknown planning.
            // Without it, an unknown planning would match no resources and return an empty list
            // instead of an error.
            RecursosComun.Planificacion(_almacen, p_planificacion_cod);
            // Only resources whose Planificacion_cod equals the given code are kept. Filters and
            // order apply to the result records built by Mapea, not to the stored resources.
            return Task.FromResult(_almacen.Recursos
                .Where(v_recurso => v_recurso.Planificacion_cod == p_planificacion_cod)
                .Select(v_recurso => Mapea(_almacen, v_recurso, v_grupos, v_capacidades))
                .DamePagina(p_filtros, p_orden, p_pagina, p_elementos));
        }
    }

    /// <summary>
    /// El recurso como resultado, con sus grupos y capacidades si se piden (null si no).
    /// </summary>
    private static IRecursosDameLista.Recurso Mapea(Almacen p_almacen, Recurso p_recurso, bool p_grupos, bool p_capacidades)
    {
        // With both flags false, the two list arguments are null.
        return new IRecursosDameLista.Recurso(p_recurso.Cod, p_recurso.Planificacion_cod, p_recurso.Nombre, p_recurso.Descripcion, p_recurso.Imagen,
            p_recurso.Categoria_cod, RecursosComun.Categoria_nom(p_almacen, p_recurso.Categoria_cod), p_recurso.Inicio, p_recurso.Fin, p_recurso.Tiempo, p_recurso.Datos_extra,
            p_grupos
                ? RecursosComun.Grupos(p_almacen, p_recurso)
                    .Select(v_grupo => new IRecursosDameLista.Recurso.RecursoGrupo(v_grupo.Cod, v_grupo.Planificacion_cod, v_grupo.Nombre, v_grupo.Descripcion, v_grupo.Imagen,
                        v_grupo.Categoria_cod, RecursosComun.Categoria_nom(p_almacen, v_grupo.Categoria_cod), v_grupo.Datos_extra))
                    .ToArray()
                : null,
            p_capacidades
                ? p_recurso.Capacidades
                    .Select(v_capacidad => new IRecursosDameLista.Recurso.RecursoCapacidad(v_capacidad.Inicio, v_capacidad.Fin, v_capacidad.Tiempo))
                    .ToArray()
                : null);
    }
}
