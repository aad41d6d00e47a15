/*
 * Defines a five-string response record that is filled once by its constructor and afterwards only
 * read, since every property is init-only.
 */
using System.Runtime.Serialization;

namespace Dalrazo.Planner.Api.Controladores.Actividades;

[DataContract(Name = "ActividadesDivideProhibidoRespuesta")]
public class ActividadesDivideProhibidoRespuesta
{
    public string Type { get; init; }
    public string Title { get; init; }
    public string Status { get; init; }
    public string Detail { get; init; }
    public string Instance { get; init; }

    /// <summary>
    /// Each argument is stored as given, with no checks, so null or empty values reach the matching
    /// properties unchanged.
    /// </summary>
    public ActividadesDivideProhibidoRespuesta(string p_type, string p_title, string p_status, string p_detail, string p_instance)
    {
        Type = p_type;
        Title = p_title;
        Status = p_status;
        Detail = p_detail;
        Instance = p_instance;
    }
}
