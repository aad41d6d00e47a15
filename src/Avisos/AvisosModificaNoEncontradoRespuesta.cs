/*
 * Holds a five-string error body in the problem-details shape, set once through the constructor.
 */
using System.Runtime.Serialization;

namespace Dalrazo.Planner.Api.Controladores.Avisos;

[DataContract( Name = "AvisosModificaNoEncontradoRespuesta" )]
public class AvisosModificaNoEncontradoRespuesta
{
    public string Type { get; init; }
    public string Title { get; init; }
    public string Status { get; init; }
    public string Detail { get; init; }
    public string Instance { get; init; }

    /// <summary>
    /// Status is kept as text, so a numeric code must be passed in already formatted.
    /// </summary>
    public AvisosModificaNoEncontradoRespuesta( string p_type, string p_title, string p_status, string p_detail, string p_instance )
    {
        Type = p_type;
        Title = p_title;
        Status = p_status;
        Detail = p_detail;
        Instance = p_instance;
    }
}
