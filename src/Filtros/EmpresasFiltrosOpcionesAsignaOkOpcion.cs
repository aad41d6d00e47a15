/*
 * Turns an option produced by the assign use case into the reply shape. The outer
 * AModeloDeRespuesta copies N_opcion and sends each use-case field through
 * Campo.AModeloDeRespuesta, keeping the field order.
 */
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Filtros;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace Dalrazo.Planner.Api.Controladores.Filtros
{
    [DataContract(Name = "EmpresasFiltrosOpcionesAsignaOkOpcion")]
    public class EmpresasFiltrosOpcionesAsignaOkOpcion
    {
        [Required]
        public int N_opcion { get; init; }
        [Required]
        public Campo[] Campos { get; init; }

        public EmpresasFiltrosOpcionesAsignaOkOpcion(int p_n_opcion, Campo[] p_campos) 
            => (N_opcion, Campos) = (p_n_opcion, p_campos);

        [DataContract(Name = "EmpresasFiltrosOpcionesAsignaOkOpcionCampo")]
        public class Campo
        {
            public object? Valor { get; init; }

            /// <summary>
            /// The constructor does not check this 40-character limit; the limit only applies where
            /// data-annotation validation runs.
            /// </summary>
            [Required][MaxLength(40)]
            public string Nombre { get; init; }

            public Campo(object? p_valor, string p_nombre) 
                => (Valor, Nombre) = (p_valor, p_nombre);

            public static Campo AModeloDeRespuesta(IEmpresasFiltrosOpcionesAsigna.Opcion.Campo p_valor)
                => new (p_valor.Valor, p_valor.Nombre);
        }

        /// <summary>
        /// ToArray forces the lazy Select so the reply holds a finished array. An empty Campos
        /// gives an empty array, and a null Campos makes Select throw.
        /// </summary>
        public static EmpresasFiltrosOpcionesAsignaOkOpcion AModeloDeRespuesta(IEmpresasFiltrosOpcionesAsigna.Opcion p_valor)
            => new (p_valor.N_opcion, p_valor.Campos.Select(p_valor_Campos_sub => EmpresasFiltrosOpcionesAsignaOkOpcion.Campo.AModeloDeRespuesta(p_valor_Campos_sub)).ToArray());
    }
}
