using System.Runtime.Serialization;

namespace Dalrazo.Planner.Api.Controladores.Recursos;

/// <summary>
/// Recurso que se devuelve si el caso de uso ha fallado durante su ejecución por no tener acceso a la entidad.
/// </summary>
/// <param name="p_type">Identificador de la respuesta.</param>
/// <param name="p_title">Título de la respuesta.</param>
/// <param name="p_status">Código HTTP emitido.</param>
/// <param name="p_detail">Descripción del error producido.</param>
/// <param name="p_instance">Identificador del error emitido.</param>
[DataContract(Name = "RecursosAsignaProhibidoRespuesta")]
public class RecursosAsignaProhibidoRespuesta(
    string p_type,
    string p_title,
    string p_status,
    string p_detail,
    string p_instance
)
{
    /// <summary>
    /// Identificador del estándar de respuesta.
    /// </summary>
    /// <example>https://tools.ietf.org/html/rfc9110#section-15.5.4</example>
    public string Type { get; init; } = p_type;

    /// <summary>
    /// Título legible.
    /// </summary>
    /// <example>Forbidden</example>
    public string Title { get; init; } = p_title;

    /// <summary>
    /// Código HTTP.
    /// </summary>
    /// <example>403</example>
    public string Status { get; init; } = p_status;

    /// <summary>
    /// Explicación detallada del error emitido.
    /// </summary>
    public string Detail { get; init; } = p_detail;

    /// <summary>
    /// Identificador del error emitido.
    /// </summary>
    public string Instance { get; init; } = p_instance;
}
