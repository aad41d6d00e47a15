/*
 * Carries the same five-string shape as the other response type, set by the constructor and later
 * changeable only in an object initializer.
 */
using System.Runtime.Serialization;

namespace Dalrazo.Planner.Api.Controladores.Actividades;

[DataContract(Name = "ActividadesModificaNoEncontradoRespuesta")]
public class ActividadesModificaNoEncontradoRespuesta
{
    public string Type { get; init; }
    public string Title { get; init; }
    public string Status { get; init; }
    public string Detail { get; init; }
    public string Instance { get; init; }

    /// <summary>
    /// Status arrives as a string rather than a number, and each argument is copied onto its
    /// like-named property without validation.
    /// </summary>
    public ActividadesModificaNoEncontradoRespuesta(string p_type, string p_title, string p_status, string p_detail, string p_instance)
    {
        Type = p_type;
        Title = p_title;
        Status = p_status;
        Detail = p_detail;
        Instance = p_instance;
    }
}
