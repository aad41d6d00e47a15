/*
 * Holds a problem-details style error body for a forbidden activity join, with every field a
 * string set once by the constructor and only readable afterwards.
 */
using System.Runtime.Serialization;

namespace Dalrazo.Planner.Api.Controladores.Actividades;

[DataContract(Name = "ActividadesUneProhibidoRespuesta")]
public class ActividadesUneProhibidoRespuesta
{
    public string Type { get; init; }

    public string Title { get; init; }

    public string Status { get; init; }

    public string Detail { get; init; }

    public string Instance { get; init; }

    /// <summary>
    /// Each parameter maps one-to-one onto the property of the same name, and none is checked, so a
    /// null argument stays null.
    /// </summary>
    public ActividadesUneProhibidoRespuesta(string p_type,
                                            string p_title,
                                            string p_status,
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
