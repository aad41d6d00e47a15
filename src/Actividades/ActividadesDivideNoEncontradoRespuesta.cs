/*
 * Holds five string values (type, title, status, detail and instance), which the constructor sets
 * once; after that they can only be read, because each property has an init accessor.
 */
using System.Runtime.Serialization;

namespace Dalrazo.Planner.Api.Controladores.Actividades;

[DataContract(Name = "ActividadesDivideNoEncontradoRespuesta")]
public class ActividadesDivideNoEncontradoRespuesta
{
    public string Type { get; init; }
    public string Title { get; init; }
    public string Status { get; init; }
    public string Detail { get; init; }
    public string Instance { get; init; }


    /// <summary>
    /// Parameters map by position to the properties. All five are strings, so passing them out of
    /// order compiles but silently swaps the values.
    /// </summary>
    public ActividadesDivideNoEncontradoRespuesta
    (
        string p_type,
        string p_title,
        string p_status,
        string p_detail,
        string p_instance
    )
    {
        Type = p_type;
        Title = p_title;
        Status = p_status;
        Detail = p_detail;
        Instance = p_instance;
    }
}
