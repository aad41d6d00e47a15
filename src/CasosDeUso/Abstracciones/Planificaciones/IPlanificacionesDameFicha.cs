/*
 * Declares the lookup of one planning by its code, which returns a record with its company,
 * configuration, dates, load and apply times, state and filters.
 */
namespace Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Planificaciones;

/// <summary>
/// Devuelve la ficha de una planificación.
/// </summary>
public interface IPlanificacionesDameFicha
{
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.InexistenciaException">La planificación no existe.</exception>
    Task<Planificacion> EjecutaAsync(string p_planificacion_cod);

    public record Planificacion(string Cod, string Empresa_cod, string Configuracion_cod, string Configuracion_nom, string Nombre, int Cantidad_tareas, DateOnly Inicio, DateOnly Fin, DateTime? Cargada, DateTime? Aplicada, string? Escenario_cod, Planificacion.PlanificacionEstado Estado, Planificacion.Filtro[] Filtros)
    {
        public enum PlanificacionEstado { Cargando, SinAplicar, Aplicando, Aplicada }

        /// <summary>
        /// Each filter value is a plain array of fields, and any field may be null.
        /// </summary>
        public record Filtro(string Filtro_cod, Filtro.Valor[] Valores)
        {
            public record Valor(object?[] Campos);
        }
    }
}
