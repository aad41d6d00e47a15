/*
 * Lists the options of one resource slot of a task, under the store's lock. It finds the task,
 * picks the resource with the given N_recurso and turns each option into a row with the linked
 * resource's data, the option's percentage and the category name, paged with DamePagina.
 */
using Dalrazo.CasosDeUso.Excepciones;
using Dalrazo.Filtros;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Tareas;

namespace Dalrazo.Planner.Api.CasosDeUso.Tareas;

/// <summary>
/// Las opciones de uno de los recursos que necesita una tarea, con los datos de sus recursos.
/// </summary>
public class TareasRecursosOpcionesDameLista : ITareasRecursosOpcionesDameLista
{
    private readonly Almacen _almacen;

    public TareasRecursosOpcionesDameLista(Almacen p_almacen) => _almacen = p_almacen;

    public Task<ITareasRecursosOpcionesDameLista.Opcion[]> EjecutaAsync(string p_tarea_cod, int p_n_recurso, Condicion? p_filtros, Ordenacion? p_orden, int? p_pagina, int? p_elementos)
    {
        lock (_almacen.Cerrojo)
        {
            // A task without that resource number throws InexistenciaException, which Program
            // answers with 404. If two entries share the number, the first one is used.
            TareaRecurso v_tareaRecurso = _almacen.DameTarea(p_tarea_cod).Recursos.FirstOrDefault(v_recurso => v_recurso.N_recurso == p_n_recurso)
                ?? throw new InexistenciaException($"La tarea '{p_tarea_cod}' no tiene el recurso {p_n_recurso}.");
            return Task.FromResult(v_tareaRecurso.Opciones
                .Select(v_opcion =>
                {
                    // A missing resource still yields a row with an empty name and category code,
                    // and the category name is looked up for an empty code.
                    Recurso? v_recurso = _almacen.Recursos.FirstOrDefault(v_recurso => v_recurso.Cod == v_opcion.Recurso_cod);
                    return new ITareasRecursosOpcionesDameLista.Opcion(v_opcion.N_opcion, v_opcion.Recurso_cod, v_recurso?.Nombre ?? "",
                        v_recurso?.Descripcion, v_recurso?.Imagen, v_opcion.Porcentaje, v_recurso?.Categoria_cod ?? "",
                        _almacen.DameCategoriaNom(v_recurso?.Categoria_cod ?? ""));
                })
                .DamePagina(p_filtros, p_orden, p_pagina, p_elementos));
        }
    }
}
