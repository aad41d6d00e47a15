using Dalrazo.Jsons.Modelos;

namespace Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades;

/// <summary>
/// Modifica con operaciones JSON Patch la opción (N_opcion) elegida para un recurso de la actividad y devuelve el recurso o las operaciones aplicadas.
/// </summary>
public interface IActividadesRecursosModifica
{
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.InexistenciaException">La actividad, la necesidad de recurso de su tarea o la opción no existe.</exception>
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.ParametrosIncorrectosException">Una operación no se puede aplicar.</exception>
    Task<Recurso> EjecutaAsync(string p_actividad_cod, int p_n_recurso, JsonPatchOperacion[] p_operaciones);

    /// <inheritdoc cref="EjecutaAsync"/>
    Task<JsonPatchOperacion[]> EjecutaJsonPatchAsync(string p_actividad_cod, int p_n_recurso, JsonPatchOperacion[] p_operaciones);

    /// <summary>
    /// Recurso de la actividad, con la forma del de <see cref="IActividadesRecursosAsigna"/>.
    /// </summary>
    public record Recurso : IActividadesRecursosAsigna.Recurso
    {
        public Recurso(IActividadesRecursosAsigna.Recurso p_recurso) : base(p_recurso) { }
    }
}
