/*
 * Same problem-details shape as the other response bodies: five optional strings, assigned in the
 * constructor and init-only afterwards. There is no conversion method, so callers fill every field
 * directly.
 */
using System.Runtime.Serialization;

namespace Dalrazo.Planner.Api.Controladores.Planificaciones
{
	[DataContract (Name = "PlanificacionesRecargaNoEncontradoRespuesta")]
	public class PlanificacionesRecargaNoEncontradoRespuesta
	{
		public PlanificacionesRecargaNoEncontradoRespuesta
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
