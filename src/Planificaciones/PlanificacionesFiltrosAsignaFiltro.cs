/*
 * Request body for assigning values to a filter: rows of values, each a list of fields, converted
 * to the use-case model by the nested AModeloDeCasoDeUso methods.
 */
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Planificaciones;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace Dalrazo.Planner.Api.Controladores.Planificaciones
{
    [DataContract(Name = "PlanificacionesFiltrosAsignaFiltro")]
    public class PlanificacionesFiltrosAsignaFiltro
    {
        /// <summary>
        /// Settable properties and no constructor let the deserializer fill the object; Required
        /// marks Valores as needed for validation.
        /// </summary>
        [Required]
        public Valor[] Valores { get; set; }

        [DataContract(Name = "PlanificacionesFiltrosAsignaFiltroValor")]
        public class Valor
        {
            [Required]
            public Campo[] Campos { get; set; }

            /// <summary>
            /// Maps each field in order into a new array; a null Campos makes Select throw
            /// ArgumentNullException.
            /// </summary>
            public static IPlanificacionesFiltrosAsigna.Valor AModeloDeCasoDeUso(Valor p_valor)
            {
                return new IPlanificacionesFiltrosAsigna.Valor(
                    p_valor.Campos.Select(p_valor_Campos_sub => Campo.AModeloDeCasoDeUso(p_valor_Campos_sub)).ToArray());
            }

            [DataContract(Name = "PlanificacionesFiltrosAsignaFiltroValorCampo")]
            public class Campo
            {
                /// <summary>
                /// Untyped, so whatever the deserializer produced for the field reaches the use
                /// case unchanged.
                /// </summary>
                public object Valor { get; set; }

                public static IPlanificacionesFiltrosAsigna.Valor.Campo AModeloDeCasoDeUso(Campo p_valor)
                {
                    return new IPlanificacionesFiltrosAsigna.Valor.Campo(p_valor.Valor);
                }
            }
        }
    }
}
