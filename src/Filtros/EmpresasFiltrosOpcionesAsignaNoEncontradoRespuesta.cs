/*
 * Holds five string fields of a reply body. The constructor fills them by position, and init-only
 * setters keep them fixed afterwards.
 */
using System;
using System.Runtime.Serialization;

namespace Dalrazo.Planner.Api.Controladores.Filtros
{
    [DataContract(Name = "EmpresasFiltrosOpcionesAsignaNoEncontradoRespuesta")]
    public class EmpresasFiltrosOpcionesAsignaNoEncontradoRespuesta
    {
        public string Type { get; init; }
        public string Title { get; init; }
        public string Status { get; init; }
        public string Detail { get; init; }
        public string Instance { get; init; }

        /// <summary>
        /// Argument order must match Type, Title, Status, Detail, Instance. All five are strings,
        /// so a swapped pair still compiles.
        /// </summary>
        public EmpresasFiltrosOpcionesAsignaNoEncontradoRespuesta(string p_type, string p_title, string p_status, string p_detail, string p_instance) 
            => (Type, Title, Status, Detail, Instance) = (p_type, p_title, p_status, p_detail, p_instance);
    }
}
