/*
 * Error body with the problem-details member names type, title, status, detail and instance. All
 * five are strings set once through the constructor, so Status is text, not a number.
 */
using System.Runtime.Serialization;

namespace Dalrazo.Planner.Api.Controladores.Categorias;

[DataContract(Name = "CategoriasAsignaProhibidoRespuesta")]
public class CategoriasAsignaProhibidoRespuesta(string p_type, string p_title, string p_status, string p_detail, string p_instance)
{
    public string Type { get; init; } = p_type;

    public string Title { get; init; } = p_title;

    public string Status { get; init; } = p_status;

    public string Detail { get; init; } = p_detail;

    public string Instance { get; init; } = p_instance;
}
