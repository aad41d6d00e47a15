using Dalrazo.Jsons.Modelos;

namespace Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Planificaciones;

/// <summary>
/// Modifica una planificación con operaciones JSON Patch sobre Nombre, Inicio, Fin y Filtros.
/// </summary>
public interface IPlanificacionesModifica
{
    /// <summary>Devuelve la planificación modificada.</summary>
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.InexistenciaException">La planificación o un filtro de su configuración no existe.</exception>
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.ParametrosIncorrectosException">Una operación o el resultado no es válido.</exception>
    Task<Planificacion> EjecutaAsync(string p_planificacion_cod, JsonPatchOperacion[] p_peticion);

    /// <summary>Devuelve las operaciones aplicadas.</summary>
    Task<JsonPatchOperacion[]> EjecutaJsonPatchAsync(string p_planificacion_cod, JsonPatchOperacion[] p_peticion);

    public record Planificacion(string Cod, string Empresa_cod, string Configuracion_cod, string Configuracion_nom, string Nombre, int Cantidad_tareas, DateOnly Inicio, DateOnly Fin, DateTime? Cargada, DateTime? Aplicada, string? Escenario_cod, Planificacion.PlanificacionEstado Estado, Planificacion.Filtro[] Filtros)
    {
        public enum PlanificacionEstado { Cargando, SinAplicar, Aplicando, Aplicada }

        public record Filtro(string Filtro_cod, Filtro.Valor[] Valores)
        {
            public record Valor(object?[] Campos);
        }
    }
}
