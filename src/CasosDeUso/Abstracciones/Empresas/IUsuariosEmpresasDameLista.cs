using Dalrazo.Filtros;

namespace Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Empresas;

/// <summary>
/// Devuelve las empresas de un usuario (las que creó y la suya de la configuración), filtradas, ordenadas y paginadas.
/// </summary>
public interface IUsuariosEmpresasDameLista
{
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.InexistenciaException">El usuario no existe.</exception>
    Task<Empresa[]> EjecutaAsync(string p_usuario_cod, Condicion? p_filtros, Ordenacion? p_orden, int? p_pagina, int? p_elementos);

    public record Empresa(string Cod, string Nombre, string Configuracion_cod, string Configuracion_nom, Dictionary<string, string>? Datos_extra);
}
