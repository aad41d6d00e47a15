/*
 * Body for the 404 response of category assignment. It has problem-details-shaped fields, all
 * nullable strings (Status included), which are set once through the constructor.
 */
using System.Runtime.Serialization;

namespace Dalrazo.Planner.Api.Controladores.Categorias;

[DataContract(Name = "CategoriasAsignaNoEncontradoRespuesta")]
public class CategoriasAsignaNoEncontradoRespuesta
{
    public string? Type { get; init; }
    public string? Title { get; init; }
    public string? Status { get; init; }
    public string? Detail { get; init; }
    public string? Instance { get; init; }

    /// <summary>
    /// Each argument is stored as given, and null is allowed for all of them.
    /// </summary>
    public CategoriasAsignaNoEncontradoRespuesta(string? p_type, string? p_title, string? p_status, string? p_detail, string? p_instance)
    {
        Type = p_type;
        Title = p_title;
        Status = p_status;
        Detail = p_detail;
        Instance = p_instance;
    }
}
