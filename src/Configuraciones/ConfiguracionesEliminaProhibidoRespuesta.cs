/*
 * Body for the 403 response of configuration deletion. It has the same nullable
 * problem-details-shaped string fields, which are filled through the constructor.
 */
using System.Runtime.Serialization;

namespace Dalrazo.Planner.Api.Controladores.Configuraciones;

[DataContract(Name = "ConfiguracionesEliminaProhibidoRespuesta")]
public class ConfiguracionesEliminaProhibidoRespuesta
{
    public string? Type { get; init; }
    public string? Title { get; init; }
    public string? Status { get; init; }
    public string? Detail { get; init; }
    public string? Instance { get; init; }

    /// <summary>
    /// Stores each argument unchanged, allowing null for every field.
    /// </summary>
    public ConfiguracionesEliminaProhibidoRespuesta(string? p_type, string? p_title, string? p_status, string? p_detail, string? p_instance)
    {
        Type = p_type;
        Title = p_title;
        Status = p_status;
        Detail = p_detail;
        Instance = p_instance;
    }
}
