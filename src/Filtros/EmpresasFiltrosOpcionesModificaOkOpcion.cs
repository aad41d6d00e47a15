using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Runtime.Serialization;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Filtros;

namespace Dalrazo.Planner.Api.Controladores.Filtros
{
    /// <summary>
    /// Modelo de respuesta del cliente para el método de solicitud <c>PUT</c> con ruta
    /// <c>/api/v1/empresas/{v_empresa}/filtros/{v_filtro}/opciones/{n_opcion}/modifica</c> para código de respuesta
    /// <c>200</c>.
    /// </summary>
    [DataContract(Name = "EmpresasFiltrosOpcionesModificaOkOpcion")]
    public class EmpresasFiltrosOpcionesModificaOkOpcion
    {
        /// <summary>
        /// Número de orden de la opción.
        /// </summary>
        [Required]
        public int N_opcion
        {
            // Init-only: the option number in the reply after a change cannot be altered once
            // built.
            get;
            init;
        }

        /// <summary>
        /// Valores de los campos del filtro de la opción.
        /// </summary>
        [Required]
        public Campo[] Campos
        {
            // The array is held by reference, so another holder of it can still swap its elements.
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
        public EmpresasFiltrosOpcionesModificaOkOpcion(int p_n_opcion,
                                                       Campo[] p_campos)
        {
            N_opcion = p_n_opcion;
            // No null check; a null array is caught only by Required during validation.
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
        public static EmpresasFiltrosOpcionesModificaOkOpcion AModeloDeRespuesta(IEmpresasFiltrosOpcionesModifica.Opcion p_valor)
        {
            // ToArray builds the fields at once in source order; a null Campos on the modified
            // option throws here.
            return new EmpresasFiltrosOpcionesModificaOkOpcion(p_valor.N_opcion,
                                                               p_valor.Campos.Select(p_valor_Campos_sub => Campo.AModeloDeRespuesta(p_valor_Campos_sub))
                                                                      .ToArray());
        }


        /// <summary>
        /// Modelo de respuesta del cliente del array <c>Campos</c> con ruta
        /// <c>$.Campos</c> para el método de solicitud <c>PUT</c> con ruta
        /// <c>/api/v1/empresas/{v_empresa}/filtros/{v_filtro}/opciones/{n_opcion}/modifica</c> para código de respuesta
        /// <c>200</c>.
        /// </summary>
        [DataContract(Name = "EmpresasFiltrosOpcionesModificaOkOpcionCampo")]
        public class Campo
        {
            /// <summary>
            /// Valor del campo.
            /// </summary>
            public dynamic Valor
            {
                // The dynamic value keeps its runtime type, which decides how it is serialized.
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
                // Required and MaxLength(40) are enforced only by validation, never by this
                // constructor.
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
            public static Campo AModeloDeRespuesta(IEmpresasFiltrosOpcionesModifica.Opcion.Campo p_valor)
            {
                // Value and name are copied one to one from the modified option's field.
                return new Campo(p_valor.Valor, p_valor.Nombre);
            }
        }
    }
}
