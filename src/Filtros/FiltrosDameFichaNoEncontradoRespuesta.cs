using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace Dalrazo.Planner.Api.Controladores.Filtros
{
    /// <summary>Información del error 404</summary>
    [DataContract(Name = "FiltrosDameFichaNoEncontradoRespuesta")]
    public class FiltrosDameFichaNoEncontradoRespuesta
    {
        /// <summary>Referencia que identifica al problema tipificado</summary>
        public string Type { get; init; }

        /// <summary>Resumen breve del problema</summary>
        public string Title { get; init; }

        /// <summary>Estado HTTP</summary>
        public string Status { get; init; }

        /// <summary>Detalles del error</summary>
        public string Detail { get; init; }

        /// <summary>The <see href="https://datatracker.ietf.org/doc/html/rfc3986#section-4.1">URI reference</see> that identifies the specific occurrence of the problem. It may or may not yield further information if dereferenced.</summary>
        public string Instance { get; init; }

        /// <summary>Información del error 404</summary>
        public FiltrosDameFichaNoEncontradoRespuesta(string p_type, string p_title, string p_status, string p_detail, string p_instance)
        {
            // Status is a string, so "404" is written in quotes. Clients that expect the numeric
            // status field of the problem-detail format must convert it.
            Type = p_type;

            Title = p_title;

            Status = p_status;

            Detail = p_detail;

            // None of the five arguments is checked. A null passed in is serialized as a JSON null
            // rather than being left out or replaced.
            Instance = p_instance;
        }
    }
}
