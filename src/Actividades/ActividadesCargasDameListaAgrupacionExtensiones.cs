/*
 * Converts the controller's grouping value into the use case's grouping value. Each of the six
 * handled values maps to the member with the same name. Two overloads exist: one for a plain value
 * and one for a nullable value, where null maps to null. Any other value throws
 * ParametrosIncorrectosException instead of being passed on. The nullable overload repeats the
 * whole switch rather than calling the plain one, so a new grouping must be added to both.
 */
namespace Dalrazo.Planner.Api.Controladores.Actividades;

/// <summary>
/// Not a static class and neither method has a this parameter, so the methods are called through
/// the class name, not as extension methods.
/// </summary>
public class ActividadesCargasDameListaAgrupacionExtensiones
{
	public static Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades.IActividadesCargasDameLista.Agrupacion AModeloDeCasoDeUso(ActividadesCargasDameListaAgrupacion p_valor)
	{
		// The mapping goes by member name, not by numeric value, so the two enums can number their
		// members differently.
		switch (p_valor)
		{
			case ActividadesCargasDameListaAgrupacion.Ninguna:
			{
				return Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades.IActividadesCargasDameLista.Agrupacion.Ninguna;
			}
			case ActividadesCargasDameListaAgrupacion.Unica:
			{
				return Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades.IActividadesCargasDameLista.Agrupacion.Unica;
			}
			case ActividadesCargasDameListaAgrupacion.Anual:
			{
				return Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades.IActividadesCargasDameLista.Agrupacion.Anual;
			}
			case ActividadesCargasDameListaAgrupacion.Mensual:
			{
				return Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades.IActividadesCargasDameLista.Agrupacion.Mensual;
			}
			case ActividadesCargasDameListaAgrupacion.Semanal:
			{
				return Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades.IActividadesCargasDameLista.Agrupacion.Semanal;
			}
			case ActividadesCargasDameListaAgrupacion.Diaria:
			{
				return Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades.IActividadesCargasDameLista.Agrupacion.Diaria;
			}
			// Any value outside the six cases lands here, such as
			// (ActividadesCargasDameListaAgrupacion)99, which an integer cast can produce.
			default:
			{
				throw new Dalrazo.CasosDeUso.Excepciones.ParametrosIncorrectosException();
			}
		}
	}

	/// <summary>
	/// A missing grouping stays missing, so the use case receives null instead of a default
	/// grouping.
	/// </summary>
	public static Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades.IActividadesCargasDameLista.Agrupacion? AModeloDeCasoDeUso(ActividadesCargasDameListaAgrupacion? p_valor)
	{
		if (p_valor.HasValue)
		{
			switch (p_valor.Value)
			{
				case ActividadesCargasDameListaAgrupacion.Ninguna:
				{
					return Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades.IActividadesCargasDameLista.Agrupacion.Ninguna;
				}
				case ActividadesCargasDameListaAgrupacion.Unica:
				{
					return Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades.IActividadesCargasDameLista.Agrupacion.Unica;
				}
				case ActividadesCargasDameListaAgrupacion.Anual:
				{
					return Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades.IActividadesCargasDameLista.Agrupacion.Anual;
				}
				case ActividadesCargasDameListaAgrupacion.Mensual:
				{
					return Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades.IActividadesCargasDameLista.Agrupacion.Mensual;
				}
				case ActividadesCargasDameListaAgrupacion.Semanal:
				{
					return Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades.IActividadesCargasDameLista.Agrupacion.Semanal;
				}
				case ActividadesCargasDameListaAgrupacion.Diaria:
				{
					return Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades.IActividadesCargasDameLista.Agrupacion.Diaria;
				}
				default:
				{
					throw new Dalrazo.CasosDeUso.Excepciones.ParametrosIncorrectosException();
				}
			}
		}
		else
		{
			// A null input returns null and never reaches the exception.
			return null;
		}
	}
}
