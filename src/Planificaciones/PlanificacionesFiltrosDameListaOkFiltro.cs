/*
 * Maps the use case's filter-list result into the response shape by walking three levels: filter,
 * then its values, then each value's fields. The outer AModeloDeRespuesta delegates each element
 * to the nested type's own AModeloDeRespuesta, and Select keeps positions, so values[1].fields[0]
 * in the source ends up at Valores[1].Campos[0] in the response.
 */
using System.Runtime.Serialization;

using System.Linq;
using System.ComponentModel.DataAnnotations;

using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Planificaciones;

namespace Dalrazo.Planner.Api.Controladores.Planificaciones
{
  [DataContract(Name = "PlanificacionesFiltrosDameListaOkFiltro")]
  public class PlanificacionesFiltrosDameListaOkFiltro
  {
    [Required]
    public string Filtro_cod { get; init; }

    [Required]
    public Valor[] Valores { get; init; }

    public PlanificacionesFiltrosDameListaOkFiltro (string p_filtro_cod, Valor[] p_valores)
    {
      this.Filtro_cod = p_filtro_cod;
      this.Valores = p_valores;
    }

    /// <summary>
    /// The filter code is copied as is. Valores is projected and materialized eagerly with ToArray,
    /// and a null source array makes Select throw instead of giving an empty list.
    /// </summary>
    public static PlanificacionesFiltrosDameListaOkFiltro AModeloDeRespuesta(IPlanificacionesFiltrosDameLista.Filtro p_valor)
    {
      return new PlanificacionesFiltrosDameListaOkFiltro
      (
        p_filtro_cod: p_valor.Filtro_cod,
        p_valores: p_valor.Valores.Select(p_valor_Valores_sub => Valor.AModeloDeRespuesta(p_valor_Valores_sub)).ToArray()
      );
    }

    [DataContract(Name = "PlanificacionesFiltrosDameListaOkFiltroValor")]
    public class Valor
    {
      [Required]
      public Campo[] Campos { get; init; }

      public Valor (Campo[] p_campos)
      {
        this.Campos = p_campos;
      }

      /// <summary>
      /// Produces one Campo per source field in the same order, so 4 source fields give a 4-element
      /// Campos array.
      /// </summary>
      public static Valor AModeloDeRespuesta(IPlanificacionesFiltrosDameLista.Filtro.Valor p_valor)
      {
        return new Valor
        (
          p_campos: p_valor.Campos.Select(p_valor_Campos_sub => Campo.AModeloDeRespuesta(p_valor_Campos_sub)).ToArray()
        );
      }

      [DataContract(Name = "PlanificacionesFiltrosDameListaOkFiltroValorCampo")]
      public class Campo
      {
        /// <summary>
        /// Left as dynamic so any field type passes through unchanged. Its JSON form depends on the
        /// runtime type of what the use case placed there.
        /// </summary>
        public dynamic Valor { get; init; }

        public Campo (dynamic p_valor)
        {
          this.Valor = p_valor;
        }

        public static Campo AModeloDeRespuesta(IPlanificacionesFiltrosDameLista.Filtro.Valor.Campo p_valor)
        {
          return new Campo
          (
            p_valor: p_valor.Valor
          );
        }
      }
    }
  }
}
