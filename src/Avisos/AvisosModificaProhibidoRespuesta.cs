/*
 * Holds a five-string error body in the problem-details shape, fixed after construction by init
 * accessors.
 */
using System.Runtime.Serialization;

namespace Dalrazo.Planner.Api.Controladores.Avisos;

[DataContract( Name = "AvisosModificaProhibidoRespuesta" )]
public class AvisosModificaProhibidoRespuesta
{
    public string Type { get; init; }
    public string Title { get; init; }
    public string Status { get; init; }
    public string Detail { get; init; }
    public string Instance { get; init; }

    /// <summary>
    /// Status is a string here, so a numeric code is passed in as text.
    /// </summary>
    public AvisosModificaProhibidoRespuesta( string p_type, string p_title, string p_status, string p_detail, string p_instance )
    {
        Type = p_type;
        Title = p_title;
        Status = p_status;
        Detail = p_detail;
        Instance = p_instance;
    }
}
