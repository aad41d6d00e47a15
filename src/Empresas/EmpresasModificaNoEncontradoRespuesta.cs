using System.Runtime.Serialization;



namespace Dalrazo.Planner.Api.Controladores.Empresas;



/// <summary>
/// Error body for a company update that finds no company. It uses the same five string problem
/// fields as the other error models.
/// </summary>
[DataContract(Name = "EmpresasModificaNoEncontradoRespuesta")]
public class EmpresasModificaNoEncontradoRespuesta
{
  /// <summary>
  ///   Tipo de error.
  /// </summary>
  /// <value>El tipo de error.</value>
  public string Type { get; init; }

  /// <summary>
  ///   Título del error.
  /// </summary>
  /// <value>El título del error.</value>
  public string Title { get; init; }

  /// <summary>
  ///   Estado de la respuesta.
  /// </summary>
  /// <value>El estado de la respuesta.</value>
  public string Status { get; init; }

  /// <summary>
  ///   Detalle del error.
  /// </summary>
  /// <value>El detalle del error.</value>
  public string Detail { get; init; }

  /// <summary>
  ///   Instancia del error.
  /// </summary>
  /// <value>La instancia del error.</value>
  public string Instance { get; init; }



  /// <summary>
  ///   Construye un nuevo objeto a partir de sus propiedades.
  /// </summary>
  /// <param name="p_type">El tipo de error.</param>
  /// <param name="p_title">El título del error.</param>
  /// <param name="p_status">El estado de la respuesta.</param>
  /// <param name="p_detail">El detalle del error.</param>
  /// <param name="p_instance">La instancia del error.</param>
  public EmpresasModificaNoEncontradoRespuesta( string p_type, string p_title, string p_status, string p_detail, string p_instance )
  {
    // There is no validation here. Any of the five values may be null and is stored as it comes.
    Type = p_type;
    Title = p_title;
    Status = p_status;
    Detail = p_detail;
    Instance = p_instance;
  }
}
