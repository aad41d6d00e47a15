/*
 * Holds the error payload for a delete whose target was not found: five strings set once through
 * the primary constructor into init-only properties, with no logic.
 */
using System.Runtime.Serialization;

namespace Dalrazo.Planner.Api.Controladores.Filtros;
[DataContract(Name = "FiltrosEliminaNoEncontradoRespuesta")]
public class FiltrosEliminaNoEncontradoRespuesta(
    string p_type,
    string p_title,
    string p_status,
    string p_detail,
    string p_instance
      )
{
    public string Type { get; init; } = p_type;

    public string Title { get; init; } = p_title;

    /// <summary>
    /// Status is a string, not an integer, so callers pass the code as text.
    /// </summary>
    public string Status { get; init; } = p_status;

    public string Detail { get; init; } = p_detail;

    public string Instance { get; init; } = p_instance;
}
