/*
 * This five-string holder has the same shape as RecursosCreaProhibidoRespuesta but is a separate
 * type with its own contract name, so the two are not interchangeable.
 */
using System;
using System.Runtime.Serialization;

namespace Dalrazo.Planner.Api.Controladores.Recursos
{
    [DataContract(Name = "RecursosDameFichaNoEncontradoRespuesta")]
    public class RecursosDameFichaNoEncontradoRespuesta
    {
        public string Type { get; init; }
        public string Title { get; init; }
        public string Status { get; init; }
        public string Detail { get; init; }
        public string Instance { get; init; }

        /// <summary>
        /// Arguments are stored unchanged, and null is accepted for any field.
        /// </summary>
        public RecursosDameFichaNoEncontradoRespuesta(string p_type, string p_title, string p_status, string p_detail, string p_instance)
        {
            Type = p_type;
            Title = p_title;
            Status = p_status;
            Detail = p_detail;
            Instance = p_instance;
        }
    }
}
