using System.Runtime.Serialization;



namespace Dalrazo.Planner.Api.Controladores.Configuraciones;



/// <summary>
/// Error body for a replace that finds no configuration. The five problem fields are kept as
/// strings.
/// </summary>
[DataContract(Name = "ConfiguracionesAsignaNoEncontradoRespuesta")]
public class ConfiguracionesAsignaNoEncontradoRespuesta
{
  /// <summary>
  ///   Url de la petición.
  /// </summary>
  /// <value>La url de la petición.</value>
  public string Type { get; init; }

  /// <summary>
  ///   Título de la petición.
  /// </summary>
  /// <value>El título de la petición.</value>
  public string Title { get; init; }

  /// <summary>
  ///   Estado de la petición.
  /// </summary>
  /// <value>El estado de la petición.</value>
  public string Status { get; init; }

  /// <summary>
  ///   Detalle de la petición.
  /// </summary>
  /// <value>El detalle de la petición.</value>
  public string Detail { get; init; }

  /// <summary>
  ///   Instancia de la petición.
  /// </summary>
  /// <value>La instancia de la petición.</value>
  public string Instance { get; init; }



  /// <summary>
  ///   Construye un nuevo objeto a partir de sus propiedades.
  /// </summary>
  /// <param name="p_type">Url de la petición.</param>
  /// <param name="p_title">Título de la petición.</param>
  /// <param name="p_status">Estado de la petición.</param>
  /// <param name="p_detail">Detalle de la petición.</param>
  /// <param name="p_instance">Instancia de la petición.</param>
  public ConfiguracionesAsignaNoEncontradoRespuesta( string p_type, string p_title, string p_status, string p_detail, string p_instance )
  {
    // Values are assigned as given, with no checks. Status stays text, so the caller formats the
    // code.
    Type = p_type;
    Title = p_title;
    Status = p_status;
    Detail = p_detail;
    Instance = p_instance;
  }
}
