/*
 * Holds an error body of five strings: type, title, status, detail and instance. They are set
 * through the constructor and fixed after construction by init accessors. Status is text, not a
 * number, so callers must supply the code already formatted.
 */
using System;
using System.Runtime.Serialization;

namespace Dalrazo.Planner.Api.Controladores.Planificaciones
{
  [DataContract(Name = "PlanificacionesFiltrosModificaNoEncontradoRespuesta")]
  public class PlanificacionesFiltrosModificaNoEncontradoRespuesta
  {
    public string Type { get; init; }
    public string Title { get; init; }
    public string Status { get; init; }
    public string Detail { get; init; }
    public string Instance { get; init; }

    /// <summary>
    /// Copies the arguments one to one with no validation, so a null argument becomes a null
    /// property.
    /// </summary>
    public PlanificacionesFiltrosModificaNoEncontradoRespuesta(string p_type, string p_title, string p_status, string p_detail, string p_instance)
    {
      this.Type = p_type;
      this.Title = p_title;
      this.Status = p_status;
      this.Detail = p_detail;
      this.Instance = p_instance;
    }
  }
}
