/*
 * Receives a create request as an array of name and value fields and turns it into the use-case
 * call. EjecutaAsync maps each Campo through AModeloDeCasoDeUso and passes the resulting array,
 * together with p_filtro_cod, to IFiltrosOpcionesCrea.EjecutaAsync.
 */
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Filtros;

using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace Dalrazo.Planner.Api.Controladores.Filtros;

[DataContract(Name="FiltrosOpcionesCreaOpcion")]
public class FiltrosOpcionesCreaOpcion
{
    [Required]
    public FiltrosOpcionesCreaOpcion.Campo[] Campos { get; set; }

    [DataContract(Name="FiltrosOpcionesCreaOpcionCampo")]
    public class Campo
    {

        public dynamic? Valor { get; set; }

        [Required]
        [MaxLength(40)]
        public string Nombre { get; set; }

        /// <summary>
        /// Builds the use case's Campo positionally from Valor and Nombre, and Valor may be null.
        /// </summary>
        public static IFiltrosOpcionesCrea.Campo AModeloDeCasoDeUso(Campo p_valor)
        {
            return new(p_valor.Valor, p_valor.Nombre);
        }
    }
}

public static class FiltrosOpcionesCreaExtensiones
{
    /// <summary>
    /// The use case's task is returned without awaiting it. A null Campos throws from Select at
    /// call time, while failures inside the use case surface when the caller awaits the task.
    /// </summary>
    public static Task<IFiltrosOpcionesCrea.Opcion> EjecutaAsync(this IFiltrosOpcionesCrea p_casoDeUso, string p_filtro_cod, FiltrosOpcionesCreaOpcion p_peticion)
    {
        return p_casoDeUso.EjecutaAsync(
                                    p_filtro_cod,
                                    p_peticion.Campos.Select(p_peticion_Campos_sub => FiltrosOpcionesCreaOpcion.Campo.AModeloDeCasoDeUso(p_peticion_Campos_sub)).ToArray()
                                );
    }
}
