namespace Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Filtros;

/// <summary>
/// Crea un filtro en una configuración.
/// </summary>
public interface IFiltrosCrea
{
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.InexistenciaException">No existe la configuración.</exception>
    Task<Filtro> EjecutaAsync(string? p_configuracion_cod, int p_seccion, string? p_etiqueta_seccion, string? p_etiqueta, FiltroTipo_valores p_tipo_valores, int p_cantidad_min, int? p_cantidad_max, bool p_repetible, Campo[] p_campos);

    public enum FiltroTipo_valores { Libres, ListadoConfiguracion, ListadoEmpresa }

    /// <summary>
    /// Un campo del filtro pedido; su nombre lo da la posición.
    /// </summary>
    public record Campo(string Etiqueta, bool Nullable, Campo.CampoTipo Tipo, int? Longitud_min, int? Longitud_max, int? Precision, object? Valor_min, object? Valor_max, string? Patron)
    {
        public enum CampoTipo { Texto, Numerico, FechaHora, Fecha, Hora, Booleano }
    }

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
