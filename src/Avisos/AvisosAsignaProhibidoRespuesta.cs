/*
 * Body declared for a 403 on the assign endpoint. It has the same five problem-details-style
 * string members as the not-found body, set once through the constructor.
 */
using System.Runtime.Serialization;
namespace Dalrazo.Planner.Api.Controladores.Avisos;
[DataContract(Name = "AvisosAsignaProhibidoRespuesta")]
public class AvisosAsignaProhibidoRespuesta
{
    public AvisosAsignaProhibidoRespuesta(string p_type, string p_title, string p_status, string p_detail, string p_instance)
    {
        Type = p_type;
        Title = p_title;
        Status = p_status;
        Detail = p_detail;
        Instance = p_instance;
    }
    public string Type { get; init; }
    public string Title { get; init; }
    public string Status { get; init; }
    public string Detail { get; init; }
    public string Instance { get; init; }
}
