/*
 * Returns the code and stored data of one user setting. It is found under the store's lock by
 * Ajuste.Busca, which throws InexistenciaException when the user or the setting does not exist.
 */
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Ajustes;

namespace Dalrazo.Planner.Api.CasosDeUso.Ajustes;

public class AjustesDameFicha : IAjustesDameFicha
{
    private readonly Almacen _almacen;

    public AjustesDameFicha(Almacen p_almacen) => _almacen = p_almacen;

    public Task<IAjustesDameFicha.Ajuste> EjecutaAsync(string p_usuario_cod, string p_ajuste_cod)
    {
        lock (_almacen.Cerrojo)
        {
            Ajuste v_ajuste = Ajuste.Busca(_almacen, p_usuario_cod, p_ajuste_cod);
            return Task.FromResult(new IAjustesDameFicha.Ajuste(v_ajuste.Cod, v_ajuste.Datos));
        }
    }
}
