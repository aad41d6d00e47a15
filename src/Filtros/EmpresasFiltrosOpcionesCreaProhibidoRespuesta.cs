/*
 * Holds five string reply fields, all supplied at once to the constructor and read-only afterwards
 * apart from object initializers.
 */
using System;
using System.Runtime.Serialization;

namespace Dalrazo.Planner.Api.Controladores.Filtros
{
    [DataContract(Name = "EmpresasFiltrosOpcionesCreaProhibidoRespuesta")]
    public class EmpresasFiltrosOpcionesCreaProhibidoRespuesta
    {
        public string Type { get; init; }
        public string Title { get; init; }
        public string Status { get; init; }
        public string Detail { get; init; }
        public string Instance { get; init; }

        /// <summary>
        /// Status is stored as text, so the caller must turn any numeric code into a string.
        /// </summary>
        public EmpresasFiltrosOpcionesCreaProhibidoRespuesta(string p_type, string p_title, string p_status, string p_detail, string p_instance) 
            => (Type, Title, Status, Detail, Instance) = (p_type, p_title, p_status, p_detail, p_instance);
    }
}
