using Dalrazo.Filtros;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Tareas;

namespace Dalrazo.Planner.Api.CasosDeUso.Tareas;

/// <summary>
/// Los recursos que necesita una tarea, que trae la carga de la planificación, cada uno con su
/// opción por defecto y los datos del recurso de esa opción.
/// </summary>
public class TareasRecursosDameLista : ITareasRecursosDameLista
{
    private readonly Almacen _almacen;

    public TareasRecursosDameLista(Almacen p_almacen) => _almacen = p_almacen;

    public Task<ITareasRecursosDameLista.Recurso[]> EjecutaAsync(string p_tarea_cod, Condicion? p_filtros, Ordenacion? p_orden, int? p_pagina, int? p_elementos)
    {
        lock (_almacen.Cerrojo)
        {
            return Task.FromResult(_almacen.DameTarea(p_tarea_cod).Recursos
                .Select(v_recurso => new ITareasRecursosDameLista.Recurso(v_recurso.N_recurso, v_recurso.Tipo,
                    DameOpcion(v_recurso.Opciones.FirstOrDefault(v_opcion => v_opcion.N_opcion == v_recurso.N_opcion_por_defecto))))
                .DamePagina(p_filtros, p_orden, p_pagina, p_elementos));
        }
    }

    /// <summary>
    /// La opción con los datos de su recurso; nula si no hay opción.
    /// </summary>
    private ITareasRecursosDameLista.Recurso.RecursoOpcion? DameOpcion(TareaRecursoOpcion? p_opcion)
    {
        if (p_opcion == null)
        {
            return null;
        }
        Recurso? v_recurso = _almacen.Recursos.FirstOrDefault(v_recurso => v_recurso.Cod == p_opcion.Recurso_cod);
        return new ITareasRecursosDameLista.Recurso.RecursoOpcion(p_opcion.N_opcion, p_opcion.Recurso_cod, v_recurso?.Nombre ?? "",
            v_recurso?.Descripcion, v_recurso?.Imagen, p_opcion.Porcentaje, v_recurso?.Categoria_cod ?? "",
            _almacen.DameCategoriaNom(v_recurso?.Categoria_cod ?? ""));
    }
}
