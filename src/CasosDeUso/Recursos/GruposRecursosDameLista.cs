/*
 * Lists the resources that belong to one group, looked up by code, as result records without
 * groups or capacities, then filters, orders and pages them with DamePagina. The work runs
 * synchronously under the store's lock and comes back as an already completed task, so the query
 * reads one view of the shared store.
 */
using Dalrazo.CasosDeUso.Excepciones;
using Dalrazo.Filtros;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Recursos;

namespace Dalrazo.Planner.Api.CasosDeUso.Recursos;

public class GruposRecursosDameLista : IGruposRecursosDameLista
{
    private readonly Almacen _almacen;

    public GruposRecursosDameLista(Almacen p_almacen) => _almacen = p_almacen;

    public Task<IGruposRecursosDameLista.Recurso[]> EjecutaAsync(string p_grupo_cod, Condicion? p_filtros, Ordenacion? p_orden, int? p_pagina, int? p_elementos)
    {
        lock (_almacen.Cerrojo)
        {
            // An unknown group code throws InexistenciaException before any resource is read, and
            // the lock statement releases the lock as the exception leaves.
            Grupo v_grupo = _almacen.Grupos.FirstOrDefault(v_grupo => v_grupo.Cod == p_grupo_cod)
                ?? throw new InexistenciaException($"No existe el grupo '{p_grupo_cod}'.");
            // Membership is by code: resources are kept in store order, and only those whose Cod
            // appears in the group's Recursos_cod pass. A code in that list with no matching
            // resource is simply not listed. DamePagina yields the array here, so the lazy query
            // finishes before the lock is released.
            return Task.FromResult(_almacen.Recursos
                .Where(v_recurso => v_grupo.Recursos_cod.Contains(v_recurso.Cod))
                .Select(v_recurso => Mapea(_almacen, v_recurso))
                .DamePagina(p_filtros, p_orden, p_pagina, p_elementos));
        }
    }

    /// <summary>
    /// El recurso como resultado, sin grupos ni capacidades (la ruta no tiene extras).
    /// </summary>
    private static IGruposRecursosDameLista.Recurso Mapea(Almacen p_almacen, Recurso p_recurso)
    {
        // The category name comes from Categoria_nom, which gives an empty string if the category
        // no longer exists. The two trailing nulls fill the groups and capacities.
        return new IGruposRecursosDameLista.Recurso(p_recurso.Cod, p_recurso.Planificacion_cod, p_recurso.Nombre, p_recurso.Descripcion, p_recurso.Imagen,
            p_recurso.Categoria_cod, RecursosComun.Categoria_nom(p_almacen, p_recurso.Categoria_cod), p_recurso.Inicio, p_recurso.Fin, p_recurso.Tiempo, p_recurso.Datos_extra,
            null, null);
    }
}
