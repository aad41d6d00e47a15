/*
 * Five nullable problem-details strings, assigned by the constructor. Because they are init-only,
 * the properties can also be set in an object initializer, but they cannot change once the object
 * is built.
 */
using System.Runtime.Serialization;

namespace Dalrazo.Planner.Api.Controladores.Planificaciones
{
	[DataContract (Name = "PlanificacionesRecargaProhibidoRespuesta")]
	public class PlanificacionesRecargaProhibidoRespuesta
	{
		public PlanificacionesRecargaProhibidoRespuesta
		(
			string?		p_type,
			string?		p_title,
			string?		p_status,
			string?		p_detail,
			string?		p_instance)
		{
			this.Type = p_type;
			this.Title = p_title;
			this.Status = p_status;
			this.Detail = p_detail;
			this.Instance = p_instance;
		}

		public string? Type { get; init; }
		public string? Title { get; init; }
		public string? Status { get; init; }
		public string? Detail { get; init; }
		public string? Instance { get; init; }
	}
}
