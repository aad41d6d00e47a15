/*
 * Response model for one rule in the option list. A static factory builds it from the use-case
 * Regla by passing that rule's code, name and description to the constructor.
 */
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;

using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Opciones;

namespace Dalrazo.Planner.Api.Controladores.Opciones
{
	[DataContract (Name = "OpcionesReglasDameListaOkRegla")]
	public class OpcionesReglasDameListaOkRegla
	{
		public OpcionesReglasDameListaOkRegla
		(
			string			p_cod,
			string			p_nombre,
			string?			p_descripcion)
		{
			this.Cod = p_cod;
			this.Nombre = p_nombre;
			this.Descripcion = p_descripcion;
		}

		[Required]
		public string						Cod { get; init; }
		/// <summary>
		/// Unlike the mode model, Nombre here is non-nullable and marked Required. Only Descripcion
		/// may be null.
		/// </summary>
		[Required]
		public string						Nombre { get; init; }
		public string?						Descripcion { get; init; }

		#region IGeneradorDeModelosDeRespuesta<> --> OpcionesReglasDameListaOkRegla
		/// <summary>
		/// Convierte un objeto del CU 'OpcionesReglasDameLista.Regla' al objeto del modelo de respuesta 'OpcionesReglasDameListaOkRegla'.
		/// </summary>
		public static OpcionesReglasDameListaOkRegla AModeloDeRespuesta (IOpcionesReglasDameLista.Regla p_valor)
		{
			// Copies the three values unchanged.
			return new OpcionesReglasDameListaOkRegla
				(
					p_cod: p_valor.Cod,
					p_nombre: p_valor.Nombre,
					p_descripcion: p_valor.Descripcion
				);
		}
		#endregion
	}
}
