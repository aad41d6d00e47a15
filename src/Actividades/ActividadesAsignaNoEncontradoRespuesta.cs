using System.Runtime.Serialization;

namespace Dalrazo.Planner.Api.Controladores.Actividades;

/// <summary>
/// Esta clase implementa el contrato de datos necesario para informar del
/// error HTTP 404 que detalla si la asignación de la actividad a una tarea
/// ha fallado al no encontrar alguna de las entidades requeridas por la operación.
/// <para>
/// NO MODIFICARLA. Las clases con el atributo [DataContract] no pueden contener
/// variables de instancia con la palabra reservada readonly puesto que el DataContractSerializer
/// de Microsoft no puede establecer valores en ellas mediante Reflection.
/// </para>
/// </summary>
[DataContract (Name = "ActividadesAsignaNoEncontradoRespuesta")]
public class ActividadesAsignaNoEncontradoRespuesta (
    string p_type,
    string p_title,
    string p_status,
    string p_detail,
    string p_instance
)
{
    #region PROPIEDADES PUBLICAS
    /// <summary>
    /// Texto que contiene la dirección enlazable para obtener más información
    /// al respecto de este error.
    /// </summary>
    public string Type { get; init; } = p_type;


    /// <summary>
    /// Texto que describe el error ocurrido de manera breve.
    /// </summary>
    public string Title { get; init; } = p_title;


    /// <summary>
    /// Texto que representa el valor numérico del error HTTP.
    /// </summary>
    public string Status { get; init; } = p_status;


    /// <summary>
    /// Texto que describe en detalle el error ocurrido.
    /// </summary>
    public string Detail { get; init; } = p_detail;


    /// <summary>
    /// Texto que describe la identificación única del error.
    /// </summary>
    public string Instance { get; init; } = p_instance;
    #endregion
}
