/*
 * Holds the request body for assigning values to a filter option and passes it to the use case.
 * The mutable properties and parameterless constructors let the framework fill the object from the
 * request. FiltrosOpcionesAsignaExtensiones.EjecutaAsync converts each request field to
 * IFiltrosOpcionesAsigna.Campo and calls the use case with the filter code and option number.
 */
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Threading.Tasks;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Filtros;

namespace Dalrazo.Planner.Api.Controladores.Filtros
{
	// DataContract para que aspnet-codegenerator reconozca la clase
	[System.Runtime.Serialization.DataContract(Name = "FiltrosOpcionesAsignaOpcion")]
	public class FiltrosOpcionesAsignaOpcion
	{
		// Atributos y propiedades
		[Required]
		public Campo[] Campos
		{
			get;
			set;
		}

		public FiltrosOpcionesAsignaOpcion(
		)
		{
		}

		// DataContract para que aspnet-codegenerator reconozca la clase
		[System.Runtime.Serialization.DataContract(Name = "FiltrosOpcionesAsignaOpcionCampo")]
		public class Campo
		{
			/// <summary>
			/// Valor may be null, and it is passed to the use case unchanged.
			/// </summary>
			public object? Valor
			{
				get;
				set;
			}

			[Required]
			[MaxLength(40)]
			public string Nombre
			{
				get;
				set;
			}

			public static IFiltrosOpcionesAsigna.Campo AModeloDeCasoDeUso( FiltrosOpcionesAsignaOpcion.Campo p_valor )
			{
				return new IFiltrosOpcionesAsigna.Campo( p_valor.Valor, p_valor.Nombre);
			}

			public Campo(
			)
			{
			}
		}
	}

	public static class FiltrosOpcionesAsignaExtensiones {
		public static Task<IFiltrosOpcionesAsigna.Opcion> EjecutaAsync( this IFiltrosOpcionesAsigna p_casoDeUso, string p_filtro_cod, int p_n_opcion, FiltrosOpcionesAsignaOpcion p_peticion )
		{
			// If Campos is missing from the body it stays null and Select throws
			// ArgumentNullException before the use case is called. Fields keep the order in which
			// they were sent.
			return p_casoDeUso.EjecutaAsync( p_filtro_cod, p_n_opcion, p_peticion.Campos.Select(p_peticion_Campos_sub => FiltrosOpcionesAsignaOpcion.Campo.AModeloDeCasoDeUso(p_peticion_Campos_sub)).ToArray() );
		}
	}
}
