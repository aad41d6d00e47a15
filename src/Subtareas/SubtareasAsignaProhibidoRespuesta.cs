namespace Dalrazo.Planner.Api.Controladores.Subtareas;

using System;
using System.Runtime.Serialization;
using System.Text.Json.Serialization;

/// <summary>
/// Respuesta prohíbido.
/// </summary>
[DataContract(Name = "SubtareasAsignaProhibidoRespuesta")]
public class SubtareasAsignaProhibidoRespuesta
{
    /// <summary>
    /// Obtiene el type del recurso.
    /// </summary>
    
    public string Type { get; init; }

    /// <summary>
    /// Obtiene el title del recurso.
    /// </summary>
    
    public string Title { get; init; }

    /// <summary>
    /// Obtiene el status del recurso.
    /// </summary>
    
    public string Status { get; init; }

    /// <summary>
    /// Obtiene el detail del recurso.
    /// </summary>
    
    public string Detail { get; init; }

    /// <summary>
    /// Obtiene el instance del recurso.
    /// </summary>
    
    public string Instance { get; init; }

    /// <summary>
    /// Reply for a forbidden assignment. All five fields are plain strings set as given, with
    /// Status as text, so the caller keeps them consistent with the HTTP response.
    /// </summary>
    public SubtareasAsignaProhibidoRespuesta(string p_type, string p_title, string p_status, string p_detail, string p_instance)
    {
        Type = p_type;
        Title = p_title;
        Status = p_status;
        Detail = p_detail;
        Instance = p_instance;
    }
}
