using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace Dalrazo.Planner.Api.Controladores.Filtros
{
    /// <summary>Información del error 403</summary>
    [DataContract(Name = "FiltrosCreaProhibidoRespuesta")]
    public class FiltrosCreaProhibidoRespuesta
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

        /// <summary>Información del error 403</summary>
        public FiltrosCreaProhibidoRespuesta(string p_type, string p_title, string p_status, string p_detail, string p_instance)
        {
            // Status is a string, not an int, so it is serialized in quotes, for example "403"
            // rather than 403. Clients that parse it as a number must allow for this.
            Type = p_type;

            Title = p_title;

            Status = p_status;

            Detail = p_detail;

            // All five fields are non-nullable strings, but nothing here rejects null. A null
            // argument is serialized as a JSON null.
            Instance = p_instance;
        }
    }
}
