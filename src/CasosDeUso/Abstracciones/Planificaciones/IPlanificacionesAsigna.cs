namespace Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Planificaciones;

/// <summary>
/// Sustituye el nombre, las fechas y los filtros de una planificación.
/// </summary>
public interface IPlanificacionesAsigna
{
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.InexistenciaException">La planificación o un filtro de su configuración no existe.</exception>
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.ParametrosIncorrectosException">Los datos no son válidos.</exception>
    Task<Planificacion> EjecutaAsync(string p_planificacion_cod, string p_nombre, DateOnly p_inicio, DateOnly p_fin, Filtro[] p_filtros);

    public record Filtro(string Filtro_cod, Filtro.Valor[] Valores)
    {
        public record Valor(object?[] Campos);
    }

    public record Planificacion(string Cod, string Empresa_cod, string Configuracion_cod, string Configuracion_nom, string Nombre, int Cantidad_tareas, DateOnly Inicio, DateOnly Fin, DateTime? Cargada, DateTime? Aplicada, string? Escenario_cod, Planificacion.PlanificacionEstado Estado, Planificacion.Filtro[] Filtros)
    {
        public enum PlanificacionEstado { Cargando, SinAplicar, Aplicando, Aplicada }

        public record Filtro(string Filtro_cod, Filtro.Valor[] Valores)
        {
            public record Valor(object?[] Campos);
        }
    }
}
