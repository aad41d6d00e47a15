using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace Dalrazo.Planner.Api.Controladores.Actividades;

/// <summary>
/// Respuesta a una consulta que indica que el sistema ha denegado la petición.
/// </summary>
[DataContract(Name = "ActividadesAsignaProhibidoRespuesta")]
public class ActividadesAsignaProhibidoRespuesta
{
	/// <summary>Inicia una nueva instancia.</summary>
	public ActividadesAsignaProhibidoRespuesta
	(
		string p_type,
		string p_title,
		string p_status,
		string p_detail,
		string p_instance
	)
	{
		// Fields follow the problem-details shape; status is kept as text, not as a number.
		Type = p_type;
		Title = p_title;
		Status = p_status;
		Detail = p_detail;
		Instance = p_instance;
	}

	/// <summary>
	/// No data-member attributes are present, so how these serialize depends on the serializer in
	/// use.
	/// </summary>
	public string Type
	{
		get;
		init;
	}

	public string Title
	{
		get;
		init;
	}

	public string Status
	{
		get;
		init;
	}

	public string Detail
	{
		get;
		init;
	}

	public string Instance
	{
		get;
		init;
	}
}
