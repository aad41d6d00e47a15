/*
 * Holds five string reply fields, set together by the constructor and fixed afterwards by
 * init-only setters.
 */
using System;
using System.Runtime.Serialization;

namespace Dalrazo.Planner.Api.Controladores.Filtros
{
    [DataContract(Name = "EmpresasFiltrosOpcionesAsignaProhibidoRespuesta")]
    public class EmpresasFiltrosOpcionesAsignaProhibidoRespuesta
    {
        public string Type { get; init; }
        public string Title { get; init; }
        public string Status { get; init; }
        public string Detail { get; init; }
        public string Instance { get; init; }

        /// <summary>
        /// Each p_ argument lands in the property at the same tuple position, so the caller's
        /// argument order decides which field gets which text.
        /// </summary>
        public EmpresasFiltrosOpcionesAsignaProhibidoRespuesta(string p_type, string p_title, string p_status, string p_detail, string p_instance) 
            => (Type, Title, Status, Detail, Instance) = (p_type, p_title, p_status, p_detail, p_instance);
    }
}
