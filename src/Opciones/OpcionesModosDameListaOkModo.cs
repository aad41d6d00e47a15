/*
 * Response model for one mode in the option list. It holds a required code plus an optional name
 * and description, and a static factory fills it by copying those three values from the use-case
 * Modo.
 */
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;

using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Opciones;

namespace Dalrazo.Planner.Api.Controladores.Opciones
{
	[DataContract (Name = "OpcionesModosDameListaOkModo")]
	public class OpcionesModosDameListaOkModo
	{
		public OpcionesModosDameListaOkModo
		(
			string			p_cod,
			string?			p_nombre,
			string?			p_descripcion)
		{
			this.Cod = p_cod;
			this.Nombre = p_nombre;
			this.Descripcion = p_descripcion;
		}

		/// <summary>
		/// Only Cod is marked Required. Nombre and Descripcion may be null in the response.
		/// </summary>
		[Required]
		public string						Cod { get; init; }
		public string?						Nombre { get; init; }
		public string?						Descripcion { get; init; }

		#region IGeneradorDeModelosDeRespuesta<> --> OpcionesModosDameListaOkModo
		/// <summary>
		/// Convierte un objeto del CU 'OpcionesModosDameLista.Modo' al objeto del modelo de respuesta 'OpcionesModosDameListaOkModo'.
		/// </summary>
		public static OpcionesModosDameListaOkModo AModeloDeRespuesta (IOpcionesModosDameLista.Modo p_valor)
		{
			// The values are copied as they are, with no trimming or checks.
			return new OpcionesModosDameListaOkModo
				(
					p_cod: p_valor.Cod,
					p_nombre: p_valor.Nombre,
					p_descripcion: p_valor.Descripcion
				);
		}
		#endregion
	}
}
