/*
 * Builds the reply for a newly created option from the create use case's result. N_opcion is
 * copied, and every use-case field becomes a response Campo through its own AModeloDeRespuesta, in
 * the same order.
 */
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Filtros;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace Dalrazo.Planner.Api.Controladores.Filtros
{
    [DataContract(Name = "EmpresasFiltrosOpcionesCreaCreadoOpcion")]
    public class EmpresasFiltrosOpcionesCreaCreadoOpcion
    {
        [Required]
        public int N_opcion { get; init; }
        [Required]
        public Campo[] Campos { get; init; }

        public EmpresasFiltrosOpcionesCreaCreadoOpcion(int p_n_opcion, Campo[] p_campos) 
            => (N_opcion, Campos) = (p_n_opcion, p_campos);

        [DataContract(Name = "EmpresasFiltrosOpcionesCreaCreadoOpcionCampo")]
        public class Campo
        {
            /// <summary>
            /// Valor is passed through as the same object reference the use case supplied, with no
            /// conversion.
            /// </summary>
            public object? Valor { get; init; }

            [Required][MaxLength(40)]
            public string Nombre { get; init; }

            public Campo(object? p_valor, string p_nombre) 
                => (Valor, Nombre) = (p_valor, p_nombre);

            public static Campo AModeloDeRespuesta(IEmpresasFiltrosOpcionesCrea.Opcion.Campo p_valor)
                => new (p_valor.Valor, p_valor.Nombre);
        }

        /// <summary>
        /// An empty Campos yields an empty array; a null one makes Select throw before the reply is
        /// built.
        /// </summary>
        public static EmpresasFiltrosOpcionesCreaCreadoOpcion AModeloDeRespuesta(IEmpresasFiltrosOpcionesCrea.Opcion p_valor)
            => new (p_valor.N_opcion, p_valor.Campos.Select(p_valor_Campos_sub => EmpresasFiltrosOpcionesCreaCreadoOpcion.Campo.AModeloDeRespuesta(p_valor_Campos_sub)).ToArray());
    }
}
