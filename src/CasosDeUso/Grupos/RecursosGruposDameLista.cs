/*
 * Lists, in pages, the groups of any planning whose resource codes include a given resource. Under
 * the store lock it finds the resource and filters the groups. It then maps each group with its
 * category name and passes them to DamePagina.
 */
using Dalrazo.CasosDeUso.Excepciones;
using Dalrazo.Filtros;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Grupos;
using Dalrazo.Planner.Api.CasosDeUso.Tareas;

namespace Dalrazo.Planner.Api.CasosDeUso.Grupos;

/// <summary>
/// Los grupos a los que pertenece un recurso: los que lo tienen entre sus recursos.
/// </summary>
public class RecursosGruposDameLista : IRecursosGruposDameLista
{
    private readonly Almacen _almacen;

    public RecursosGruposDameLista(Almacen p_almacen) => _almacen = p_almacen;

    public Task<IRecursosGruposDameLista.Grupo[]> EjecutaAsync(string p_recurso_cod, Condicion? p_filtros, Ordenacion? p_orden, int? p_pagina, int? p_elementos)
    {
        lock (_almacen.Cerrojo)
        {
            // An unknown resource code throws InexistenciaException instead of giving an empty
            // list; a resource that is in no group gives an empty array.
            Recurso v_recurso = _almacen.Recursos.FirstOrDefault(v_recurso => v_recurso.Cod == p_recurso_cod)
                ?? throw new InexistenciaException($"No existe el recurso '{p_recurso_cod}'.");
            IEnumerable<Grupo> v_grupos = _almacen.Grupos.Where(v_grupo => v_grupo.Recursos_cod.Contains(v_recurso.Cod));
            return Task.FromResult(v_grupos
                .Select(v_grupo => new IRecursosGruposDameLista.Grupo(v_grupo.Cod, v_grupo.Planificacion_cod, v_grupo.Nombre, v_grupo.Descripcion, v_grupo.Imagen,
                    v_grupo.Categoria_cod, _almacen.DameCategoriaNom(v_grupo.Categoria_cod), v_grupo.Datos_extra))
                .DamePagina(p_filtros, p_orden, p_pagina, p_elementos));
        }
    }
}
