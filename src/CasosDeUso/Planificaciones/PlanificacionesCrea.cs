/*
 * Creates a planning for an existing company, using the company's configuration, and returns it.
 * The requested filters are copied and checked with Comprueba against that configuration before
 * the planning is built, so a rejected request adds nothing. The new planning gets a code from
 * NuevoCod and the Cargando state, and it is appended to the shared store under the Cerrojo lock.
 */
using Dalrazo.CasosDeUso.Excepciones;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Planificaciones;

namespace Dalrazo.Planner.Api.CasosDeUso.Planificaciones;

/// <summary>
/// Crea la planificación con la configuración de su empresa, en estado Cargando hasta su primera carga.
/// </summary>
public class PlanificacionesCrea : IPlanificacionesCrea
{
    private readonly Almacen _almacen;

    public PlanificacionesCrea(Almacen p_almacen) => _almacen = p_almacen;

    public Task<IPlanificacionesCrea.Planificacion> EjecutaAsync(string p_empresa_cod, string p_nombre, DateOnly p_inicio, DateOnly p_fin, IPlanificacionesCrea.Filtro[] p_filtros)
    {
        lock (_almacen.Cerrojo)
        {
            // An unknown company code throws InexistenciaException before any filter is read.
            Empresa v_empresa = _almacen.Empresas.FirstOrDefault(v_empresa => v_empresa.Cod == p_empresa_cod)
                ?? throw new InexistenciaException($"No existe la empresa '{p_empresa_cod}'.");
            List<PlanificacionFiltro> v_filtros = p_filtros.Select(v_filtro => new PlanificacionFiltro
            {
                Filtro_cod = v_filtro.Filtro_cod,
                Valores = v_filtro.Valores.Select(v_valor => new PlanificacionFiltroValor { Campos = v_valor.Campos.ToList() }).ToList()
            }).ToList();
            // Checks several rules and throws if any fails. The name must have 1 to 40 characters,
            // and Fin must not come before Inicio. No filter code may be repeated. Each filter
            // must belong to the company's configuration and carry an allowed number of values,
            // each with the right number of fields.
            _almacen.Comprueba(v_empresa.Configuracion_cod, p_nombre, p_inicio, p_fin, v_filtros);
            Planificacion v_planificacion = new()
            {
                Cod = _almacen.NuevoCod(),
                Empresa_cod = v_empresa.Cod,
                Configuracion_cod = v_empresa.Configuracion_cod,
                Nombre = p_nombre,
                Inicio = p_inicio,
                Fin = p_fin,
                Estado = PlanificacionesComun.Cargando,
                Filtros = v_filtros
            };
            _almacen.Planificaciones.Add(v_planificacion);
            // The task count is given as a literal 0 rather than counted with CantidadTareas.
            return Task.FromResult(new IPlanificacionesCrea.Planificacion(v_planificacion.Cod, v_planificacion.Empresa_cod, v_planificacion.Configuracion_cod,
                _almacen.ConfiguracionNom(v_planificacion), v_planificacion.Nombre, 0, v_planificacion.Inicio, v_planificacion.Fin,
                v_planificacion.Cargada, v_planificacion.Aplicada, v_planificacion.Escenario_cod,
                Enum.Parse<IPlanificacionesCrea.Planificacion.PlanificacionEstado>(v_planificacion.Estado),
                v_planificacion.Filtros.Select(v_filtro => new IPlanificacionesCrea.Planificacion.Filtro(v_filtro.Filtro_cod,
                    v_filtro.Valores.Select(v_valor => new IPlanificacionesCrea.Planificacion.Filtro.Valor(v_valor.Campos.ToArray())).ToArray())).ToArray()));
        }
    }
}
