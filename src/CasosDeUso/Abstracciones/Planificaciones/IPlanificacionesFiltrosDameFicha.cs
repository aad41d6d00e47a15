namespace Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Planificaciones;

/// <summary>
/// Devuelve un filtro de una planificación con sus valores.
/// </summary>
public interface IPlanificacionesFiltrosDameFicha
{
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.InexistenciaException">La planificación no existe o no tiene el filtro.</exception>
    Task<Filtro> EjecutaAsync(string p_planificacion_cod, string p_filtro_cod);

    public record Filtro(string Filtro_cod, Filtro.Valor[] Valores)
    {
        public record Valor(Valor.Campo[] Campos)
        {
            public record Campo(object? Valor);
        }
    }
}
