/*
 * Holds an error body with problem-details field names. All five values come as strings through
 * the constructor and cannot be changed afterwards, because the properties are init-only.
 */
using System.Runtime.Serialization;

namespace Dalrazo.Planner.Api.Controladores.Filtros;

[DataContract(Name = "FiltrosAsignaProhibidoRespuesta")]
public class FiltrosAsignaProhibidoRespuesta
{
    public string Type { get; init; }

    public string Title { get; init; }

    public string Status { get; init; }

    public string Detail { get; init; }

    public string Instance { get; init; }

    public FiltrosAsignaProhibidoRespuesta(string p_type, string p_title, string p_status, string p_detail, string p_instance)
    {
        Type = p_type;
        Title = p_title;
        Status = p_status;
        Detail = p_detail;
        Instance = p_instance;
    }
}
