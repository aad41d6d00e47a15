/*
 * Removes a group: under the store lock it finds the group by code with DameGrupo and removes that
 * instance from the store's group list.
 */
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Grupos;
using Dalrazo.Planner.Api.CasosDeUso.Tareas;

namespace Dalrazo.Planner.Api.CasosDeUso.Grupos;

/// <summary>
/// Elimina un grupo.
/// </summary>
public class GruposElimina : IGruposElimina
{
    private readonly Almacen _almacen;

    public GruposElimina(Almacen p_almacen) => _almacen = p_almacen;

    public Task EjecutaAsync(string p_grupo_cod)
    {
        lock (_almacen.Cerrojo)
        {
            _almacen.Grupos.Remove(_almacen.DameGrupo(p_grupo_cod));
        }
        return Task.CompletedTask;
    }
}
