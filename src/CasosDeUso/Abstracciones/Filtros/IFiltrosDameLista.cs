using Dalrazo.Filtros;

namespace Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Filtros;

/// <summary>
/// Devuelve los filtros de una configuración, filtrados, ordenados y paginados.
/// </summary>
public interface IFiltrosDameLista
{
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.InexistenciaException">No existe la configuración.</exception>
    Task<Filtro[]> EjecutaAsync(string p_configuracion_cod, Condicion? p_filtros, Ordenacion? p_orden, int? p_pagina, int? p_elementos);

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
