/*
 * Turns the modify use case's result, an IFiltrosOpcionesModifica.Opcion, into a response body.
 * The outer AModeloDeRespuesta copies N_opcion and passes each source field to
 * Campo.AModeloDeRespuesta, which copies Valor and Nombre.
 */
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Filtros;

using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace Dalrazo.Planner.Api.Controladores.Filtros;

[DataContract(Name="FiltrosOpcionesModificaOkOpcion")]
public class FiltrosOpcionesModificaOkOpcion
{
    public FiltrosOpcionesModificaOkOpcion(int p_n_opcion, FiltrosOpcionesModificaOkOpcion.Campo[] p_campos)
    {
        N_opcion = p_n_opcion;
        Campos = p_campos;
    }

    [Required]
    public int N_opcion { get; init; }

    [Required]
    public FiltrosOpcionesModificaOkOpcion.Campo[] Campos { get; init; }

    [DataContract(Name="FiltrosOpcionesModificaOkOpcionCampo")]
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

        public static FiltrosOpcionesModificaOkOpcion.Campo AModeloDeRespuesta(IFiltrosOpcionesModifica.Opcion.Campo p_valor)
        {
            return new(p_valor.Valor, p_valor.Nombre);
        }
    }

    /// <summary>
    /// Select preserves field order and ToArray yields one response Campo per source field. Two
    /// fields in give two out, an empty Campos gives an empty array, and a null Campos makes Select
    /// throw.
    /// </summary>
    public static FiltrosOpcionesModificaOkOpcion AModeloDeRespuesta(IFiltrosOpcionesModifica.Opcion p_valor)
    {
        return new(
                    p_valor.N_opcion,
                    p_valor.Campos.Select(p_valor_Campos_sub => FiltrosOpcionesModificaOkOpcion.Campo.AModeloDeRespuesta(p_valor_Campos_sub)).ToArray()
                	);
    }
}
