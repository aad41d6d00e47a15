/*
 * Returns a group found by code under the store lock, adding the name of its category, which
 * DameCategoriaNom reads from the stored category code.
 */
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Grupos;
using Dalrazo.Planner.Api.CasosDeUso.Tareas;

namespace Dalrazo.Planner.Api.CasosDeUso.Grupos;

/// <summary>
/// La ficha de un grupo.
/// </summary>
public class GruposDameFicha : IGruposDameFicha
{
    private readonly Almacen _almacen;

    public GruposDameFicha(Almacen p_almacen) => _almacen = p_almacen;

    public Task<IGruposDameFicha.Grupo> EjecutaAsync(string p_grupo_cod)
    {
        lock (_almacen.Cerrojo)
        {
            Grupo v_grupo = _almacen.DameGrupo(p_grupo_cod);
            return Task.FromResult(new IGruposDameFicha.Grupo(v_grupo.Cod, v_grupo.Planificacion_cod, v_grupo.Nombre, v_grupo.Descripcion, v_grupo.Imagen,
                v_grupo.Categoria_cod, _almacen.DameCategoriaNom(v_grupo.Categoria_cod), v_grupo.Datos_extra));
        }
    }
}
