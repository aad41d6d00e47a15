using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace Dalrazo.Planner.Api.Controladores.Actividades;

/// <summary>
/// Representa una carga incluida en la respuesta a una consulta por la que se obtiene la lista
/// de cargas asociadas a una determinada actividad.
/// </summary>
[DataContract(Name = "ActividadesCargasDameListaOkCarga")]
public class ActividadesCargasDameListaOkCarga
{
	/// <summary>Inicia una nueva instancia.</summary>
	public ActividadesCargasDameListaOkCarga
	(
		DateTime p_inicio,
		DateTime p_fin,
		decimal p_tiempo
	)
	{
		// Values are copied as given; nothing here checks that the start comes before the end or
		// that the time is non-negative.
		Inicio = p_inicio;
		Fin = p_fin;
		Tiempo = p_tiempo;
	}

	/// <summary>Fecha y hora de inicio de la carga.</summary>
	[Required]
	public DateTime Inicio
	{
		get;
		init;
	}

	/// <summary>Fecha y hora de fin de la carga.</summary>
	[Required]
	public DateTime Fin
	{
		get;
		init;
	}

	/// <summary>Tiempo de la carga expresado en unidades de trabajo.</summary>
	[Required]
	public decimal Tiempo
	{
		get;
		init;
	}

	/// <summary>
	/// Single place where a use-case load becomes a response load; the Extensiones overload calls
	/// this method.
	/// </summary>
	public static ActividadesCargasDameListaOkCarga AModeloDeRespuesta
	(
		Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades.IActividadesCargasDameLista.Carga p_valor
	)
	{
		return new ActividadesCargasDameListaOkCarga(p_valor.Inicio, p_valor.Fin, p_valor.Tiempo);
	}
}
