using Dalrazo.Jsons.Modelos;

namespace Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades;

/// <summary>
/// Modifica con operaciones JSON Patch los datos de una actividad (los mismos que asigna IActividadesAsigna) y devuelve su ficha o las operaciones aplicadas.
/// </summary>
public interface IActividadesModifica
{
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.InexistenciaException">La actividad, la previa, la siguiente o la categoría de la tarea no existe.</exception>
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.ParametrosIncorrectosException">Una operación no se puede aplicar.</exception>
    Task<Actividad> EjecutaAsync(string p_actividad_cod, JsonPatchOperacion[] p_operaciones);

    /// <inheritdoc cref="EjecutaAsync"/>
    Task<JsonPatchOperacion[]> EjecutaJsonPatchAsync(string p_actividad_cod, JsonPatchOperacion[] p_operaciones);

    /// <summary>
    /// Ficha de una actividad, con la forma de la de <see cref="IActividadesAsigna"/>.
    /// </summary>
    public record Actividad : IActividadesAsigna.Actividad
    {
        public Actividad(IActividadesAsigna.Actividad p_actividad) : base(p_actividad) { }
    }
}
