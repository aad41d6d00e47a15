using Dalrazo.Filtros;

namespace Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Empresas;

/// <summary>
/// Devuelve las empresas, filtradas, ordenadas y paginadas.
/// </summary>
public interface IEmpresasDameLista
{
    Task<Empresa[]> EjecutaAsync(Condicion? p_filtros, Ordenacion? p_orden, int? p_pagina, int? p_elementos);

    public record Empresa(string Cod, string Nombre, string Configuracion_cod, string Configuracion_nom, Dictionary<string, string>? Datos_extra);
}
