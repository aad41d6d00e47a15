namespace Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Filtros;

/// <summary>
/// Devuelve una opción de un filtro.
/// </summary>
public interface IFiltrosOpcionesDameFicha
{
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.InexistenciaException">No existe el filtro o la opción.</exception>
    Task<Opcion> EjecutaAsync(string p_filtro_cod, int p_n_opcion);

    /// <summary>
    /// Una opción del filtro, numerada dentro de él, con los valores de sus campos.
    /// </summary>
    public record Opcion(int N_opcion, Opcion.Campo[] Campos)
    {
        public record Campo(object? Valor, string Nombre);
    }
}
