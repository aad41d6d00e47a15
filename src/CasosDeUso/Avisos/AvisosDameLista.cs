/*
 * Lists the notices of one scenario, each with its task name resolved, and pages the records
 * through DamePagina with the caller's filters, order and paging.
 */
using Dalrazo.CasosDeUso.Excepciones;
using Dalrazo.Filtros;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Avisos;

namespace Dalrazo.Planner.Api.CasosDeUso.Avisos;

public class AvisosDameLista : IAvisosDameLista
{
    private readonly Almacen _almacen;

    public AvisosDameLista(Almacen p_almacen) => _almacen = p_almacen;

    public Task<IAvisosDameLista.Aviso[]> EjecutaAsync(string p_escenario_cod, Condicion? p_filtros, Ordenacion? p_orden, int? p_pagina, int? p_elementos)
    {
        lock (_almacen.Cerrojo)
        {
            // The scenario is checked directly against the store's scenarios; an unknown code
            // throws InexistenciaException, while a scenario with no notices passes an empty
            // sequence on.
            if (!_almacen.Escenarios.Any(v_escenario => v_escenario.Cod == p_escenario_cod))
                throw new InexistenciaException($"No existe el escenario '{p_escenario_cod}'.");
            // TareaNom scans the tasks once for each notice, all while the lock is held.
            return Task.FromResult(_almacen.Avisos
                .Where(v_aviso => v_aviso.Escenario_cod == p_escenario_cod)
                .Select(v_aviso => new IAvisosDameLista.Aviso(v_aviso.Cod, v_aviso.Escenario_cod, v_aviso.Tarea_cod, AvisosComun.TareaNom(_almacen, v_aviso), v_aviso.Titulo, v_aviso.Subtitulo, Enum.Parse<IAvisosDameLista.Aviso.AvisoTipo>(v_aviso.Tipo), v_aviso.Recurso_cod, v_aviso.Articulo_cod, v_aviso.Fecha, v_aviso.Descripcion, v_aviso.Solucion, v_aviso.Ignorado))
                .DamePagina(p_filtros, p_orden, p_pagina, p_elementos));
        }
    }
}
