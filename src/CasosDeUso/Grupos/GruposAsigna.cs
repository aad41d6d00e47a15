/*
 * Overwrites a group's own data. Under the store lock it finds the group and resolves the
 * requested category within the group's planning. It then sets name, description, image, category
 * and extra data, and returns them with the category name.
 */
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Grupos;
using Dalrazo.Planner.Api.CasosDeUso.Tareas;

namespace Dalrazo.Planner.Api.CasosDeUso.Grupos;

/// <summary>
/// Asigna los datos de un grupo; sus miembros no cambian.
/// </summary>
public class GruposAsigna : IGruposAsigna
{
    private readonly Almacen _almacen;

    public GruposAsigna(Almacen p_almacen) => _almacen = p_almacen;

    public Task<IGruposAsigna.Grupo> EjecutaAsync(string p_grupo_cod, string p_nombre, string? p_descripcion, string? p_imagen, string p_categoria_cod,
        Dictionary<string, string>? p_datos_extra)
    {
        lock (_almacen.Cerrojo)
        {
            Grupo v_grupo = _almacen.DameGrupo(p_grupo_cod);
            // The category is resolved before any field is written, so if this lookup throws the
            // group keeps all its old values.
            Categoria v_categoria = _almacen.DameCategoriaDeGrupo(_almacen.DamePlanificacion(v_grupo.Planificacion_cod), p_categoria_cod);
            v_grupo.Nombre = p_nombre;
            v_grupo.Descripcion = p_descripcion;
            v_grupo.Imagen = p_imagen;
            v_grupo.Categoria_cod = v_categoria.Cod;
            v_grupo.Datos_extra = p_datos_extra;
            return Task.FromResult(new IGruposAsigna.Grupo(v_grupo.Cod, v_grupo.Planificacion_cod, v_grupo.Nombre, v_grupo.Descripcion, v_grupo.Imagen,
                v_grupo.Categoria_cod, v_categoria.Nombre, v_grupo.Datos_extra));
        }
    }
}
