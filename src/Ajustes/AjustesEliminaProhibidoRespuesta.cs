using System.Runtime.Serialization;

namespace Dalrazo.Planner.Api.Controladores.Ajustes;

/// <summary>
/// Los datos de respuesta
/// <para>Con estatus 403</para>
/// </summary>
[DataContract(Name = "AjustesEliminaProhibidoRespuesta")]
public class AjustesEliminaProhibidoRespuesta {

    #region Propiedades de salida

    /// <summary>
    /// El tipo
    /// </summary>
    /// <example>https://tools.ietf.org/html/rfc7231#section-6.5.3</example>
    public string Type { get; init; }

    /// <summary>
    /// El título
    /// </summary>
    /// <example>Este es el título del error</example>
    public string Title { get; init; }

    /// <summary>
    /// El estatus
    /// </summary>
    /// <example>403</example>
    public string Status { get; init; }

    /// <summary>
    /// El detalle
    /// </summary>
    /// <example>Ese error tan feo que no se controla</example> 
    public string Detail { get; init; }

    /// <summary>
    /// La ubicación
    /// </summary>
    /// <example>https://tools.ietf.org/html/rfc7231#section-6.5.3</example>
    public string Instance { get; init; }

    #endregion

    #region Constructores

    /// <summary>
    /// Inicializa una nueva instancia de la clase
    /// </summary>
    /// <param name="p_type">El tipo</param>
    /// <param name="p_title">El título</param>
    /// <param name="p_status">El estatus</param>
    /// <param name="p_detail">El detalle</param>
    /// <param name="p_instance">La ubicación</param>
    public AjustesEliminaProhibidoRespuesta(
        string p_type,
        string p_title,
        string p_status,
        string p_detail,
        string p_instance
    ) {
        // Values are stored exactly as received, with no defaults; any argument left null stays
        // null in the problem-details body.
        Type = p_type;
        Title = p_title;
        // Status holds the code as text, such as "403", rather than as a number.
        Status = p_status;
        Detail = p_detail;
        // Instance is taken as given and never derived from the request, so the caller must supply
        // it.
        Instance = p_instance;
    }

    #endregion

}
