/*
 * Lists one user's settings, as code and stored data, as a filtered, ordered page under the
 * store's lock.
 */
using Dalrazo.Filtros;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Ajustes;

namespace Dalrazo.Planner.Api.CasosDeUso.Ajustes;

public class AjustesDameLista : IAjustesDameLista
{
    private readonly Almacen _almacen;

    public AjustesDameLista(Almacen p_almacen) => _almacen = p_almacen;

    public Task<IAjustesDameLista.Ajuste[]> EjecutaAsync(string p_usuario_cod, Condicion? p_filtros, Ordenacion? p_orden, int? p_pagina, int? p_elementos)
    {
        lock (_almacen.Cerrojo)
        {
            // DelUsuario checks the user first, so an unknown user fails with
            // InexistenciaException instead of yielding nothing. A known user without settings
            // yields no entries.
            return Task.FromResult(Ajuste.DelUsuario(_almacen, p_usuario_cod)
                .Select(v_ajuste => new IAjustesDameLista.Ajuste(v_ajuste.Cod, v_ajuste.Datos))
                .DamePagina(p_filtros, p_orden, p_pagina, p_elementos));
        }
    }
}
