using Dalrazo.Filtros;

namespace Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Categorias;

/// <summary>
/// Devuelve las categorías de una configuración, filtradas, ordenadas y paginadas.
/// </summary>
public interface ICategoriasDameLista
{
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.InexistenciaException">La configuración no existe.</exception>
    Task<Categoria[]> EjecutaAsync(string p_configuracion_cod, Condicion? p_filtros, Ordenacion? p_orden, int? p_pagina, int? p_elementos);

    public record Categoria(string Cod, string Configuracion_cod, string Nombre, Categoria.CategoriaTipo Tipo, bool Grupal, Dictionary<string, string>? Datos_extra)
    {
        public enum CategoriaTipo { Tarea, Recurso }
    }
}
