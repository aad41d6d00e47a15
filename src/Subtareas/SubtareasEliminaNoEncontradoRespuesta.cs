/*
 * Holds an error body of five nullable strings, Type, Title, Status, Detail and Instance, set once
 * through the constructor or init accessors. None carries a Required attribute, and Status is text
 * rather than a number.
 */
using System.Runtime.Serialization;
using System.Text.Json.Serialization;
 
namespace Dalrazo.Planner.Api.Controladores.Subtareas;
 
[DataContract(Name = "SubtareasEliminaNoEncontradoRespuesta")]
public class SubtareasEliminaNoEncontradoRespuesta
{
  public string? Type { get; init; }
  public string? Title { get; init; }
  public string? Status { get; init; }
  public string? Detail { get; init; }
  public string? Instance { get; init; }
 
  public SubtareasEliminaNoEncontradoRespuesta(string? p_type, string? p_title, string? p_status, string? p_detail, string? p_instance)
  {
    Type = p_type;
    Title = p_title;
    Status = p_status;
    Detail = p_detail;
    Instance = p_instance;
  }
}
