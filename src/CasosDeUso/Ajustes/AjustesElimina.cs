/*
 * Deletes a user's setting under the store's lock. Ajuste.Busca throws InexistenciaException when
 * the user or the setting is missing, and then nothing is removed.
 */
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Ajustes;

namespace Dalrazo.Planner.Api.CasosDeUso.Ajustes;

public class AjustesElimina : IAjustesElimina
{
    private readonly Almacen _almacen;

    public AjustesElimina(Almacen p_almacen) => _almacen = p_almacen;

    public Task EjecutaAsync(string p_usuario_cod, string p_ajuste_cod)
    {
        lock (_almacen.Cerrojo)
        {
            _almacen.Ajustes.Remove(Ajuste.Busca(_almacen, p_usuario_cod, p_ajuste_cod));
        }
        return Task.CompletedTask;
    }
}
