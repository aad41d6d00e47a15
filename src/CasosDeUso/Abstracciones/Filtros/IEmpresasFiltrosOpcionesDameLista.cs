using Dalrazo.Filtros;

namespace Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Filtros;

/// <summary>
/// Devuelve las opciones propias de una empresa de un filtro de su configuración, filtradas, ordenadas y paginadas.
/// </summary>
public interface IEmpresasFiltrosOpcionesDameLista
{
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.InexistenciaException">No existe la empresa, o el filtro en la configuración de la empresa.</exception>
    Task<Opcion[]> EjecutaAsync(string p_empresa_cod, string p_filtro_cod, Condicion? p_filtros, Ordenacion? p_orden, int? p_pagina, int? p_elementos);

    /// <summary>
    /// Una opción del filtro, numerada dentro de él, con los valores de sus campos.
    /// </summary>
    public record Opcion(int N_opcion, Opcion.Campo[] Campos)
    {
        public record Campo(object? Valor, string Nombre);
    }
}
