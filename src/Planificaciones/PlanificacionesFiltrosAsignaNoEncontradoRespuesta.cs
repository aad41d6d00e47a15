/*
 * Holds the body of an error result, named by its data contract for a filter assignment that finds
 * nothing: type, title, status, detail and instance strings, each set by the constructor and
 * init-only afterwards.
 */
using System.Runtime.Serialization;

namespace Dalrazo.Planner.Api.Controladores.Planificaciones
{
    [DataContract(Name = "PlanificacionesFiltrosAsignaNoEncontradoRespuesta")]
    public class PlanificacionesFiltrosAsignaNoEncontradoRespuesta
    {
        public string Type { get; init; }

        public string Title { get; init; }

        /// <summary>
        /// Status is carried as text, not as a number.
        /// </summary>
        public string Status { get; init; }

        public string Detail { get; init; }

        public string Instance { get; init; }

        public PlanificacionesFiltrosAsignaNoEncontradoRespuesta(string p_type, string p_title, string p_status,
            string p_detail,
            string p_instance)
        {
            Type = p_type;
            Title = p_title;
            Status = p_status;
            Detail = p_detail;
            Instance = p_instance;
        }
    }
}
