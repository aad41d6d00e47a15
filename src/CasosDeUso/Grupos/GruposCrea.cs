/*
 * Creates a group in a planning. Under the store lock it resolves the planning and the requested
 * category within it, builds the group with a fresh code from the store and adds it. It returns
 * the group's data with the category name.
 */
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Grupos;
using Dalrazo.Planner.Api.CasosDeUso.Tareas;

namespace Dalrazo.Planner.Api.CasosDeUso.Grupos;

/// <summary>
/// Crea un grupo en una planificación; sus miembros los trae luego la carga de la planificación.
/// </summary>
public class GruposCrea : IGruposCrea
{
    private readonly Almacen _almacen;

    public GruposCrea(Almacen p_almacen) => _almacen = p_almacen;

    public Task<IGruposCrea.Grupo> EjecutaAsync(string p_planificacion_cod, string p_nombre, string? p_descripcion, string? p_imagen, string p_categoria_cod,
        Dictionary<string, string>? p_datos_extra)
    {
        lock (_almacen.Cerrojo)
        {
            Planificacion v_planificacion = _almacen.DamePlanificacion(p_planificacion_cod);
            // Both lookups run before the group is built, so if either throws no group is added.
            Categoria v_categoria = _almacen.DameCategoriaDeGrupo(v_planificacion, p_categoria_cod);
            Grupo v_grupo = new()
            {
                Cod = _almacen.NuevoCod(),
                Planificacion_cod = v_planificacion.Cod,
                Nombre = p_nombre,
                Descripcion = p_descripcion,
                Imagen = p_imagen,
                Categoria_cod = v_categoria.Cod,
                Datos_extra = p_datos_extra
            };
            _almacen.Grupos.Add(v_grupo);
            return Task.FromResult(new IGruposCrea.Grupo(v_grupo.Cod, v_grupo.Planificacion_cod, v_grupo.Nombre, v_grupo.Descripcion, v_grupo.Imagen,
                v_grupo.Categoria_cod, v_categoria.Nombre, v_grupo.Datos_extra));
        }
    }
}
