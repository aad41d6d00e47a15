/*
 * Lists the subtasks of one configuration under the store lock, then filters, orders and pages
 * them. The configuration is checked first, so an unknown code throws rather than returning an
 * empty list.
 */
using Dalrazo.Filtros;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Subtareas;

namespace Dalrazo.Planner.Api.CasosDeUso.Subtareas;

public class SubtareasDameLista : ISubtareasDameLista
{
    private readonly Almacen _almacen;

    public SubtareasDameLista(Almacen p_almacen) => _almacen = p_almacen;

    public Task<ISubtareasDameLista.Subtarea[]> EjecutaAsync(string p_configuracion_cod, Condicion? p_filtros, Ordenacion? p_orden, int? p_pagina, int? p_elementos)
    {
        lock (_almacen.Cerrojo)
        {
            Subtarea.CompruebaConfiguracion(_almacen, p_configuracion_cod);
            return Task.FromResult(_almacen.Subtareas
                .Where(v_subtarea => v_subtarea.Configuracion_cod == p_configuracion_cod)
                .Select(v_subtarea => new ISubtareasDameLista.Subtarea(v_subtarea.Cod, v_subtarea.Configuracion_cod, v_subtarea.Nombre, v_subtarea.Ajustable,
                    Enum.Parse<ISubtareasDameLista.Subtarea.SubtareaTipo>(v_subtarea.Tipo), v_subtarea.Datos_extra))
                .DamePagina(p_filtros, p_orden, p_pagina, p_elementos));
        }
    }
}
