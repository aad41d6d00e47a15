/*
 * Body for the 404 response of configuration modification. It holds problem-details-shaped
 * nullable strings, Status included, which are set once through the constructor.
 */
using System.Runtime.Serialization;

namespace Dalrazo.Planner.Api.Controladores.Configuraciones;

[DataContract(Name = "ConfiguracionesModificaNoEncontradoRespuesta")]
public class ConfiguracionesModificaNoEncontradoRespuesta
{
    public string? Type { get; init; }
    public string? Title { get; init; }
    public string? Status { get; init; }
    public string? Detail { get; init; }
    public string? Instance { get; init; }

    /// <summary>
    /// The values are copied in as given, and nulls are allowed.
    /// </summary>
    public ConfiguracionesModificaNoEncontradoRespuesta(string? p_type, string? p_title, string? p_status, string? p_detail, string? p_instance)
    {
        Type = p_type;
        Title = p_title;
        Status = p_status;
        Detail = p_detail;
        Instance = p_instance;
    }
}
