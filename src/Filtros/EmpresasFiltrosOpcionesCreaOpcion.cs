/*
 * Carries the fields for creating an option and passes them to the create use case. The extension
 * EjecutaAsync converts each Campo with AModeloDeCasoDeUso and supplies the company and filter
 * codes, but no option number.
 */
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Filtros;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using System.Linq;

namespace Dalrazo.Planner.Api.Controladores.Filtros
{
    [DataContract(Name = "EmpresasFiltrosOpcionesCreaOpcion")]
    public class EmpresasFiltrosOpcionesCreaOpcion
    {
        [Required]
        public Campo[] Campos { get; set; } = null!;

        [DataContract(Name = "EmpresasFiltrosOpcionesCreaOpcionCampo")]
        public class Campo
        {
            /// <summary>
            /// Declared dynamic, so whatever the binder produced for Valor is handed to the
            /// use-case Campo without compile-time type checks.
            /// </summary>
            public dynamic? Valor { get; set; }

            [Required][MaxLength(40)]
            public string Nombre { get; set; } = null!;

            public static IEmpresasFiltrosOpcionesCrea.Campo AModeloDeCasoDeUso(EmpresasFiltrosOpcionesCreaOpcion.Campo p_valor)
                => new (p_valor.Valor, p_valor.Nombre);
        }
    }

    public static class EmpresasFiltrosOpcionesCreaExtensiones
    {
        /// <summary>
        /// Chosen over the use case's own EjecutaAsync because its last argument is the request
        /// object rather than a Campo array.
        /// </summary>
        public static Task<IEmpresasFiltrosOpcionesCrea.Opcion> EjecutaAsync(
            this IEmpresasFiltrosOpcionesCrea p_casoDeUso
            , string p_empresa_cod
            , string p_filtro_cod
            , EmpresasFiltrosOpcionesCreaOpcion p_peticion
        ) => p_casoDeUso.EjecutaAsync(p_empresa_cod, p_filtro_cod, p_peticion.Campos.Select(p_peticion_Campos_sub => EmpresasFiltrosOpcionesCreaOpcion.Campo.AModeloDeCasoDeUso(p_peticion_Campos_sub)).ToArray());
    }
}
