using Dalrazo.CasosDeUso.Excepciones;
using Dalrazo.Filtros;

namespace Dalrazo.Planner.Api.CasosDeUso;

/// <summary>
/// Filtrado, ordenación y paginación de las listas.
/// </summary>
public static class Listas
{
    /// <summary>
    /// Filtra, ordena y devuelve la página pedida (desde 1) de p_elementos elementos; sin tamaño
    /// de página se devuelven todos.
    /// </summary>
    public static T[] DamePagina<T>(this IEnumerable<T> p_lista, Condicion? p_filtros, Ordenacion? p_orden, int? p_pagina, int? p_elementos)
    {
        if (p_pagina < 1 || p_elementos < 1)
        {
            throw new ParametrosIncorrectosException("La página y los elementos empiezan en 1.");
        }
        IEnumerable<T> v_lista = p_filtros?.Aplica(p_lista) ?? p_lista;
        v_lista = p_orden?.Aplica(v_lista) ?? v_lista;
        if (p_elementos != null)
        {
            v_lista = v_lista.Skip(((p_pagina ?? 1) - 1) * p_elementos.Value).Take(p_elementos.Value);
        }
        return v_lista.ToArray();
    }
}
