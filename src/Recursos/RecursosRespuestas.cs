/*
 * Defines the not-found and forbidden replies for deleting a resource. Each carries the same five
 * text fields of a problem-details body, set by its constructor and otherwise only through
 * init-only properties.
 */
using System.Runtime.Serialization;

namespace Dalrazo.Planner.Api.Controladores.Recursos;

/// <summary>
/// <para>Se retorna cuando el recurso no es encontrado.</para>
/// <para>Código : 404</para>
/// </summary>
[DataContract(Name = "RecursosEliminaNoEncontradoRespuesta")]
public class RecursosEliminaNoEncontradoRespuesta
{
    public string Type { get; init; }
    public string Title { get; init; }
    /// <summary>
    /// Status is text, so a 404 code is stored and sent as the string "404".
    /// </summary>
    public string Status { get; init; }
    public string Detail { get; init; }
    public string Instance { get; init; }

    /// <summary>
    /// Arguments are stored unchecked in parameter order, so null or empty values stay as given.
    /// </summary>
    public RecursosEliminaNoEncontradoRespuesta(string p_type, string p_title, string p_status, string p_detail, string p_instance)
    {
        this.Type = p_type;
        this.Title = p_title;
        this.Status = p_status;
        this.Detail = p_detail;
        this.Instance = p_instance;
    }
}

/// <summary>
/// <para>Se retorna cuando la eliminación del recurso está prohibida.</para>
/// <para>Código : 403</para>
/// </summary>
[DataContract(Name = "RecursosEliminaProhibidoRespuesta")]
public class RecursosEliminaProhibidoRespuesta
{
    public string Type { get; init; }
    public string Title { get; init; }
    public string Status { get; init; }
    public string Detail { get; init; }
    public string Instance { get; init; }

    /// <summary>
    /// All five parameters are strings, so passing them in the wrong order still compiles.
    /// </summary>
    public RecursosEliminaProhibidoRespuesta(string p_type, string p_title, string p_status, string p_detail, string p_instance)
    {
        this.Type = p_type;
        this.Title = p_title;
        this.Status = p_status;
        this.Detail = p_detail;
        this.Instance = p_instance;
    }
}
