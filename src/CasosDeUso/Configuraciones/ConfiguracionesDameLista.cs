/*
 * Maps every stored configuration to the interface's record and pages the sequence through
 * DamePagina, using the optional filter, order, page and page size.
 */
using Dalrazo.Filtros;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Configuraciones;

namespace Dalrazo.Planner.Api.CasosDeUso.Configuraciones;

public class ConfiguracionesDameLista : IConfiguracionesDameLista
{
    private readonly Almacen _almacen;

    public ConfiguracionesDameLista(Almacen p_almacen) => _almacen = p_almacen;

    public Task<IConfiguracionesDameLista.Configuracion[]> EjecutaAsync(Condicion? p_filtros = null, Ordenacion? p_orden = null, int? p_pagina = null, int? p_elementos = null)
    {
        lock (_almacen.Cerrojo)
        {
            // Projection and paging both run inside the lock, and the result is already an array
            // when the lock is released.
            return Task.FromResult(_almacen.Configuraciones
                .Select(v_c => new IConfiguracionesDameLista.Configuracion(v_c.Cod, v_c.Nombre, v_c.Modo_cod, v_c.Reglas_cod.ToArray(), v_c.Particion, v_c.DameSemana<IConfiguracionesDameLista.Configuracion.ConfiguracionSemana>()))
                .DamePagina(p_filtros, p_orden, p_pagina, p_elementos));
        }
    }
}
