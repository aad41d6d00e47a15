using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Runtime.Serialization;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Filtros;

namespace Dalrazo.Planner.Api.Controladores.Filtros
{
    /// <summary>
    /// Modelo de respuesta del cliente para el método de solicitud <c>GET</c> con ruta
    /// <c>/api/v1/empresas/{v_empresa}/filtros/{v_filtro}/opciones/{n_opcion}/ficha</c> para código de respuesta
    /// <c>200</c>.
    /// </summary>
    [DataContract(Name = "EmpresasFiltrosOpcionesDameFichaOkOpcion")]
    public class EmpresasFiltrosOpcionesDameFichaOkOpcion
    {
        /// <summary>
        /// Número de orden de la opción.
        /// </summary>
        [Required]
        public int N_opcion
        {
            // Init-only: the value is fixed by the constructor or an object initializer and cannot
            // change after the response is built.
            get;
            init;
        }

        /// <summary>
        /// Valores de los campos del filtro de la opción.
        /// </summary>
        [Required]
        public Campo[] Campos
        {
            // The array reference is held as given, so its elements could still be replaced by
            // whoever else holds the same array.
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
        public EmpresasFiltrosOpcionesDameFichaOkOpcion(int p_n_opcion,
                                                        Campo[] p_campos)
        {
            N_opcion = p_n_opcion;
            // No null check here, so a null array passes through and only the Required attribute
            // flags it if validation runs.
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
        public static EmpresasFiltrosOpcionesDameFichaOkOpcion AModeloDeRespuesta(IEmpresasFiltrosOpcionesDameFicha.Opcion p_valor)
        {
            // ToArray materialises the projection at once, so the response keeps no lazy query
            // over the source; a null Campos on the value throws here.
            return new EmpresasFiltrosOpcionesDameFichaOkOpcion(p_valor.N_opcion,
                                                                p_valor.Campos.Select(p_valor_Campos_sub => Campo.AModeloDeRespuesta(p_valor_Campos_sub))
                                                                       .ToArray());
        }


        /// <summary>
        /// Modelo de respuesta del cliente del array <c>Campos</c> con ruta
        /// <c>$.Campos</c> para el método de solicitud <c>GET</c> con ruta
        /// <c>/api/v1/empresas/{v_empresa}/filtros/{v_filtro}/opciones/{n_opcion}/ficha</c> para código de respuesta
        /// <c>200</c>.
        /// </summary>
        [DataContract(Name = "EmpresasFiltrosOpcionesDameFichaOkOpcionCampo")]
        public class Campo
        {
            /// <summary>
            /// Valor del campo.
            /// </summary>
            public dynamic Valor
            {
                // The dynamic value is exposed as is, so its serialized form depends on the
                // runtime type it holds at the moment of serialization.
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
                // Required plus MaxLength(40) only take effect when data-annotation validation
                // runs; the constructor does not enforce either.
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
                // The value is stored without conversion, so the element keeps whatever type the
                // source value had.
                Valor  = p_valor;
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
            public static Campo AModeloDeRespuesta(IEmpresasFiltrosOpcionesDameFicha.Opcion.Campo p_valor)
            {
                // Each field keeps its value and name unchanged; the field order follows the order
                // of the source sequence.
                return new Campo(p_valor.Valor, p_valor.Nombre);
            }
        }
    }
}
