/*
 * Receives the fields for assigning an option and hands them to the assign use case. The extension
 * EjecutaAsync maps each request Campo through AModeloDeCasoDeUso and forwards the company code,
 * filter code and option number unchanged.
 */
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Filtros;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using System.Linq;

namespace Dalrazo.Planner.Api.Controladores.Filtros
{
    [DataContract(Name = "EmpresasFiltrosOpcionesAsignaOpcion")]
    public class EmpresasFiltrosOpcionesAsignaOpcion
    {
        [Required]
        public Campo[] Campos { get; set; } = null!;

        [DataContract(Name = "EmpresasFiltrosOpcionesAsignaOpcionCampo")]
        public class Campo
        {
            public dynamic? Valor { get; set; }

            [Required][MaxLength(40)]
            public string Nombre { get; set; } = null!;

            public static IEmpresasFiltrosOpcionesAsigna.Campo AModeloDeCasoDeUso(EmpresasFiltrosOpcionesAsignaOpcion.Campo p_valor)
                => new (p_valor.Valor, p_valor.Nombre);
        }
    }

    public static class EmpresasFiltrosOpcionesAsignaExtensiones
    {
        /// <summary>
        /// Returns the use case's task without awaiting it, so a null Campos throws synchronously
        /// from Select before any task exists.
        /// </summary>
        public static Task<IEmpresasFiltrosOpcionesAsigna.Opcion> EjecutaAsync(
            this IEmpresasFiltrosOpcionesAsigna p_casoDeUso
            , string p_empresa_cod
            , string p_filtro_cod
            , int p_n_opcion
            , EmpresasFiltrosOpcionesAsignaOpcion p_peticion
        ) => p_casoDeUso.EjecutaAsync(p_empresa_cod, p_filtro_cod, p_n_opcion, p_peticion.Campos.Select(p_peticion_Campos_sub => EmpresasFiltrosOpcionesAsignaOpcion.Campo.AModeloDeCasoDeUso(p_peticion_Campos_sub)).ToArray());
    }
}
