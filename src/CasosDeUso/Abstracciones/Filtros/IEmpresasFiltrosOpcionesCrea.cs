namespace Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Filtros;

/// <summary>
/// Crea una opción propia de una empresa de un filtro de su configuración, con el número siguiente al último.
/// </summary>
public interface IEmpresasFiltrosOpcionesCrea
{
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.InexistenciaException">No existe la empresa, o el filtro en la configuración de la empresa.</exception>
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.ParametrosIncorrectosException">Un campo no es del filtro, está repetido o su valor no le cuadra.</exception>
    Task<Opcion> EjecutaAsync(string p_empresa_cod, string p_filtro_cod, Campo[] p_campos);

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
