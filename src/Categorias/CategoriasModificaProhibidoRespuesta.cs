/*
 * Body declared for a 403 when modifying a categoria. It has the five problem-details-style string
 * members, all assigned once in the constructor.
 */
using System.Runtime.Serialization;
namespace Dalrazo.Planner.Api.Controladores.Categorias;
[DataContract(Name = "CategoriasModificaProhibidoRespuesta")]
public class CategoriasModificaProhibidoRespuesta
{
    public CategoriasModificaProhibidoRespuesta(string p_type, string p_title, string p_status, string p_detail, string p_instance)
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
