/*
 * Holds five strings, type, title, status, detail and instance, forming a not-found body for
 * modifying an option. The values are set at construction and are read-only afterwards because the
 * accessors are init.
 */
using System.Runtime.Serialization;

namespace Dalrazo.Planner.Api.Controladores.Filtros;

[DataContract(Name="FiltrosOpcionesModificaNoEncontradoRespuesta")]
public class FiltrosOpcionesModificaNoEncontradoRespuesta
{
    /// <summary>
    /// Status is a string and is stored as given, and no argument is checked for null.
    /// </summary>
    public FiltrosOpcionesModificaNoEncontradoRespuesta(string p_type, string p_title, string p_status, string p_detail, string p_instance)
    {
        Type = p_type;
        Title = p_title;
        Status = p_status;
        Detail = p_detail;
        Instance = p_instance;
    }

    public string Type { get; init; }

    public string Title { get; init; }

    public string Status { get; init; }

    public string Detail { get; init; }

    public string Instance { get; init; }
}
