/*
 * Body declared for a 404 on the detail endpoint. It has the five problem-details-style string
 * members, all set through the constructor and immutable afterwards.
 */
using System.Runtime.Serialization;
namespace Dalrazo.Planner.Api.Controladores.Avisos;
[DataContract(Name = "AvisosDameFichaNoEncontradoRespuesta")]
public class AvisosDameFichaNoEncontradoRespuesta
{
    public AvisosDameFichaNoEncontradoRespuesta(string p_type, string p_title, string p_status, string p_detail, string p_instance)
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
