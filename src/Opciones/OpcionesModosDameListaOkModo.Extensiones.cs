using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Opciones;

namespace Dalrazo.Planner.Api.Controladores.Opciones
{
	/// <summary>
	/// Extension forms of the static mappers, so Select calls in the controller can map each item
	/// in place.
	/// </summary>
	public static class Extensiones
	{
		#region IGeneradorDeModelosDeRespuesta<> --> OpcionesModosDameListaOkModo
		/// <summary>
		/// Convierte un objeto del CU 'OpcionesModosDameLista.Modo' al objeto del modelo de respuesta 'OpcionesModosDameListaOkModo'.
		/// </summary>
		public static OpcionesModosDameListaOkModo AModeloDeRespuesta (this IOpcionesModosDameLista.Modo p_valor)
		{
			// Passes straight to the static mapper, so any change to the mapping belongs there
			// alone.
			return OpcionesModosDameListaOkModo.AModeloDeRespuesta (p_valor);
		}
		#endregion

		#region IGeneradorDeModelosDeRespuesta<> --> OpcionesReglasDameListaOkRegla
		/// <summary>
		/// Convierte un objeto del CU 'OpcionesReglasDameLista.Regla' al objeto del modelo de respuesta 'OpcionesReglasDameListaOkRegla'.
		/// </summary>
		public static OpcionesReglasDameListaOkRegla AModeloDeRespuesta (this IOpcionesReglasDameLista.Regla p_valor)
		{
			// Same as for modes: the rule mapping itself stays in OpcionesReglasDameListaOkRegla.
			return OpcionesReglasDameListaOkRegla.AModeloDeRespuesta (p_valor);
		}
		#endregion
	}
}
