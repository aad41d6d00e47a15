/*
 * Overwrites the editable fields of an existing resource in the shared store and returns it with
 * its groups and capacities. Inside the store lock it finds the resource, then checks that the new
 * category belongs to the configuration of the resource's planning, and only then writes. A failed
 * lookup or check therefore leaves the resource unchanged. Planning, dates, time and capacities
 * are not touched.
 */
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Recursos;

namespace Dalrazo.Planner.Api.CasosDeUso.Recursos;

public class RecursosAsigna : IRecursosAsigna
{
    private readonly Almacen _almacen;

    public RecursosAsigna(Almacen p_almacen) => _almacen = p_almacen;

    public Task<IRecursosAsigna.Recurso> EjecutaAsync(string p_recurso_cod, string p_nombre, string? p_descripcion, string? p_imagen, string p_categoria_cod, Dictionary<string, string>? p_datos_extra)
    {
        lock (_almacen.Cerrojo)
        {
            // An unknown code throws InexistenciaException.
            Recurso v_recurso = RecursosComun.Recurso(_almacen, p_recurso_cod);
            // The category is checked against the resource's own planning, not one given by the
            // caller. This must run before the assignments below so that an invalid category
            // aborts with no partial update.
            RecursosComun.CompruebaCategoria(_almacen, v_recurso.Planificacion_cod, p_categoria_cod);
            v_recurso.Nombre = p_nombre;
            // This is a whole replacement: a null descripcion, imagen or datos_extra clears the
            // stored value rather than keeping the old one.
            v_recurso.Descripcion = p_descripcion;
            v_recurso.Imagen = p_imagen;
            v_recurso.Categoria_cod = p_categoria_cod;
            // The caller's dictionary instance is stored as it is, so the caller and the store
            // share it.
            v_recurso.Datos_extra = p_datos_extra;
            // Both extras, groups and capacities, are always included in this response.
            return Task.FromResult(Mapea(_almacen, v_recurso, true, true));
        }
    }

    /// <summary>
    /// El recurso como resultado, con sus grupos y capacidades si se piden (null si no).
    /// </summary>
    private static IRecursosAsigna.Recurso Mapea(Almacen p_almacen, Recurso p_recurso, bool p_grupos, bool p_capacidades)
    {
        // Groups are found by scanning every group for this resource's code, and each one gets its
        // own category name. Capacities are copied as start, end and time. ToArray runs inside the
        // caller's lock.
        return new IRecursosAsigna.Recurso(p_recurso.Cod, p_recurso.Planificacion_cod, p_recurso.Nombre, p_recurso.Descripcion, p_recurso.Imagen,
            p_recurso.Categoria_cod, RecursosComun.Categoria_nom(p_almacen, p_recurso.Categoria_cod), p_recurso.Inicio, p_recurso.Fin, p_recurso.Tiempo, p_recurso.Datos_extra,
            p_grupos
                ? RecursosComun.Grupos(p_almacen, p_recurso)
                    .Select(v_grupo => new IRecursosAsigna.Recurso.RecursoGrupo(v_grupo.Cod, v_grupo.Planificacion_cod, v_grupo.Nombre, v_grupo.Descripcion, v_grupo.Imagen,
                        v_grupo.Categoria_cod, RecursosComun.Categoria_nom(p_almacen, v_grupo.Categoria_cod), v_grupo.Datos_extra))
                    .ToArray()
                : null,
            p_capacidades
                ? p_recurso.Capacidades
                    .Select(v_capacidad => new IRecursosAsigna.Recurso.RecursoCapacidad(v_capacidad.Inicio, v_capacidad.Fin, v_capacidad.Tiempo))
                    .ToArray()
                : null);
    }
}
