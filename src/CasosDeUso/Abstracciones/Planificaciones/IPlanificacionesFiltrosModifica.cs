using Dalrazo.Jsons.Modelos;

namespace Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Planificaciones;

/// <summary>
/// Modifica los valores de un filtro de una planificación con operaciones JSON Patch sobre Valores.
/// </summary>
public interface IPlanificacionesFiltrosModifica
{
    /// <summary>Devuelve el filtro modificado.</summary>
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.InexistenciaException">La planificación no existe o no tiene el filtro.</exception>
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.ParametrosIncorrectosException">Una operación o el resultado no es válido.</exception>
    Task<Filtro> EjecutaAsync(string p_planificacion_cod, string p_filtro_cod, JsonPatchOperacion[] p_peticion);

    /// <summary>Devuelve las operaciones aplicadas.</summary>
    Task<JsonPatchOperacion[]> EjecutaJsonPatchAsync(string p_planificacion_cod, string p_filtro_cod, JsonPatchOperacion[] p_peticion);

    public record Filtro(string Filtro_cod, Filtro.Valor[] Valores)
    {
        public record Valor(Valor.Campo[] Campos)
        {
            public record Campo(object? Valor);
        }
    }
}
