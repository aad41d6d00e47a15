namespace Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Filtros;

/// <summary>
/// Sustituye los valores de una opción propia de una empresa de un filtro.
/// </summary>
public interface IEmpresasFiltrosOpcionesAsigna
{
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.InexistenciaException">No existe la empresa, el filtro en su configuración o la opción.</exception>
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.ParametrosIncorrectosException">Un campo no es del filtro, está repetido o su valor no le cuadra.</exception>
    Task<Opcion> EjecutaAsync(string p_empresa_cod, string p_filtro_cod, int p_n_opcion, Campo[] p_campos);

    /// <summary>
    /// El valor pedido de un campo del filtro.
    /// </summary>
    public record Campo(object? Valor, string Nombre);

    /// <summary>
    /// Una opción del filtro, numerada dentro de él, con los valores de sus campos.
    /// </summary>
    public record Opcion(int N_opcion, Opcion.Campo[] Campos)
    {
        public record Campo(object? Valor, string Nombre);
    }
}
