/*
 * Holds five text fields that are set only through the constructor, because every property is
 * init-only and no mapper from another type exists.
 */
using System;
using System.Runtime.Serialization;

namespace Dalrazo.Planner.Api.Controladores.Recursos
{
    [DataContract(Name = "RecursosCreaProhibidoRespuesta")]
    public class RecursosCreaProhibidoRespuesta
    {
        public string Type { get; init; }
        public string Title { get; init; }
        /// <summary>
        /// Status is a string, so a numeric status must be passed already formatted as text.
        /// </summary>
        public string Status { get; init; }
        public string Detail { get; init; }
        public string Instance { get; init; }

        public RecursosCreaProhibidoRespuesta(string p_type, string p_title, string p_status, string p_detail, string p_instance)
        {
            Type = p_type;
            Title = p_title;
            Status = p_status;
            Detail = p_detail;
            Instance = p_instance;
        }
    }
}
