/*
 * Holds the response for an assigned filter option: its number and its named values.
 * AModeloDeRespuesta converts the use-case IFiltrosOpcionesAsigna.Opcion by copying N_opcion and
 * converting each field with Campo.AModeloDeRespuesta, keeping their order.
 */
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Filtros;

namespace Dalrazo.Planner.Api.Controladores.Filtros
{
	// DataContract para que aspnet-codegenerator reconozca la clase
	[System.Runtime.Serialization.DataContract(Name = "FiltrosOpcionesAsignaOkOpcion")]
	public class FiltrosOpcionesAsignaOkOpcion
	{
		// Atributos y propiedades
		[Required]
		public int N_opcion { get; init; }

		[Required]
		public Campo[] Campos { get; init; }

		// Constructores

		public FiltrosOpcionesAsignaOkOpcion( int p_n_opcion, Campo[] p_campos ) {
			this.N_opcion = p_n_opcion;
			this.Campos = p_campos;
		}

		// Métodos de clase
		public static FiltrosOpcionesAsignaOkOpcion AModeloDeRespuesta( IFiltrosOpcionesAsigna.Opcion p_valor ) {
			// Select throws ArgumentNullException if the source Campos is null. The inner p_valor
			// shadows the outer one and refers to each field.
			return new FiltrosOpcionesAsignaOkOpcion( p_valor.N_opcion, p_valor.Campos.Select(p_valor => Campo.AModeloDeRespuesta( p_valor )).ToArray() );
		}

		// DataContract para que aspnet-codegenerator reconozca la clase
		[System.Runtime.Serialization.DataContract(Name = "FiltrosOpcionesAsignaOkOpcionCampo")]
		public class Campo
		{
			// Atributos y propiedades
			public object Valor { get; init; }

			[Required]
			[MaxLength(40)]
			public string Nombre { get; init; }

			// Constructores

			public Campo( object p_valor, string p_nombre ) {
				this.Valor = p_valor;
				this.Nombre = p_nombre;
			}

			// Métodos de clase
			public static Campo AModeloDeRespuesta( IFiltrosOpcionesAsigna.Opcion.Campo p_valor ) {
				// MaxLength(40) on Nombre is not checked by this conversion.
				return new Campo(p_valor.Valor, p_valor.Nombre);
			}
		}
	}
}
