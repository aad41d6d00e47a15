/*
 * Changes one filter's values through patch operations. Modifica applies the operations to a copy,
 * rejects missing entries and checks the value count and field count with CompruebaValores. Only
 * after that does it swap the new list into the stored filter, so a failed patch leaves the filter
 * as it was. Both entry points hold the Cerrojo lock around Modifica. EjecutaAsync answers with
 * the resulting filter, while EjecutaJsonPatchAsync answers with the request operations unchanged.
 */
using Dalrazo.CasosDeUso.Excepciones;
using Dalrazo.Jsons.Modelos;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Planificaciones;

namespace Dalrazo.Planner.Api.CasosDeUso.Planificaciones;

/// <summary>
/// Aplica las operaciones a una copia de los valores del filtro, con la forma de la respuesta
/// (Valores/n/Campos/n/Valor), la comprueba y la guarda.
/// </summary>
public class PlanificacionesFiltrosModifica : IPlanificacionesFiltrosModifica
{
    private readonly Almacen _almacen;

    public PlanificacionesFiltrosModifica(Almacen p_almacen) => _almacen = p_almacen;

    public Task<IPlanificacionesFiltrosModifica.Filtro> EjecutaAsync(string p_planificacion_cod, string p_filtro_cod, JsonPatchOperacion[] p_peticion)
    {
        lock (_almacen.Cerrojo)
        {
            PlanificacionFiltro v_filtro = Modifica(p_planificacion_cod, p_filtro_cod, p_peticion);
            return Task.FromResult(new IPlanificacionesFiltrosModifica.Filtro(v_filtro.Filtro_cod, v_filtro.Valores
                .Select(v_valor => new IPlanificacionesFiltrosModifica.Filtro.Valor(v_valor.Campos
                    .Select(v_campo => new IPlanificacionesFiltrosModifica.Filtro.Valor.Campo(v_campo)).ToArray())).ToArray()));
        }
    }

    public Task<JsonPatchOperacion[]> EjecutaJsonPatchAsync(string p_planificacion_cod, string p_filtro_cod, JsonPatchOperacion[] p_peticion)
    {
        lock (_almacen.Cerrojo)
        {
            Modifica(p_planificacion_cod, p_filtro_cod, p_peticion);
            return Task.FromResult(p_peticion);
        }
    }

    /// <summary>
    /// Takes no lock of its own, so callers must hold _almacen.Cerrojo.
    /// </summary>
    private PlanificacionFiltro Modifica(string p_planificacion_cod, string p_filtro_cod, JsonPatchOperacion[] p_peticion)
    {
        Planificacion v_planificacion = _almacen.BuscaPlanificacion(p_planificacion_cod);
        PlanificacionFiltro v_filtro = v_planificacion.BuscaFiltro(p_filtro_cod);
        // Every list is new and each field is wrapped in a new Campo, so operations that edit, add
        // or remove entries change only this copy.
        FiltroModificable v_copia = new()
        {
            Valores = v_filtro.Valores.Select(v_valor => new FiltroModificable.Valor
            {
                Campos = v_valor.Campos.Select(v_campo => new FiltroModificable.Campo { Valor = v_campo }).ToList()
            }).ToList()
        };
        Parches.Aplica(v_copia, p_peticion);
        // An operation can set Valores, a value, its Campos or a single Campo to null, and any of
        // these is rejected here. This check is what the ! on Campos below relies on. A Campo
        // whose Valor is null still passes.
        if (v_copia.Valores == null || v_copia.Valores.Any(v_valor => v_valor?.Campos == null || v_valor.Campos.Any(v_campo => v_campo == null)))
        {
            throw new ParametrosIncorrectosException($"Faltan los valores del filtro '{p_filtro_cod}'.");
        }
        List<PlanificacionFiltroValor> v_valores = v_copia.Valores
            .Select(v_valor => new PlanificacionFiltroValor { Campos = v_valor.Campos!.Select(v_campo => v_campo.Valor).ToList() }).ToList();
        PlanificacionesComun.CompruebaValores(_almacen.BuscaFiltroDeConfiguracion(v_planificacion.Configuracion_cod, p_filtro_cod), v_valores);
        v_filtro.Valores = v_valores;
        return v_filtro;
    }

    /// <summary>
    /// Lo que un parche puede cambiar de un filtro de una planificación.
    /// </summary>
    public class FiltroModificable
    {
        public List<Valor>? Valores { get; set; }

        public class Valor
        {
            public List<Campo>? Campos { get; set; }
        }

        public class Campo
        {
            /// <summary>
            /// The value is untyped, so CompruebaValores checks only how many fields a value has,
            /// not what they hold.
            /// </summary>
            public object? Valor { get; set; }
        }
    }
}
