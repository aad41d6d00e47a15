using System.Runtime.Serialization;



namespace Dalrazo.Planner.Api.Controladores.Empresas;



/// <summary>
/// Error body for a forbidden company update. It has the same five string problem fields as its
/// sibling models.
/// </summary>
[DataContract(Name = "EmpresasModificaProhibidoRespuesta")]
public class EmpresasModificaProhibidoRespuesta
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
  public EmpresasModificaProhibidoRespuesta( string p_type, string p_title, string p_status, string p_detail, string p_instance )
  {
    // Fields are stored unchecked. Status is text rather than a number.
    Type = p_type;
    Title = p_title;
    Status = p_status;
    Detail = p_detail;
    Instance = p_instance;
  }
}
