using System.Runtime.Serialization;
using System.Text.Json.Serialization;
using Microsoft.AspNetCore.Mvc;
using Dalrazo.Mvc.Binders;

using CasosDeUsoAbs=Dalrazo.Planner.Api.CasosDeUso.Abstracciones;

namespace Dalrazo.Planner.Api.Controladores.Filtros;

/// <summary>Contrato de la petición de creación de filtro.</summary>
[DataContract(Name="FiltrosCreaFiltro")]
public class FiltrosCreaFiltro
{
	// Propiedades y métodos comunes

	/// <summary>Sección del listado en la que aparecerá el filtro.</summary>
	[System.ComponentModel.DataAnnotations.Required]
	public required int Seccion {get; set;}

	/// <summary>Etiqueta de la sección del listado en la que aparecerá el filtro.</summary>
	[System.ComponentModel.DataAnnotations.MaxLength(100)]
	public string? Etiqueta_seccion {get; set;}

	/// <summary>Etiqueta del filtro.</summary>
	[System.ComponentModel.DataAnnotations.MaxLength(100)]
	public string? Etiqueta {get; set;}

	/// <summary>Tipo de valores del filtro.</summary>
	public FiltrosCreaFiltroTipo_valores Tipo_valores {get; set;}

	/// <summary>Cantidad de valores mínima esperada para el filtro.</summary>
	[System.ComponentModel.DataAnnotations.Required]
	public required int Cantidad_min {get; set;}

	/// <summary>Cantidad de valores máxima esperada para el filtro.</summary>
	public int? Cantidad_max {get; set;}

	/// <summary>Indica que el filtro se puede repetir varias veces.</summary>
	[System.ComponentModel.DataAnnotations.Required]
	public required bool Repetible {get; set;}

	/// <summary>Columnas del resultado que genera el filtro.</summary>
	[System.ComponentModel.DataAnnotations.Required]
	public required Campo[] Campos {get; set;}

	/// <summary>Métodos de extensión de Tipo_valores.</summary>
	public class FiltrosCreaFiltroTipo_valoresExtensiones
	{
		/// <summary>Obtiene un valor de tipo para modelo de caso de uso a aprtir de un valor de tipo para controlador.</summary>
		public static CasosDeUsoAbs::Filtros.IFiltrosCrea.FiltroTipo_valores AModeloDeCasoDeUso(FiltrosCreaFiltro.FiltrosCreaFiltroTipo_valores p_valor)
		{
			// The discard arm catches integers outside 0..2, since an enum can hold any int, for
			// example a cast value or one bound by number. These become
			// ParametrosIncorrectosException, so a new member added to
			// FiltrosCreaFiltroTipo_valores without an arm here is rejected at run time rather
			// than at compile time.
			return p_valor switch
			{
				FiltrosCreaFiltro.FiltrosCreaFiltroTipo_valores.Libres => CasosDeUsoAbs::Filtros.IFiltrosCrea.FiltroTipo_valores.Libres,
				FiltrosCreaFiltro.FiltrosCreaFiltroTipo_valores.ListadoConfiguracion => CasosDeUsoAbs::Filtros.IFiltrosCrea.FiltroTipo_valores.ListadoConfiguracion,
				FiltrosCreaFiltro.FiltrosCreaFiltroTipo_valores.ListadoEmpresa => CasosDeUsoAbs::Filtros.IFiltrosCrea.FiltroTipo_valores.ListadoEmpresa,
				_ => throw new Dalrazo.CasosDeUso.Excepciones.ParametrosIncorrectosException()
			};
		}

		/// <summary>Obtiene un valor de tipo para modelo de caso de uso a aprtir de un valor de tipo para controlador.</summary>
		public static CasosDeUsoAbs::Filtros.IFiltrosCrea.FiltroTipo_valores? AModeloDeCasoDeUso(FiltrosCreaFiltro.FiltrosCreaFiltroTipo_valores? p_valor)
		{
			// Null stays null instead of defaulting to Libres, because the zero value 0 means
			// Libres and would otherwise be indistinguishable from an absent value. Defined values
			// map one to one, in the same order as the non-nullable overload, and must be kept in
			// step with it.
			if(!p_valor.HasValue) {return null;} else
			return p_valor.Value switch
			{
				FiltrosCreaFiltro.FiltrosCreaFiltroTipo_valores.Libres => CasosDeUsoAbs::Filtros.IFiltrosCrea.FiltroTipo_valores.Libres,
				FiltrosCreaFiltro.FiltrosCreaFiltroTipo_valores.ListadoConfiguracion => CasosDeUsoAbs::Filtros.IFiltrosCrea.FiltroTipo_valores.ListadoConfiguracion,
				FiltrosCreaFiltro.FiltrosCreaFiltroTipo_valores.ListadoEmpresa => CasosDeUsoAbs::Filtros.IFiltrosCrea.FiltroTipo_valores.ListadoEmpresa,
				_ => throw new Dalrazo.CasosDeUso.Excepciones.ParametrosIncorrectosException()
			};
		}
	}

	/// <summary>Valores Tipo_valores del contrato de la petición de creación de filtro.</summary>
	[DataContract(Name="FiltrosCreaFiltroFiltrosCreaFiltroTipo_valores")]
	[ModelBinder(BinderType=typeof(EnumBinder<FiltrosCreaFiltroTipo_valores>))]
	[JsonConverter(typeof(JsonStringEnumMemberConverter))]
	public enum FiltrosCreaFiltroTipo_valores
	{
		/// <summary>"libres"</summary>
		[EnumMember(Value="libres")]
		Libres = 0,
		/// <summary>"listadoConfiguracion"</summary>
		[EnumMember(Value="listadoConfiguracion")]
		ListadoConfiguracion = 1,
		/// <summary>"listadoEmpresa"</summary>
		[EnumMember(Value="listadoEmpresa")]
		ListadoEmpresa = 2
	}

	/// <summary>Contrato de la petición de creación de filtro.</summary>
	[DataContract(Name="FiltrosCreaFiltroCampo")]
	public class Campo
	{
		/// <summary>Etiqueta del campo.</summary>
		[System.ComponentModel.DataAnnotations.Required]
		[System.ComponentModel.DataAnnotations.MaxLength(100)]
		public required string Etiqueta {get; set;}

		/// <summary>Requerido</summary>
		[System.ComponentModel.DataAnnotations.Required]
		public required bool Nullable {get; set;}

		/// <summary>Tipo de campo.</summary>
		[System.ComponentModel.DataAnnotations.Required]
		public required CampoTipo Tipo {get; set;}

		/// <summary>Longitud mínima del campo en texto.</summary>
		public int? Longitud_min {get; set;}

		/// <summary>Longitud máxima del campo en texto.</summary>
		public int? Longitud_max {get; set;}

		/// <summary>Escala del campo en numérico.</summary>
		public int? Precision {get; set;}

		/// <summary>Valor mínimo del campo en numérico, fechahora, fecha y hora.</summary>
		public dynamic? Valor_min {get; set;}

		/// <summary>Valor máximo del campo en numérico, fechahora, fecha y hora.</summary>
		public dynamic? Valor_max {get; set;}

		/// <summary>Patrón Javascript del valor.</summary>
		[System.ComponentModel.DataAnnotations.MaxLength(200)]
		public string? Patron {get; set;}

		/// <summary>Obtiene un valor de tipo para modelo de caso de uso a aprtir de un valor de tipo para controlador.</summary>
		public static CasosDeUsoAbs::Filtros.IFiltrosCrea.Campo AModeloDeCasoDeUso(FiltrosCreaFiltro.Campo p_valor)
		{
			// Arguments are positional and must follow the use-case constructor order: label,
			// nullable, type, length min/max, precision, value min/max, pattern. Two ints or two
			// dynamics swapped would still compile. Valor_min and Valor_max are passed on with
			// whatever runtime type deserialization produced, and no check against Tipo is done
			// here.
			return new CasosDeUsoAbs::Filtros.IFiltrosCrea.Campo(p_valor.Etiqueta,p_valor.Nullable,FiltrosCreaFiltro.Campo.CampoTipoExtensiones.AModeloDeCasoDeUso(p_valor.Tipo),p_valor.Longitud_min,p_valor.Longitud_max,p_valor.Precision,p_valor.Valor_min,p_valor.Valor_max,p_valor.Patron);
		}

		/// <summary>Métodos de extensión de CampoTipo.</summary>
		public class CampoTipoExtensiones
		{
			/// <summary>Obtiene un valor de tipo para modelo de caso de uso a aprtir de un valor de tipo para controlador.</summary>
			public static CasosDeUsoAbs::Filtros.IFiltrosCrea.Campo.CampoTipo AModeloDeCasoDeUso(FiltrosCreaFiltro.Campo.CampoTipo p_valor)
			{
				// Each CampoTipo member maps to the use-case member of the same name. Any other
				// integer, for example 6, throws ParametrosIncorrectosException, so adding a
				// member to CampoTipo also needs an arm here and in the nullable overload.
				return p_valor switch
				{
					FiltrosCreaFiltro.Campo.CampoTipo.Texto => CasosDeUsoAbs::Filtros.IFiltrosCrea.Campo.CampoTipo.Texto,
					FiltrosCreaFiltro.Campo.CampoTipo.Numerico => CasosDeUsoAbs::Filtros.IFiltrosCrea.Campo.CampoTipo.Numerico,
					FiltrosCreaFiltro.Campo.CampoTipo.FechaHora => CasosDeUsoAbs::Filtros.IFiltrosCrea.Campo.CampoTipo.FechaHora,
					FiltrosCreaFiltro.Campo.CampoTipo.Fecha => CasosDeUsoAbs::Filtros.IFiltrosCrea.Campo.CampoTipo.Fecha,
					FiltrosCreaFiltro.Campo.CampoTipo.Hora => CasosDeUsoAbs::Filtros.IFiltrosCrea.Campo.CampoTipo.Hora,
					FiltrosCreaFiltro.Campo.CampoTipo.Booleano => CasosDeUsoAbs::Filtros.IFiltrosCrea.Campo.CampoTipo.Booleano,
					_ => throw new Dalrazo.CasosDeUso.Excepciones.ParametrosIncorrectosException()
				};
			}

			/// <summary>Obtiene un valor de tipo para modelo de caso de uso a aprtir de un valor de tipo para controlador.</summary>
			public static CasosDeUsoAbs::Filtros.IFiltrosCrea.Campo.CampoTipo? AModeloDeCasoDeUso(FiltrosCreaFiltro.Campo.CampoTipo? p_valor)
			{
				// The nullable overload returns null for an absent type instead of letting the
				// zero value 0 silently become Texto. It has no caller in the code shown, because
				// Campo.Tipo is non-nullable.
				if(!p_valor.HasValue) {return null;} else
				return p_valor.Value switch
				{
					FiltrosCreaFiltro.Campo.CampoTipo.Texto => CasosDeUsoAbs::Filtros.IFiltrosCrea.Campo.CampoTipo.Texto,
					FiltrosCreaFiltro.Campo.CampoTipo.Numerico => CasosDeUsoAbs::Filtros.IFiltrosCrea.Campo.CampoTipo.Numerico,
					FiltrosCreaFiltro.Campo.CampoTipo.FechaHora => CasosDeUsoAbs::Filtros.IFiltrosCrea.Campo.CampoTipo.FechaHora,
					FiltrosCreaFiltro.Campo.CampoTipo.Fecha => CasosDeUsoAbs::Filtros.IFiltrosCrea.Campo.CampoTipo.Fecha,
					FiltrosCreaFiltro.Campo.CampoTipo.Hora => CasosDeUsoAbs::Filtros.IFiltrosCrea.Campo.CampoTipo.Hora,
					FiltrosCreaFiltro.Campo.CampoTipo.Booleano => CasosDeUsoAbs::Filtros.IFiltrosCrea.Campo.CampoTipo.Booleano,
					_ => throw new Dalrazo.CasosDeUso.Excepciones.ParametrosIncorrectosException()
				};
			}
		}

		/// <summary>Valores Tipo del contrato de la petición de creación de filtro.</summary>
		[DataContract(Name="FiltrosCreaFiltroCampoCampoTipo")]
		[ModelBinder(BinderType=typeof(EnumBinder<CampoTipo>))]
		[JsonConverter(typeof(JsonStringEnumMemberConverter))]
		public enum CampoTipo
		{
			/// <summary>"Texto"</summary>
			[EnumMember(Value="Texto")]
			Texto = 0,
			/// <summary>"Numerico"</summary>
			[EnumMember(Value="Numerico")]
			Numerico = 1,
			/// <summary>"FechaHora"</summary>
			[EnumMember(Value="FechaHora")]
			FechaHora = 2,
			/// <summary>"Fecha"</summary>
			[EnumMember(Value="Fecha")]
			Fecha = 3,
			/// <summary>"Hora"</summary>
			[EnumMember(Value="Hora")]
			Hora = 4,
			/// <summary>"Booleano"</summary>
			[EnumMember(Value="Booleano")]
			Booleano = 5
		}
	}
}
