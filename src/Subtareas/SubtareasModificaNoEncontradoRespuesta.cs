/*
 * Carries a five-string error body, Type, Title, Status, Detail and Instance, each nullable and
 * assigned once by the constructor. No Required attribute is set, so none is checked on output.
 */
using System.Runtime.Serialization;
using System.Text.Json.Serialization;
 
namespace Dalrazo.Planner.Api.Controladores.Subtareas;
 
[DataContract(Name = "SubtareasModificaNoEncontradoRespuesta")]
public class SubtareasModificaNoEncontradoRespuesta
{
  public string? Type { get; init; }
  public string? Title { get; init; }
  public string? Status { get; init; }
  public string? Detail { get; init; }
  public string? Instance { get; init; }
 
  public SubtareasModificaNoEncontradoRespuesta(string? p_type, string? p_title, string? p_status, string? p_detail, string? p_instance)
  {
    Type = p_type;
    Title = p_title;
    Status = p_status;
    Detail = p_detail;
    Instance = p_instance;
  }
}
