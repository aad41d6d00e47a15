/*
 * Body for the 404 response of configuration deletion. It carries problem-details-shaped fields as
 * nullable strings, Status included, which are assigned only through the constructor or
 * initializers.
 */
using System.Runtime.Serialization;

namespace Dalrazo.Planner.Api.Controladores.Configuraciones;

[DataContract(Name = "ConfiguracionesEliminaNoEncontradoRespuesta")]
public class ConfiguracionesEliminaNoEncontradoRespuesta
{
    public string? Type { get; init; }
    public string? Title { get; init; }
    public string? Status { get; init; }
    public string? Detail { get; init; }
    public string? Instance { get; init; }

    /// <summary>
    /// All five values are stored exactly as passed, and nulls are kept.
    /// </summary>
    public ConfiguracionesEliminaNoEncontradoRespuesta(string? p_type, string? p_title, string? p_status, string? p_detail, string? p_instance)
    {
        Type = p_type;
        Title = p_title;
        Status = p_status;
        Detail = p_detail;
        Instance = p_instance;
    }
}
