/*
 * Lists a planning's groups in pages. Under the store lock it resolves the planning and keeps the
 * groups carrying its code. It maps each group to a record with its category name and lets
 * DamePagina filter, sort and page them.
 */
using Dalrazo.Filtros;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Grupos;
using Dalrazo.Planner.Api.CasosDeUso.Tareas;

namespace Dalrazo.Planner.Api.CasosDeUso.Grupos;

/// <summary>
/// Los grupos de una planificación.
/// </summary>
public class GruposDameLista : IGruposDameLista
{
    private readonly Almacen _almacen;

    public GruposDameLista(Almacen p_almacen) => _almacen = p_almacen;

    public Task<IGruposDameLista.Grupo[]> EjecutaAsync(string p_planificacion_cod, Condicion? p_filtros, Ordenacion? p_orden, int? p_pagina, int? p_elementos)
    {
        lock (_almacen.Cerrojo)
        {
            Planificacion v_planificacion = _almacen.DamePlanificacion(p_planificacion_cod);
            // The query is lazy; DamePagina's ToArray runs it while still inside the lock, so the
            // lock covers the read of the group list.
            IEnumerable<Grupo> v_grupos = _almacen.Grupos.Where(v_grupo => v_grupo.Planificacion_cod == v_planificacion.Cod);
            return Task.FromResult(v_grupos
                .Select(v_grupo => new IGruposDameLista.Grupo(v_grupo.Cod, v_grupo.Planificacion_cod, v_grupo.Nombre, v_grupo.Descripcion, v_grupo.Imagen,
                    v_grupo.Categoria_cod, _almacen.DameCategoriaNom(v_grupo.Categoria_cod), v_grupo.Datos_extra))
                .DamePagina(p_filtros, p_orden, p_pagina, p_elementos));
        }
    }
}
