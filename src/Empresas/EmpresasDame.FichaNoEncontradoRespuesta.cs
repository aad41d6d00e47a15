/*
 * Problem-details style body that the controller declares as the 404 response of the read-one
 * endpoint. All five values are strings that are fixed once the constructor has run.
 */
using System.Runtime.Serialization;

namespace Dalrazo.Planner.Api.Controladores.Empresas;

[DataContract(Name = nameof(EmpresasDameFichaNoEncontradoRespuesta))]
public class EmpresasDameFichaNoEncontradoRespuesta
{
    public string Type { get; init; }

    public string Title { get; init; }

    public string Status { get; init; }

    public string Detail { get; init; }

    public string Instance { get; init; }

    public EmpresasDameFichaNoEncontradoRespuesta(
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
