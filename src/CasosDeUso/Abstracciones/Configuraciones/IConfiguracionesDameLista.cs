using Dalrazo.Filtros;

namespace Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Configuraciones;

/// <summary>
/// Devuelve las configuraciones, filtradas, ordenadas y paginadas; sin argumentos, todas.
/// </summary>
public interface IConfiguracionesDameLista
{
    Task<Configuracion[]> EjecutaAsync(Condicion? p_filtros = null, Ordenacion? p_orden = null, int? p_pagina = null, int? p_elementos = null);

    public record Configuracion(string Cod, string Nombre, string Modo_cod, string[] Reglas_cod, bool Particion, Configuracion.ConfiguracionSemana Semana)
    {
        public enum ConfiguracionSemana { Lunes, Domingo }
    }
}
