/*
 * Creates a resource in a planning and returns it with its groups and capacities. Inside the store
 * lock it first checks that the planning exists, then that the category belongs to that planning's
 * configuration. Only after both checks does it build the resource with a new code from the store
 * and add it, so a failed check adds nothing. Dates, time and capacities keep whatever values
 * Recurso starts with.
 */
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Recursos;

namespace Dalrazo.Planner.Api.CasosDeUso.Recursos;

public class RecursosCrea : IRecursosCrea
{
    private readonly Almacen _almacen;

    public RecursosCrea(Almacen p_almacen) => _almacen = p_almacen;

    public Task<IRecursosCrea.Recurso> EjecutaAsync(string p_planificacion_cod, string p_nombre, string? p_descripcion, string? p_imagen, string p_categoria_cod, Dictionary<string, string>? p_datos_extra)
    {
        lock (_almacen.Cerrojo)
        {
            // This call is made only for its exception: an unknown planning throws
            // InexistenciaException before the category is checked.
            RecursosComun.Planificacion(_almacen, p_planificacion_cod);
            RecursosComun.CompruebaCategoria(_almacen, p_planificacion_cod, p_categoria_cod);
            // The code comes from the store's NuevoCod, never from the caller.
            Recurso v_recurso = new()
            {
                Cod = _almacen.NuevoCod(),
                Planificacion_cod = p_planificacion_cod,
                Nombre = p_nombre,
                Descripcion = p_descripcion,
                Imagen = p_imagen,
                Categoria_cod = p_categoria_cod,
                Datos_extra = p_datos_extra
            };
            // The add happens while still under the lock, so getting the code and inserting the
            // resource form one step for other users of the store.
            _almacen.Recursos.Add(v_recurso);
            // Groups are found by scanning all groups for the new code, so this array is empty
            // unless some group already lists that code.
            return Task.FromResult(Mapea(_almacen, v_recurso, true, true));
        }
    }

    /// <summary>
    /// El recurso como resultado, con sus grupos y capacidades si se piden (null si no).
    /// </summary>
    private static IRecursosCrea.Recurso Mapea(Almacen p_almacen, Recurso p_recurso, bool p_grupos, bool p_capacidades)
    {
        // With both flags true, the result carries arrays in both extra positions, each built
        // inside the caller's lock.
        return new IRecursosCrea.Recurso(p_recurso.Cod, p_recurso.Planificacion_cod, p_recurso.Nombre, p_recurso.Descripcion, p_recurso.Imagen,
            p_recurso.Categoria_cod, RecursosComun.Categoria_nom(p_almacen, p_recurso.Categoria_cod), p_recurso.Inicio, p_recurso.Fin, p_recurso.Tiempo, p_recurso.Datos_extra,
            p_grupos
                ? RecursosComun.Grupos(p_almacen, p_recurso)
                    .Select(v_grupo => new IRecursosCrea.Recurso.RecursoGrupo(v_grupo.Cod, v_grupo.Planificacion_cod, v_grupo.Nombre, v_grupo.Descripcion, v_grupo.Imagen,
                        v_grupo.Categoria_cod, RecursosComun.Categoria_nom(p_almacen, v_grupo.Categoria_cod), v_grupo.Datos_extra))
                    .ToArray()
                : null,
            p_capacidades
                ? p_recurso.Capacidades
                    .Select(v_capacidad => new IRecursosCrea.Recurso.RecursoCapacidad(v_capacidad.Inicio, v_capacidad.Fin, v_capacidad.Tiempo))
                    .ToArray()
                : null);
    }
}
