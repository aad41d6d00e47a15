using System.Runtime.Serialization;



namespace Dalrazo.Planner.Api.Controladores.Empresas;



/// <summary>
/// Error body for a company delete that is forbidden. It has the same five string fields as the
/// not-found model, but it is a separate type so each response keeps its own contract name.
/// </summary>
[DataContract(Name = "EmpresasEliminaProhibidoRespuesta")]
public class EmpresasEliminaProhibidoRespuesta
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
  public EmpresasEliminaProhibidoRespuesta( string p_type, string p_title, string p_status, string p_detail, string p_instance )
  {
    // Fields are assigned unchecked. Status is a string, so the caller decides how the numeric
    // code is written out.
    Type = p_type;
    Title = p_title;
    Status = p_status;
    Detail = p_detail;
    Instance = p_instance;
  }
}
