using Dalrazo.Jsons.Modelos;

namespace Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Filtros;

/// <summary>
/// Aplica operaciones JSON Patch a los datos de un filtro.
/// </summary>
public interface IFiltrosModifica
{
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.InexistenciaException">No existe el filtro.</exception>
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.ParametrosIncorrectosException">Una operación no se puede aplicar o deja el filtro mal.</exception>
    Task<Filtro> EjecutaAsync(string p_filtro_cod, JsonPatchOperacion[] p_operaciones);

    /// <summary>
    /// Como EjecutaAsync, pero devuelve las operaciones aplicadas.
    /// </summary>
    Task<JsonPatchOperacion[]> EjecutaJsonPatchAsync(string p_filtro_cod, JsonPatchOperacion[] p_operaciones);

    /// <summary>
    /// Un filtro de una configuración con sus campos.
    /// </summary>
    public record Filtro(string Cod, string Nombre, string Configuracion_cod, int Seccion, string? Etiqueta_seccion, string? Etiqueta, Filtro.FiltroTipo_valores Tipo_valores, int Cantidad_min, int? Cantidad_max, bool Repetible, Filtro.Campo[] Campos)
    {
        public enum FiltroTipo_valores { Libres, ListadoConfiguracion, ListadoEmpresa }

        public record Campo(string Nombre, string Etiqueta, bool Nullable, Campo.CampoTipo Tipo, int? Longitud_min, int? Longitud_max, int? Precision, object? Valor_min, object? Valor_max, string? Patron)
        {
            public enum CampoTipo { Texto, Numerico, FechaHora, Fecha, Hora, Booleano }
        }
    }
}
