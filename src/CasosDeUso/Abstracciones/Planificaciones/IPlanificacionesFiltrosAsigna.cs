namespace Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Planificaciones;

/// <summary>
/// Sustituye los valores de un filtro de una planificación.
/// </summary>
public interface IPlanificacionesFiltrosAsigna
{
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.InexistenciaException">La planificación no existe o no tiene el filtro.</exception>
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.ParametrosIncorrectosException">Los valores no son válidos para el filtro.</exception>
    Task<Filtro> EjecutaAsync(string p_planificacion_cod, string p_filtro_cod, Valor[] p_valores);

    public record Valor(Valor.Campo[] Campos)
    {
        public record Campo(object? Valor);
    }

    public record Filtro(string Filtro_cod, Filtro.Valor[] Valores)
    {
        public record Valor(Valor.Campo[] Campos)
        {
            public record Campo(object? Valor);
        }
    }
}
