/*
 * Has the same five init-only string fields as the other error bodies (Type, Title, Status,
 * Detail, Instance), filled positionally by the primary constructor and fixed afterwards.
 */
using System.Runtime.Serialization;

namespace Dalrazo.Planner.Api.Controladores.Categorias;

[DataContract(Name = "CategoriasCreaProhibidoRespuesta")]
public class CategoriasCreaProhibidoRespuesta(string p_type, string p_title, string p_status, string p_detail, string p_instance)
{
    public string Type { get; init; } = p_type;

    public string Title { get; init; } = p_title;

    public string Status { get; init; } = p_status;

    public string Detail { get; init; } = p_detail;

    public string Instance { get; init; } = p_instance;
}
