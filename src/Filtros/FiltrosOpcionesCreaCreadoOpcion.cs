/*
 * Turns the create use case's result, an IFiltrosOpcionesCrea.Opcion, into a response body. The
 * outer AModeloDeRespuesta copies N_opcion and passes each source field to
 * Campo.AModeloDeRespuesta, which copies Valor and Nombre into a new Campo.
 */
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Filtros;

using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace Dalrazo.Planner.Api.Controladores.Filtros;

[DataContract(Name="FiltrosOpcionesCreaCreadoOpcion")]
public class FiltrosOpcionesCreaCreadoOpcion
{
    public FiltrosOpcionesCreaCreadoOpcion(int p_n_opcion, FiltrosOpcionesCreaCreadoOpcion.Campo[] p_campos)
    {
        N_opcion = p_n_opcion;
        Campos = p_campos;
    }

    [Required]
    public int N_opcion { get; init; }

    [Required]
    public FiltrosOpcionesCreaCreadoOpcion.Campo[] Campos { get; init; }

    [DataContract(Name="FiltrosOpcionesCreaCreadoOpcionCampo")]
    public class Campo
    {
        public Campo(object p_valor, string p_nombre)
        {
            Valor = p_valor;
            Nombre = p_nombre;
        }

        public object Valor { get; init; }

        [Required]
        [MaxLength(40)]
        public string Nombre { get; init; }

        public static FiltrosOpcionesCreaCreadoOpcion.Campo AModeloDeRespuesta(IFiltrosOpcionesCrea.Opcion.Campo p_valor)
        {
            return new(p_valor.Valor, p_valor.Nombre);
        }
    }

    /// <summary>
    /// Select keeps the source order and ToArray builds one response Campo per source field. Three
    /// fields in give a three-element array, an empty Campos gives an empty array, and a null
    /// Campos makes Select throw.
    /// </summary>
    public static FiltrosOpcionesCreaCreadoOpcion AModeloDeRespuesta(IFiltrosOpcionesCrea.Opcion p_valor)
    {
        return new(
                    p_valor.N_opcion,
                    p_valor.Campos.Select(p_valor_Campos_sub => FiltrosOpcionesCreaCreadoOpcion.Campo.AModeloDeRespuesta(p_valor_Campos_sub)).ToArray()
                	);
    }
}
