/*
 * Holds a five-field error body, Type, Title, Status, Detail and Instance, all nullable strings
 * fixed at construction. It does no validation, so any field may arrive empty or null.
 */
using System.Runtime.Serialization;
using System.Text.Json.Serialization;
 
namespace Dalrazo.Planner.Api.Controladores.Subtareas;
 
[DataContract(Name = "SubtareasEliminaProhibidoRespuesta")]
public class SubtareasEliminaProhibidoRespuesta
{
  public string? Type { get; init; }
  public string? Title { get; init; }
  public string? Status { get; init; }
  public string? Detail { get; init; }
  public string? Instance { get; init; }
 
  public SubtareasEliminaProhibidoRespuesta(string? p_type, string? p_title, string? p_status, string? p_detail, string? p_instance)
  {
    Type = p_type;
    Title = p_title;
    Status = p_status;
    Detail = p_detail;
    Instance = p_instance;
  }
}
