/*
 * Holds an error body of five optional strings, Type, Title, Status, Detail and Instance, written
 * once by the constructor. It is not validated, so any of them can be null.
 */
using System.Runtime.Serialization;
using System.Text.Json.Serialization;
 
namespace Dalrazo.Planner.Api.Controladores.Subtareas;
 
[DataContract(Name = "SubtareasModificaProhibidoRespuesta")]
public class SubtareasModificaProhibidoRespuesta
{
  public string? Type { get; init; }
  public string? Title { get; init; }
  public string? Status { get; init; }
  public string? Detail { get; init; }
  public string? Instance { get; init; }
 
  public SubtareasModificaProhibidoRespuesta(string? p_type, string? p_title, string? p_status, string? p_detail, string? p_instance)
  {
    Type = p_type;
    Title = p_title;
    Status = p_status;
    Detail = p_detail;
    Instance = p_instance;
  }
}
