using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Runtime.Serialization;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Filtros;

namespace Dalrazo.Planner.Api.Controladores.Filtros
{
    /// <summary>
    /// Modelo de respuesta del cliente para el método de solicitud <c>GET</c> con ruta
    /// <c>/api/v1/empresas/{v_empresa}/filtros/{v_filtro}/opciones/{n_opcion}/lista</c> para código de respuesta
    /// <c>200</c>.
    /// </summary>
    [DataContract(Name = "EmpresasFiltrosOpcionesDameListaOkOpcion")]
    public class EmpresasFiltrosOpcionesDameListaOkOpcion
    {
        /// <summary>
        /// Número de orden de la opción.
        /// </summary>
        [Required]
        public int N_opcion
        {
            // Init-only: the option number is fixed when the list item is built and cannot change
            // afterwards.
            get;
            init;
        }

        /// <summary>
        /// Valores de los campos del filtro de la opción.
        /// </summary>
        [Required]
        public Campo[] Campos
        {
            // The array is kept by reference, not copied, so changes to it by another holder show
            // up in this item.
            get;
            init;
        }

        /// <summary>
        /// Inicializa el modelo con sus valores.
        /// </summary>
        /// <param name="p_n_opcion">
        /// Número de orden de la opción.
        /// </param>
        /// <param name="p_campos">
        /// Valores de los campos del filtro de la opción.
        /// </param>
        public EmpresasFiltrosOpcionesDameListaOkOpcion(int p_n_opcion,
                                                        Campo[] p_campos)
        {
            N_opcion = p_n_opcion;
            // No null check is made, so a null array is accepted and only caught by Required if
            // validation runs.
            Campos   = p_campos;
        }

        /// <summary>
        /// Convierte el modelo de valor a modelo de respuesta.
        /// </summary>
        /// <param name="p_valor">
        /// Valor del modelo de salida.
        /// </param>
        /// <returns>
        /// Modelo de respuesta del cliente.
        /// </returns>
        public static EmpresasFiltrosOpcionesDameListaOkOpcion AModeloDeRespuesta(IEmpresasFiltrosOpcionesDameLista.Opcion p_valor)
        {
            // ToArray evaluates the projection right away, one Campo per source field in the same
            // order; a null Campos on the source throws.
            return new EmpresasFiltrosOpcionesDameListaOkOpcion(p_valor.N_opcion,
                                                                p_valor.Campos.Select(p_valor_Campos_sub => Campo.AModeloDeRespuesta(p_valor_Campos_sub))
                                                                       .ToArray());
        }


        /// <summary>
        /// Modelo de respuesta del cliente del array <c>Campos</c> con ruta
        /// <c>$.Campos</c> para el método de solicitud <c>GET</c> con ruta
        /// <c>/api/v1/empresas/{v_empresa}/filtros/{v_filtro}/opciones/{n_opcion}/lista</c> para código de respuesta
        /// <c>200</c>.
        /// </summary>
        [DataContract(Name = "EmpresasFiltrosOpcionesDameListaOkOpcionCampo")]
        public class Campo
        {
            /// <summary>
            /// Valor del campo.
            /// </summary>
            public dynamic Valor
            {
                // Being dynamic, the value is serialized according to its runtime type, so list
                // items may carry mixed types.
                get;
                init;
            }

            /// <summary>
            /// Nombre del campo.
            /// </summary>
            [Required]
            [MaxLength(40)]
            public string Nombre
            {
                // The 40-character limit and Required apply only through data-annotation
                // validation, not in this constructor.
                get;
                init;
            }

            /// <summary>
            /// Inicializa el modelo con sus valores.
            /// </summary>
            /// <param name="p_valor">
            /// Valor del campo.
            /// </param>
            /// <param name="p_nombre">
            /// Nombre del campo.
            /// </param>
            public Campo(dynamic p_valor,
                         string  p_nombre)
            {
                Valor  = p_valor;
                // Both values are stored as given, with no trimming or length check on the name.
                Nombre = p_nombre;
            }

            /// <summary>
            /// Convierte el modelo de valor a modelo de respuesta.
            /// </summary>
            /// <param name="p_valor">
            /// Valor del modelo de salida.
            /// </param>
            /// <returns>
            /// Modelo de respuesta del cliente.
            /// </returns>
            public static Campo AModeloDeRespuesta(IEmpresasFiltrosOpcionesDameLista.Opcion.Campo p_valor)
            {
                // The mapping copies value and name one to one; nothing is filtered or renamed.
                return new Campo(p_valor.Valor, p_valor.Nombre);
            }
        }
    }
}
