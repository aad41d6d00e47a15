/*
 * Lists the plannings of one company as response records and hands them to DamePagina, which
 * applies the caller's condition, order and page. The company must exist, so an unknown code
 * throws InexistenciaException instead of returning an empty list.
 */
using Dalrazo.CasosDeUso.Excepciones;
using Dalrazo.Filtros;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Planificaciones;

namespace Dalrazo.Planner.Api.CasosDeUso.Planificaciones;

public class PlanificacionesDameLista : IPlanificacionesDameLista
{
    private readonly Almacen _almacen;

    public PlanificacionesDameLista(Almacen p_almacen) => _almacen = p_almacen;

    public Task<IPlanificacionesDameLista.Planificacion[]> EjecutaAsync(string p_empresa_cod, Condicion? p_filtros, Ordenacion? p_orden, int? p_pagina, int? p_elementos)
    {
        lock (_almacen.Cerrojo)
        {
            // A company that exists but has no plannings passes this check and yields an empty
            // array.
            if (!_almacen.Empresas.Any(v_empresa => v_empresa.Cod == p_empresa_cod))
            {
                throw new InexistenciaException($"No existe la empresa '{p_empresa_cod}'.");
            }
            // Every planning of the company is mapped, including its configuration name and task
            // count, before DamePagina filters and pages. Conditions and ordering therefore work
            // on the response record. The array is built while the lock is still held.
            return Task.FromResult(_almacen.Planificaciones
                .Where(v_planificacion => v_planificacion.Empresa_cod == p_empresa_cod)
                .Select(v_planificacion => new IPlanificacionesDameLista.Planificacion(v_planificacion.Cod, v_planificacion.Empresa_cod, v_planificacion.Configuracion_cod,
                    _almacen.ConfiguracionNom(v_planificacion), v_planificacion.Nombre, _almacen.CantidadTareas(v_planificacion), v_planificacion.Inicio, v_planificacion.Fin,
                    v_planificacion.Cargada, v_planificacion.Aplicada, v_planificacion.Escenario_cod,
                    Enum.Parse<IPlanificacionesDameLista.Planificacion.PlanificacionEstado>(v_planificacion.Estado),
                    v_planificacion.Filtros.Select(v_filtro => new IPlanificacionesDameLista.Planificacion.Filtro(v_filtro.Filtro_cod,
                        v_filtro.Valores.Select(v_valor => new IPlanificacionesDameLista.Planificacion.Filtro.Valor(v_valor.Campos.ToArray())).ToArray())).ToArray()))
                .DamePagina(p_filtros, p_orden, p_pagina, p_elementos));
        }
    }
}
