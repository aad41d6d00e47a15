/*
 * Builds the response returned after a filter's values are assigned, mirroring the use-case filter
 * as a filter code, rows of values and fields per row. Each level has its own AModeloDeRespuesta
 * that calls the one below it, and every object is set through its constructor with init-only
 * properties.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Planificaciones;
using Dalrazo.Jsons.Conversores;
using System.Text.Json.Serialization;

namespace Dalrazo.Planner.Api.Controladores.Planificaciones
{
    [DataContract(Name = "PlanificacionesFiltrosAsignaOkFiltro")]
    public class PlanificacionesFiltrosAsignaOkFiltro
    {
        [Required] public string Filtro_cod { get; init; }

        [Required] public Valor[] Valores { get; init; }

        public PlanificacionesFiltrosAsignaOkFiltro(string p_filtro_cod, Valor[] p_valores)
        {
            Filtro_cod = p_filtro_cod;
            Valores = p_valores;
        }

        /// <summary>
        /// Entry point of the mapping; rows keep their source order, and an empty list gives an
        /// empty array.
        /// </summary>
        public static PlanificacionesFiltrosAsignaOkFiltro AModeloDeRespuesta(
            IPlanificacionesFiltrosAsigna.Filtro p_valor)
        {
            return new PlanificacionesFiltrosAsignaOkFiltro(p_valor.Filtro_cod,
                p_valor.Valores.Select(p_valor_Valores_sub => Valor.AModeloDeRespuesta(p_valor_Valores_sub))
                    .ToArray());
        }

        [DataContract(Name = "PlanificacionesFiltrosAsignaOkFiltroValor")]
        public class Valor
        {
            [Required]
            public Campo[] Campos { get; init; }

            public Valor(Campo[] p_campos)
            {
                Campos = p_campos;
            }

            public static Valor AModeloDeRespuesta(IPlanificacionesFiltrosAsigna.Filtro.Valor p_valor)
            {
                return new Valor(
                    p_valor.Campos.Select(p_valor_Campos_sub => Campo.AModeloDeRespuesta(p_valor_Campos_sub))
                        .ToArray());
            }

            [DataContract(Name = "PlanificacionesFiltrosAsignaOkFiltroValorCampo")]
            public class Campo
            {
                /// <summary>
                /// Kept as an untyped object, so the runtime type of the value decides how it is
                /// serialized.
                /// </summary>
                public object Valor { get; init; }

                public Campo(object p_valor)
                {
                    this.Valor = p_valor;
                }

                public static Campo AModeloDeRespuesta(IPlanificacionesFiltrosAsigna.Filtro.Valor.Campo p_valor)
                {
                    // Passes the same object through with no copy or conversion.
                    return new Campo(p_valor.Valor);
                }
            }
        }
    }
}
