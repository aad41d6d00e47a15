/*
 * Holds an error response body shaped like an RFC 7807 problem details object, with type, title,
 * status, detail and instance set once through the constructor.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace Dalrazo.Planner.Api.Controladores.Filtros
{
	// DataContract para que aspnet-codegenerator reconozca la clase
	[System.Runtime.Serialization.DataContract(Name = "FiltrosModificaProhibidoRespuesta")]
	public class FiltrosModificaProhibidoRespuesta
	{
		// Atributos y propiedades
		public string Type { get; init; }

		public string Title { get; init; }

		/// <summary>
		/// Status is a string here, not a number, so the value is serialized in quotes.
		/// </summary>
		public string Status { get; init; }

		public string Detail { get; init; }

		public string Instance { get; init; }

		// Constructores

		public FiltrosModificaProhibidoRespuesta( string p_type, string p_title, string p_status, string p_detail, string p_instance ) {
			this.Type = p_type;
			this.Title = p_title;
			this.Status = p_status;
			this.Detail = p_detail;
			this.Instance = p_instance;
		}
	}
}
