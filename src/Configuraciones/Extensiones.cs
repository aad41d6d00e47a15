/*
 * Gives each use-case result type an AModeloDeRespuesta extension that forwards to the static
 * mapper on its response model, so controllers can write resultado.AModeloDeRespuesta or pass it
 * as a method group.
 */
using Dalrazo.Mvc.Controladores;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Configuraciones;
using Dalrazo.Planner.Api.Controladores.Configuraciones;

namespace Dalrazo.Planner.Api.Controladores.Configuraciones
{
	/// <summary>
	/// All five overloads share one name, so the static type of the receiver decides which response
	/// model is built; in the DameLista Select, for example, it is
	/// IConfiguracionesDameLista.Configuracion.
	/// </summary>
	public static class Extensiones
	{
		public static ConfiguracionesAsignaOkConfiguracion AModeloDeRespuesta(this IConfiguracionesAsigna.Configuracion p_valor)
		{
			return ConfiguracionesAsignaOkConfiguracion.AModeloDeRespuesta(p_valor);
		}

		public static ConfiguracionesCreaCreadoConfiguracion AModeloDeRespuesta(this IConfiguracionesCrea.Configuracion p_valor)
		{
			return ConfiguracionesCreaCreadoConfiguracion.AModeloDeRespuesta(p_valor);
		}

		public static ConfiguracionesDameFichaOkConfiguracion AModeloDeRespuesta(this IConfiguracionesDameFicha.Configuracion p_valor)
		{
			return ConfiguracionesDameFichaOkConfiguracion.AModeloDeRespuesta(p_valor);
		}

		public static ConfiguracionesDameListaOkConfiguracion AModeloDeRespuesta(this IConfiguracionesDameLista.Configuracion p_valor)
		{
			return ConfiguracionesDameListaOkConfiguracion.AModeloDeRespuesta(p_valor);
		}

		public static ConfiguracionesModificaOkConfiguracion AModeloDeRespuesta(this IConfiguracionesModifica.Configuracion p_valor)
		{
			return ConfiguracionesModificaOkConfiguracion.AModeloDeRespuesta(p_valor);
		}
	}
}
