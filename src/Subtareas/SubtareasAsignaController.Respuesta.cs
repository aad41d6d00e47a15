/*
 * Carries the body of a not-found answer from the subtask assignment endpoint, which declares it
 * for 404; its five string fields are filled by the constructor and, being init-only, can only be
 * set while the object is created.
 */
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;

namespace Dalrazo.Planner.Api.Controladores.Subtareas;

[DataContract(Name = "SubtareasAsignaNoEncontradoRespuesta")]
public class SubtareasAsignaNoEncontradoRespuesta
{
    public string Type { get; init; }

    public string Title { get; init; }

    public string Status { get; init; }

    public string Detail { get; init; }

    public string Instance { get; init; }

    public SubtareasAsignaNoEncontradoRespuesta(string p_type, string p_title, string p_status, string p_detail, string p_instance)
    {
        Type = p_type;
        Title = p_title;
        Status = p_status;
        Detail = p_detail;
        Instance = p_instance;
    }
}
