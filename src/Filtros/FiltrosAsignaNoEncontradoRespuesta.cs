/*
 * Holds an error reply shaped like a problem-details body as five strings that are set once,
 * through the constructor or an object initializer, because every property is init-only.
 */
using System.Runtime.Serialization;
using System.Text.Json.Serialization;

namespace Dalrazo.Planner.Api.Controladores.Filtros;

[DataContract(Name = "FiltrosAsignaNoEncontradoRespuesta")]
public class FiltrosAsignaNoEncontradoRespuesta
{
    
    public string Type { get; init; }
    
    public string Title { get; init; }
    
    public string Status { get; init; }
    
    public string Detail { get; init; }
    
    public string Instance { get; init; }
    
    /// <summary>
    /// Each parameter fills the property of the same name, and Status is text, so callers format
    /// the code themselves.
    /// </summary>
    public FiltrosAsignaNoEncontradoRespuesta(
        string p_type,
        string p_title,
        string p_status,
        string p_detail,
        string p_instance)
    {
        Type = p_type;
        Title = p_title;
        Status = p_status;
        Detail = p_detail;
        Instance = p_instance;
    }
}
