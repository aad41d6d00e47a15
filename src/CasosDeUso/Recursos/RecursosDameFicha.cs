/*
 * Returns one resource by code, with its groups and capacities only when asked. The general flag
 * p_extras turns on both extras, and each specific flag turns on just its own. Reading and mapping
 * happen inside the store lock, and the result comes back as a completed task.
 */
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Recursos;

namespace Dalrazo.Planner.Api.CasosDeUso.Recursos;

public class RecursosDameFicha : IRecursosDameFicha
{
    private readonly Almacen _almacen;

    public RecursosDameFicha(Almacen p_almacen) => _almacen = p_almacen;

    public Task<IRecursosDameFicha.Recurso> EjecutaAsync(string p_recurso_cod, bool? p_extras, bool? p_extras_grupos, bool? p_extras_capacidades)
    {
        lock (_almacen.Cerrojo)
        {
            // Worked cases through Incluye: extras true with both specific flags null gives groups
            // and capacities. Extras null, grupos true and capacidades false gives groups only.
            // All flags null gives neither, and both lists are then null in the result rather than
            // empty. An unknown code throws InexistenciaException.
            return Task.FromResult(Mapea(_almacen, RecursosComun.Recurso(_almacen, p_recurso_cod),
                RecursosComun.Incluye(p_extras, p_extras_grupos), RecursosComun.Incluye(p_extras, p_extras_capacidades)));
        }
    }

    /// <summary>
    /// El recurso como resultado, con sus grupos y capacidades si se piden (null si no).
    /// </summary>
    private static IRecursosDameFicha.Recurso Mapea(Almacen p_almacen, Recurso p_recurso, bool p_grupos, bool p_capacidades)
    {
        // Groups require a scan of all groups by the resource code, with one category lookup per
        // group. Capacities are copied from the resource's own list.
        return new IRecursosDameFicha.Recurso(p_recurso.Cod, p_recurso.Planificacion_cod, p_recurso.Nombre, p_recurso.Descripcion, p_recurso.Imagen,
            p_recurso.Categoria_cod, RecursosComun.Categoria_nom(p_almacen, p_recurso.Categoria_cod), p_recurso.Inicio, p_recurso.Fin, p_recurso.Tiempo, p_recurso.Datos_extra,
            p_grupos
                ? RecursosComun.Grupos(p_almacen, p_recurso)
                    .Select(v_grupo => new IRecursosDameFicha.Recurso.RecursoGrupo(v_grupo.Cod, v_grupo.Planificacion_cod, v_grupo.Nombre, v_grupo.Descripcion, v_grupo.Imagen,
                        v_grupo.Categoria_cod, RecursosComun.Categoria_nom(p_almacen, v_grupo.Categoria_cod), v_grupo.Datos_extra))
                    .ToArray()
                : null,
            p_capacidades
                ? p_recurso.Capacidades
                    .Select(v_capacidad => new IRecursosDameFicha.Recurso.RecursoCapacidad(v_capacidad.Inicio, v_capacidad.Fin, v_capacidad.Tiempo))
                    .ToArray()
                : null);
    }
}
