using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace Dalrazo.Planner.Api.Controladores.Actividades;

/// <summary>
/// Respuesta a una consulta que indica que el sistema no ha encontrado la información demandada.
/// </summary>
[DataContract(Name = "ActividadesDameFichaNoEncontradoRespuesta")]
public class ActividadesDameFichaNoEncontradoRespuesta
{
	/// <summary>Inicia una nueva instancia.</summary>
	public ActividadesDameFichaNoEncontradoRespuesta
	(
		string p_type,
		string p_title,
		string p_status,
		string p_detail,
		string p_instance
	)
	{
		// Same shape as the forbidden reply: five problem-details strings, with the status given
		// as text.
		Type = p_type;
		Title = p_title;
		Status = p_status;
		Detail = p_detail;
		Instance = p_instance;
	}

	/// <summary>
	/// Properties can be set only at construction or in an object initializer, so a reply cannot
	/// change after it is built.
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
