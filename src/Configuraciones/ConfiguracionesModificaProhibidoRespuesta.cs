/*
 * Body for the 403 response of configuration modification. It has problem-details-shaped nullable
 * string fields, including Status, which are set once through the constructor.
 */
using System.Runtime.Serialization;

namespace Dalrazo.Planner.Api.Controladores.Configuraciones;

[DataContract(Name = "ConfiguracionesModificaProhibidoRespuesta")]
public class ConfiguracionesModificaProhibidoRespuesta
{
    public string? Type { get; init; }
    public string? Title { get; init; }
    public string? Status { get; init; }
    public string? Detail { get; init; }
    public string? Instance { get; init; }

    /// <summary>
    /// Each argument is assigned unchanged, and nulls are allowed for all five.
    /// </summary>
    public ConfiguracionesModificaProhibidoRespuesta(string? p_type, string? p_title, string? p_status, string? p_detail, string? p_instance)
    {
        Type = p_type;
        Title = p_title;
        Status = p_status;
        Detail = p_detail;
        Instance = p_instance;
    }
}
