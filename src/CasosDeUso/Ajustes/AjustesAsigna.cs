/*
 * Replaces the data of an existing user setting under the store's lock. Ajuste.Busca finds it, and
 * Ajuste.Guardables stores a clone of the JSON, so the saved value no longer depends on the
 * request's document.
 */
using System.Text.Json;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Ajustes;

namespace Dalrazo.Planner.Api.CasosDeUso.Ajustes;

public class AjustesAsigna : IAjustesAsigna
{
    private readonly Almacen _almacen;

    public AjustesAsigna(Almacen p_almacen) => _almacen = p_almacen;

    public Task<IAjustesAsigna.Ajuste> EjecutaAsync(string p_usuario_cod, string p_ajuste_cod, JsonElement? p_datos)
    {
        lock (_almacen.Cerrojo)
        {
            Ajuste v_ajuste = Ajuste.Busca(_almacen, p_usuario_cod, p_ajuste_cod);
            v_ajuste.Datos = Ajuste.Guardables(p_datos);
            return Task.FromResult(new IAjustesAsigna.Ajuste(v_ajuste.Cod, v_ajuste.Datos));
        }
    }
}
