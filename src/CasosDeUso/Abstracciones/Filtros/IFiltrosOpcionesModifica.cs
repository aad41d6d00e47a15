using Dalrazo.Jsons.Modelos;

namespace Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Filtros;

/// <summary>
/// Aplica operaciones JSON Patch a una opción de un filtro.
/// </summary>
public interface IFiltrosOpcionesModifica
{
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.InexistenciaException">No existe el filtro o la opción.</exception>
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.ParametrosIncorrectosException">Una operación no se puede aplicar o deja la opción mal.</exception>
    Task<Opcion> EjecutaAsync(string p_filtro_cod, int p_n_opcion, JsonPatchOperacion[] p_operaciones);

    /// <summary>
    /// Como EjecutaAsync, pero devuelve las operaciones aplicadas.
    /// </summary>
    Task<JsonPatchOperacion[]> EjecutaJsonPatchAsync(string p_filtro_cod, int p_n_opcion, JsonPatchOperacion[] p_operaciones);

    /// <summary>
    /// Una opción del filtro, numerada dentro de él, con los valores de sus campos.
    /// </summary>
    public record Opcion(int N_opcion, Opcion.Campo[] Campos)
    {
        public record Campo(object? Valor, string Nombre);
    }
}
