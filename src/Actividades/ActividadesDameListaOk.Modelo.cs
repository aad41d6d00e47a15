/*
 * Defines the response shape of one activity in an activity list and converts the use-case layer's
 * IActividadesDameLista.Actividad into it. The outer static AModeloDeRespuesta copies the scalar
 * fields itself. It then hands the nested task, each collection element and the subtask type enum
 * to the matching nested type's own AModeloDeRespuesta, so the conversion walks the source tree
 * top-down and builds a new tree. Every property is init-only and every constructor only assigns
 * its arguments, so an instance does not change after it is built. The attributes describe the
 * serialized contract; no code here checks them.
 */
using System.Collections.Generic;
using System;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.Text.Json.Serialization;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades;
using Dalrazo.CasosDeUso.Excepciones;

namespace Dalrazo.Planner.Api.Controladores.Actividades;

/// <summary>
/// DataContract Name fixes the contract name apart from the C# class name, so renaming the class
/// leaves it unchanged, while editing the string changes the name that schema tools see.
/// </summary>
[DataContract(Name = "ActividadesDameListaOkActividad")]
public class ActividadesDameListaOkActividad
{
	/// <summary>
	/// Required marks Cod as part of the contract only; the constructor assigns whatever it
	/// receives, including null.
	/// </summary>
	[Required]
	public string Cod { get; init; }

	[Required]
	public string Escenario_cod { get; init; }

	[Required]
	public string Tarea_cod { get; init; }

	/// <summary>
	/// Siguiente_cod and Previa_cod have no Required, so null is within the declared contract for
	/// both.
	/// </summary>
	public string Siguiente_cod { get; init; }

	public string Previa_cod { get; init; }

	/// <summary>
	/// Required on a non-nullable bool always passes DataAnnotations validation because the value
	/// can never be null, so a default false cannot be told apart from one that was set.
	/// </summary>
	[Required]
	public bool Subcontratada { get; init; }

	[Required]
	public bool Bloqueada { get; init; }

	[Required]
	public bool Avisos { get; init; }

	[Required]
	public bool Avisos_ignorados { get; init; }

	/// <summary>
	/// The seven nullable dates are copied unchanged, so any ordering between minimums, maximums,
	/// Inicio and Fin is whatever the source holds.
	/// </summary>
	public DateTime? Plazo { get; init; }

	public DateTime? Inicio_min { get; init; }

	public DateTime? Inicio_max { get; init; }

	public DateTime? Fin_min { get; init; }

	public DateTime? Fin_max { get; init; }

	public DateTime? Inicio { get; init; }

	public DateTime? Fin { get; init; }

	/// <summary>
	/// Tiempo is a decimal, so exact base-10 amounts such as 1.5 pass through without binary
	/// rounding; Required never fails on it for the same reason as the bools.
	/// </summary>
	[Required]
	public decimal Tiempo { get; init; }

	/// <summary>
	/// Null when the source task is null, because the task mapper returns default in that case
	/// instead of throwing.
	/// </summary>
	public ActividadesDameListaOkActividadTarea Tarea { get; init; }

	/// <summary>
	/// Both group lists use the same element type, and a null source list stays null rather than
	/// becoming an empty array.
	/// </summary>
	public ActividadesDameListaOkActividadGrupo[] Grupos_tareas { get; init; }

	public ActividadesDameListaOkActividadGrupo[] Grupos_recursos { get; init; }

	public ActividadesDameListaOkActividadRecurso[] Recursos { get; init; }

	public ActividadesDameListaOkActividadDependencia[] Dependencias { get; init; }

	public ActividadesDameListaOkActividadDependiente[] Dependientes { get; init; }

	public ActividadesDameListaOkActividadSubtarea[] Subtareas { get; init; }

	public ActividadesDameListaOkActividadCarga[] Cargas { get; init; }

	public ActividadesDameListaOkActividadConsumo[] Consumos { get; init; }

	public ActividadesDameListaOkActividadProducto[] Productos { get; init; }

	/// <summary>
	/// All 27 parameters are positional, and the mapper passes them by position. Swapping two of
	/// the same type, such as p_inicio_min and p_inicio_max or p_previa_cod and p_siguiente_cod,
	/// still compiles but silently exchanges their values.
	/// </summary>
	public ActividadesDameListaOkActividad(string p_cod, string p_escenario_cod, string p_tarea_cod, string p_siguiente_cod, string p_previa_cod, bool p_subcontratada, bool p_bloqueada, bool p_avisos, bool p_avisos_ignorados, DateTime? p_plazo, DateTime? p_inicio_min, DateTime? p_inicio_max, DateTime? p_fin_min, DateTime? p_fin_max, DateTime? p_inicio, DateTime? p_fin, decimal p_tiempo, ActividadesDameListaOkActividadTarea p_tarea, ActividadesDameListaOkActividadGrupo[] p_grupos_tareas, ActividadesDameListaOkActividadGrupo[] p_grupos_recursos, ActividadesDameListaOkActividadRecurso[] p_recursos, ActividadesDameListaOkActividadDependencia[] p_dependencias, ActividadesDameListaOkActividadDependiente[] p_dependientes, ActividadesDameListaOkActividadSubtarea[] p_subtareas, ActividadesDameListaOkActividadCarga[] p_cargas, ActividadesDameListaOkActividadConsumo[] p_consumos, ActividadesDameListaOkActividadProducto[] p_productos)
	{
		// Arrays, the nested task and dictionaries are stored as the references received, without
		// copying, so whoever holds those arrays can still change their elements.
		Cod = p_cod;
		Escenario_cod = p_escenario_cod;
		Tarea_cod = p_tarea_cod;
		Siguiente_cod = p_siguiente_cod;
		Previa_cod = p_previa_cod;
		Subcontratada = p_subcontratada;
		Bloqueada = p_bloqueada;
		Avisos = p_avisos;
		Avisos_ignorados = p_avisos_ignorados;
		Plazo = p_plazo;
		Inicio_min = p_inicio_min;
		Inicio_max = p_inicio_max;
		Fin_min = p_fin_min;
		Fin_max = p_fin_max;
		Inicio = p_inicio;
		Fin = p_fin;
		Tiempo = p_tiempo;
		Tarea = p_tarea;
		Grupos_tareas = p_grupos_tareas;
		Grupos_recursos = p_grupos_recursos;
		Recursos = p_recursos;
		Dependencias = p_dependencias;
		Dependientes = p_dependientes;
		Subtareas = p_subtareas;
		Cargas = p_cargas;
		Consumos = p_consumos;
		Productos = p_productos;
	}

	/// <summary>
	/// Needs a non-null p_valor, since its members are read without a check. An exception from any
	/// nested mapper, such as the subtask type switch, propagates out, and no partial activity is
	/// returned.
	/// </summary>
	public static ActividadesDameListaOkActividad AModeloDeRespuesta(IActividadesDameLista.Actividad p_valor)
	{
		// Scalars are read into locals first, so the final constructor call lists every value in
		// parameter order and can be checked against the constructor line by line.
		var r_cod = p_valor.Cod;
		var r_escenario_cod = p_valor.Escenario_cod;
		var r_tarea_cod = p_valor.Tarea_cod;
		var r_siguiente_cod = p_valor.Siguiente_cod;
		var r_previa_cod = p_valor.Previa_cod;
		var r_subcontratada = p_valor.Subcontratada;
		var r_bloqueada = p_valor.Bloqueada;
		var r_avisos = p_valor.Avisos;
		var r_avisos_ignorados = p_valor.Avisos_ignorados;
		var r_plazo = p_valor.Plazo;
		var r_inicio_min = p_valor.Inicio_min;
		var r_inicio_max = p_valor.Inicio_max;
		var r_fin_min = p_valor.Fin_min;
		var r_fin_max = p_valor.Fin_max;
		var r_inicio = p_valor.Inicio;
		var r_fin = p_valor.Fin;
		var r_tiempo = p_valor.Tiempo;

		// This is the only nested mapper here that accepts null input; the collection element
		// mappers below do not.
		var r_tarea = ActividadesDameListaOkActividadTarea.AModeloDeRespuesta(p_valor.Tarea);

		// The ?. operator turns a null source collection into a null array, while an empty
		// collection gives an empty array. Select keeps source order, and ToArray materializes the
		// result at once, so three groups in give three mapped groups out in the same order, and
		// the source is not read again later.
		var r_grupos_tareas = p_valor.Grupos_tareas?.Select((p_valor_Grupos_tareas_sub) =>
		{
			return ActividadesDameListaOkActividadGrupo.AModeloDeRespuesta(p_valor_Grupos_tareas_sub);

		}).ToArray();

		// Resource groups reuse the Grupo type, so any change to that type or its mapper affects
		// both lists.
		var r_grupos_recursos = p_valor.Grupos_recursos?.Select((p_valor_Grupos_recursos_sub) =>
		{
			return ActividadesDameListaOkActividadGrupo.AModeloDeRespuesta(p_valor_Grupos_recursos_sub);

		}).ToArray();

		// Each element is passed to a mapper that reads it directly, so a null element inside a
		// non-null collection raises NullReferenceException here.
		var r_recursos = p_valor.Recursos?.Select((p_valor_Recursos_sub) =>
		{
			return ActividadesDameListaOkActividadRecurso.AModeloDeRespuesta(p_valor_Recursos_sub);

		}).ToArray();

		var r_dependencias = p_valor.Dependencias?.Select((p_valor_Dependencias_sub) =>
		{
			return ActividadesDameListaOkActividadDependencia.AModeloDeRespuesta(p_valor_Dependencias_sub);

		}).ToArray();

		var r_dependientes = p_valor.Dependientes?.Select((p_valor_Dependientes_sub) =>
		{
			return ActividadesDameListaOkActividadDependiente.AModeloDeRespuesta(p_valor_Dependientes_sub);

		}).ToArray();

		// Subtask mapping also converts the type enum, so an undefined type value throws
		// ParametrosIncorrectosException from this step and the whole activity conversion stops.
		var r_subtareas = p_valor.Subtareas?.Select((p_valor_Subtareas_sub) =>
		{
			return ActividadesDameListaOkActividadSubtarea.AModeloDeRespuesta(p_valor_Subtareas_sub);

		}).ToArray();

		var r_cargas = p_valor.Cargas?.Select((p_valor_Cargas_sub) =>
		{
			return ActividadesDameListaOkActividadCarga.AModeloDeRespuesta(p_valor_Cargas_sub);

		}).ToArray();

		var r_consumos = p_valor.Consumos?.Select((p_valor_Consumos_sub) =>
		{
			return ActividadesDameListaOkActividadConsumo.AModeloDeRespuesta(p_valor_Consumos_sub);

		}).ToArray();

		var r_productos = p_valor.Productos?.Select((p_valor_Productos_sub) =>
		{
			return ActividadesDameListaOkActividadProducto.AModeloDeRespuesta(p_valor_Productos_sub);

		}).ToArray();

		// The argument order must match the constructor's parameter list exactly, because nothing
		// is named.
		return new ActividadesDameListaOkActividad(r_cod, r_escenario_cod, r_tarea_cod, r_siguiente_cod, r_previa_cod, r_subcontratada, r_bloqueada, r_avisos, r_avisos_ignorados, r_plazo, r_inicio_min, r_inicio_max, r_fin_min, r_fin_max, r_inicio, r_fin, r_tiempo, r_tarea, r_grupos_tareas, r_grupos_recursos, r_recursos, r_dependencias, r_dependientes, r_subtareas, r_cargas, r_consumos, r_productos);
	}

	/// <summary>
	/// The task, dependency and dependent types have identical fields but stay distinct types with
	/// their own contract names, so a field added to one does not appear in the others.
	/// </summary>
	[DataContract(Name = "ActividadesDameListaOkActividadActividadesDameListaOkActividadTarea")]
	public class ActividadesDameListaOkActividadTarea
	{
		[Required]
		public string Cod { get; init; }

		[Required]
		public string Planificacion_cod { get; init; }

		/// <summary>
		/// MaxLength(40) states a 40-character limit that nothing here enforces: a 45-character
		/// Nombre comes through with all 45 characters.
		/// </summary>
		[Required]
		[MaxLength(40)]
		public string Nombre { get; init; }

		[MaxLength(40)]
		public string Descripcion { get; init; }

		public string Imagen { get; init; }

		[Required]
		public string Categoria_cod { get; init; }

		[Required]
		public string Categoria_nom { get; init; }

		/// <summary>
		/// Creacion is a plain DateTime, so unlike Plazo it always holds a value.
		/// </summary>
		[Required]
		public DateTime Creacion { get; init; }

		public DateTime? Plazo { get; init; }

		[Required]
		public bool Subcontratada { get; init; }

		/// <summary>
		/// Free-form string pairs, stored as the dictionary reference handed in; null stays null.
		/// </summary>
		public Dictionary<string, string> Datos_extra { get; init; }

		public ActividadesDameListaOkActividadTarea(string p_cod, string p_planificacion_cod, string p_nombre, string p_descripcion, string p_imagen, string p_categoria_cod, string p_categoria_nom, DateTime p_creacion, DateTime? p_plazo, bool p_subcontratada, Dictionary<string, string> p_datos_extra)
		{
			Cod = p_cod;
			Planificacion_cod = p_planificacion_cod;
			Nombre = p_nombre;
			Descripcion = p_descripcion;
			Imagen = p_imagen;
			Categoria_cod = p_categoria_cod;
			Categoria_nom = p_categoria_nom;
			Creacion = p_creacion;
			Plazo = p_plazo;
			Subcontratada = p_subcontratada;
			Datos_extra = p_datos_extra;
		}

		public static ActividadesDameListaOkActividadTarea AModeloDeRespuesta(IActividadesDameLista.Actividad.ActividadTarea p_valor)
		{
			// The is not null pattern test ignores any overloaded == on the source type.
			if (p_valor is not null)
			{
				return new ActividadesDameListaOkActividadTarea(p_valor.Cod, p_valor.Planificacion_cod, p_valor.Nombre, p_valor.Descripcion, p_valor.Imagen, p_valor.Categoria_cod, p_valor.Categoria_nom, p_valor.Creacion, p_valor.Plazo, p_valor.Subcontratada, p_valor.Datos_extra);
			}
			else
			{
				// default for a reference type is null, so a missing task maps to a null Tarea.
				return default;
			}
		}
	}

	/// <summary>
	/// Group shape: the task's fields without Creacion, Plazo or Subcontratada.
	/// </summary>
	[DataContract(Name = "ActividadesDameListaOkActividadActividadesDameListaOkActividadGrupo")]
	public class ActividadesDameListaOkActividadGrupo
	{
		[Required]
		public string Cod { get; init; }

		[Required]
		public string Planificacion_cod { get; init; }

		[Required]
		[MaxLength(40)]
		public string Nombre { get; init; }

		[MaxLength(40)]
		public string Descripcion { get; init; }

		public string Imagen { get; init; }

		[Required]
		public string Categoria_cod { get; init; }

		[Required]
		public string Categoria_nom { get; init; }

		public Dictionary<string, string> Datos_extra { get; init; }

		public ActividadesDameListaOkActividadGrupo(string p_cod, string p_planificacion_cod, string p_nombre, string p_descripcion, string p_imagen, string p_categoria_cod, string p_categoria_nom, Dictionary<string, string> p_datos_extra)
		{
			Cod = p_cod;
			Planificacion_cod = p_planificacion_cod;
			Nombre = p_nombre;
			Descripcion = p_descripcion;
			Imagen = p_imagen;
			Categoria_cod = p_categoria_cod;
			Categoria_nom = p_categoria_nom;
			Datos_extra = p_datos_extra;
		}

		public static ActividadesDameListaOkActividadGrupo AModeloDeRespuesta(IActividadesDameLista.Actividad.ActividadGrupo p_valor)
		{
			// Reads p_valor directly, so callers must pass a non-null group.
			return new ActividadesDameListaOkActividadGrupo(p_valor.Cod, p_valor.Planificacion_cod, p_valor.Nombre, p_valor.Descripcion, p_valor.Imagen, p_valor.Categoria_cod, p_valor.Categoria_nom, p_valor.Datos_extra);
		}
	}

	/// <summary>
	/// Resource entries carry no MaxLength limits, unlike the group and task types.
	/// </summary>
	[DataContract(Name = "ActividadesDameListaOkActividadActividadesDameListaOkActividadRecurso")]
	public class ActividadesDameListaOkActividadRecurso
	{
		[Required]
		public string Tarea_cod { get; init; }

		[Required]
		public int N_recurso { get; init; }

		[Required]
		public int N_opcion { get; init; }

		[Required]
		public string Tipo { get; init; }

		[Required]
		public string Recurso_cod { get; init; }

		[Required]
		public string Recurso_nom { get; init; }

		[Required]
		public decimal Recurso_por { get; init; }

		public string Recurso_des { get; init; }

		public string Recurso_ima { get; init; }

		[Required]
		public string Categoria_cod { get; init; }

		[Required]
		public string Categoria_nom { get; init; }

		public ActividadesDameListaOkActividadRecurso(string p_tarea_cod, int p_n_recurso, int p_n_opcion, string p_tipo, string p_recurso_cod, string p_recurso_nom, decimal p_recurso_por, string p_recurso_des, string p_recurso_ima, string p_categoria_cod, string p_categoria_nom)
		{
			Tarea_cod = p_tarea_cod;
			N_recurso = p_n_recurso;
			N_opcion = p_n_opcion;
			Tipo = p_tipo;
			Recurso_cod = p_recurso_cod;
			Recurso_nom = p_recurso_nom;
			Recurso_por = p_recurso_por;
			Recurso_des = p_recurso_des;
			Recurso_ima = p_recurso_ima;
			Categoria_cod = p_categoria_cod;
			Categoria_nom = p_categoria_nom;
		}

		public static ActividadesDameListaOkActividadRecurso AModeloDeRespuesta(IActividadesDameLista.Actividad.ActividadRecurso p_valor)
		{
			// N_recurso and N_opcion are adjacent ints, so exchanging them in this call would
			// compile and swap their values.
			return new ActividadesDameListaOkActividadRecurso(p_valor.Tarea_cod, p_valor.N_recurso, p_valor.N_opcion, p_valor.Tipo, p_valor.Recurso_cod, p_valor.Recurso_nom, p_valor.Recurso_por, p_valor.Recurso_des, p_valor.Recurso_ima, p_valor.Categoria_cod, p_valor.Categoria_nom);
		}
	}

	[DataContract(Name = "ActividadesDameListaOkActividadActividadesDameListaOkActividadDependencia")]
	public class ActividadesDameListaOkActividadDependencia
	{
		[Required]
		public string Cod { get; init; }

		[Required]
		public string Planificacion_cod { get; init; }

		[Required]
		[MaxLength(40)]
		public string Nombre { get; init; }

		[MaxLength(40)]
		public string Descripcion { get; init; }

		public string Imagen { get; init; }

		[Required]
		public string Categoria_cod { get; init; }

		[Required]
		public string Categoria_nom { get; init; }

		[Required]
		public DateTime Creacion { get; init; }

		public DateTime? Plazo { get; init; }

		[Required]
		public bool Subcontratada { get; init; }

		public Dictionary<string, string> Datos_extra { get; init; }

		public ActividadesDameListaOkActividadDependencia(string p_cod, string p_planificacion_cod, string p_nombre, string p_descripcion, string p_imagen, string p_categoria_cod, string p_categoria_nom, DateTime p_creacion, DateTime? p_plazo, bool p_subcontratada, Dictionary<string, string> p_datos_extra)
		{
			Cod = p_cod;
			Planificacion_cod = p_planificacion_cod;
			Nombre = p_nombre;
			Descripcion = p_descripcion;
			Imagen = p_imagen;
			Categoria_cod = p_categoria_cod;
			Categoria_nom = p_categoria_nom;
			Creacion = p_creacion;
			Plazo = p_plazo;
			Subcontratada = p_subcontratada;
			Datos_extra = p_datos_extra;
		}

		/// <summary>
		/// There is no null guard here, unlike the task mapper, so a null dependency throws.
		/// </summary>
		public static ActividadesDameListaOkActividadDependencia AModeloDeRespuesta(IActividadesDameLista.Actividad.ActividadDependencia p_valor)
		{
			return new ActividadesDameListaOkActividadDependencia(p_valor.Cod, p_valor.Planificacion_cod, p_valor.Nombre, p_valor.Descripcion, p_valor.Imagen, p_valor.Categoria_cod, p_valor.Categoria_nom, p_valor.Creacion, p_valor.Plazo, p_valor.Subcontratada, p_valor.Datos_extra);
		}
	}

	[DataContract(Name = "ActividadesDameListaOkActividadActividadesDameListaOkActividadDependiente")]
	public class ActividadesDameListaOkActividadDependiente
	{
		[Required]
		public string Cod { get; init; }

		[Required]
		public string Planificacion_cod { get; init; }

		[Required]
		[MaxLength(40)]
		public string Nombre { get; init; }

		[MaxLength(40)]
		public string Descripcion { get; init; }

		public string Imagen { get; init; }

		[Required]
		public string Categoria_cod { get; init; }

		[Required]
		public string Categoria_nom { get; init; }

		[Required]
		public DateTime Creacion { get; init; }

		public DateTime? Plazo { get; init; }

		[Required]
		public bool Subcontratada { get; init; }

		public Dictionary<string, string> Datos_extra { get; init; }

		public ActividadesDameListaOkActividadDependiente(string p_cod, string p_planificacion_cod, string p_nombre, string p_descripcion, string p_imagen, string p_categoria_cod, string p_categoria_nom, DateTime p_creacion, DateTime? p_plazo, bool p_subcontratada, Dictionary<string, string> p_datos_extra)
		{
			Cod = p_cod;
			Planificacion_cod = p_planificacion_cod;
			Nombre = p_nombre;
			Descripcion = p_descripcion;
			Imagen = p_imagen;
			Categoria_cod = p_categoria_cod;
			Categoria_nom = p_categoria_nom;
			Creacion = p_creacion;
			Plazo = p_plazo;
			Subcontratada = p_subcontratada;
			Datos_extra = p_datos_extra;
		}

		public static ActividadesDameListaOkActividadDependiente AModeloDeRespuesta(IActividadesDameLista.Actividad.ActividadDependiente p_valor)
		{
			return new ActividadesDameListaOkActividadDependiente(p_valor.Cod, p_valor.Planificacion_cod, p_valor.Nombre, p_valor.Descripcion, p_valor.Imagen, p_valor.Categoria_cod, p_valor.Categoria_nom, p_valor.Creacion, p_valor.Plazo, p_valor.Subcontratada, p_valor.Datos_extra);
		}
	}

	/// <summary>
	/// Subtask entry; its Tipo is converted between two separate enums rather than copied.
	/// </summary>
	[DataContract(Name = "ActividadesDameListaOkActividadActividadesDameListaOkActividadSubtarea")]
	public class ActividadesDameListaOkActividadSubtarea
	{
		[Required]
		public string Tarea_cod { get; init; }

		[Required]
		public string Subtarea_cod { get; init; }

		[Required]
		public string Subtarea_nom { get; init; }

		[Required]
		public decimal Tiempo { get; init; }

		[Required]
		public bool Ajustable { get; init; }

		[Required]
		public ActividadesDameListaOkActividadSubtareaTipo Tipo { get; init; }

		public ActividadesDameListaOkActividadSubtarea(string p_tarea_cod, string p_subtarea_cod, string p_subtarea_nom, decimal p_tiempo, bool p_ajustable, ActividadesDameListaOkActividadSubtareaTipo p_tipo)
		{
			Tarea_cod = p_tarea_cod;
			Subtarea_cod = p_subtarea_cod;
			Subtarea_nom = p_subtarea_nom;
			Tiempo = p_tiempo;
			Ajustable = p_ajustable;
			Tipo = p_tipo;
		}

		/// <summary>
		/// The EnumMember values equal the member names, so the string converter writes Diaria as
		/// the text Diaria rather than its number 2.
		/// </summary>
		[JsonConverter(typeof(JsonStringEnumMemberConverter))]
		[DataContract(Name = "ActividadesDameListaOkActividad.ActividadesDameListaOkActividadSubtareaActividadesDameListaOkActividadSubtareaTipo")]
		public enum ActividadesDameListaOkActividadSubtareaTipo
		{
			/// <summary>
			/// Numeric values 0, 1 and 2 follow from member order, so inserting a member before
			/// Diaria would change its number, though not its serialized text.
			/// </summary>
			[EnumMember(Value = "Unica")]
			Unica,
			[EnumMember(Value = "Inicial")]
			Inicial,
			[EnumMember(Value = "Diaria")]
			Diaria,
		}

		public static ActividadesDameListaOkActividadSubtarea AModeloDeRespuesta(IActividadesDameLista.Actividad.ActividadSubtarea p_valor)
		{
			// Overload resolution picks the nullable or non-nullable Tipo overload from the static
			// type of p_valor.Tipo.
			return new ActividadesDameListaOkActividadSubtarea(p_valor.Tarea_cod, p_valor.Subtarea_cod, p_valor.Subtarea_nom, p_valor.Tiempo, p_valor.Ajustable, ActividadesDameListaOkActividadSubtareaTipoExtensiones.AModeloDeRespuesta(p_valor.Tipo));
		}

		public static class ActividadesDameListaOkActividadSubtareaTipoExtensiones
		{
			/// <summary>
			/// Maps member to member, not by number, so the two enums may differ numerically. A
			/// value outside the three named ones, such as one cast from 7, reaches the discard arm
			/// and throws ParametrosIncorrectosException.
			/// </summary>
			public static ActividadesDameListaOkActividadSubtareaTipo AModeloDeRespuesta(IActividadesDameLista.Actividad.ActividadSubtarea.ActividadSubtareaTipo p_valor)
			{
				return p_valor switch
				{
					IActividadesDameLista.Actividad.ActividadSubtarea.ActividadSubtareaTipo.Unica => ActividadesDameListaOkActividadSubtareaTipo.Unica,
					IActividadesDameLista.Actividad.ActividadSubtarea.ActividadSubtareaTipo.Inicial => ActividadesDameListaOkActividadSubtareaTipo.Inicial,
					IActividadesDameLista.Actividad.ActividadSubtarea.ActividadSubtareaTipo.Diaria => ActividadesDameListaOkActividadSubtareaTipo.Diaria,
					_ => throw new ParametrosIncorrectosException(),
				};
			}

			/// <summary>
			/// Null maps to null before the switch; a non-null value follows the same three arms
			/// and the same exception as the overload above.
			/// </summary>
			public static ActividadesDameListaOkActividadSubtareaTipo? AModeloDeRespuesta(IActividadesDameLista.Actividad.ActividadSubtarea.ActividadSubtareaTipo? p_valor)
			{
				if (p_valor is null)
				{
					return default;
				}

				return p_valor.Value switch
				{
					IActividadesDameLista.Actividad.ActividadSubtarea.ActividadSubtareaTipo.Unica => ActividadesDameListaOkActividadSubtareaTipo.Unica,
					IActividadesDameLista.Actividad.ActividadSubtarea.ActividadSubtareaTipo.Inicial => ActividadesDameListaOkActividadSubtareaTipo.Inicial,
					IActividadesDameLista.Actividad.ActividadSubtarea.ActividadSubtareaTipo.Diaria => ActividadesDameListaOkActividadSubtareaTipo.Diaria,
					_ => throw new ParametrosIncorrectosException(),
				};
			}
		}
	}

	/// <summary>
	/// Inicio, Fin and Tiempo are copied independently; Tiempo is not computed from the span
	/// between Inicio and Fin here.
	/// </summary>
	[DataContract(Name = "ActividadesDameListaOkActividadActividadesDameListaOkActividadCarga")]
	public class ActividadesDameListaOkActividadCarga
	{
		[Required]
		public DateTime Inicio { get; init; }

		[Required]
		public DateTime Fin { get; init; }

		[Required]
		public decimal Tiempo { get; init; }

		public ActividadesDameListaOkActividadCarga(DateTime p_inicio, DateTime p_fin, decimal p_tiempo)
		{
			Inicio = p_inicio;
			Fin = p_fin;
			Tiempo = p_tiempo;
		}

		public static ActividadesDameListaOkActividadCarga AModeloDeRespuesta(IActividadesDameLista.Actividad.ActividadCarga p_valor)
		{
			return new ActividadesDameListaOkActividadCarga(p_valor.Inicio, p_valor.Fin, p_valor.Tiempo);
		}
	}

	/// <summary>
	/// Consumption and product entries share the same fields but are separate types with separate
	/// contract names.
	/// </summary>
	[DataContract(Name = "ActividadesDameListaOkActividadActividadesDameListaOkActividadConsumo")]
	public class ActividadesDameListaOkActividadConsumo
	{
		[Required]
		public string Articulo_cod { get; init; }

		[Required]
		public string Articulo_nom { get; init; }

		[MaxLength(40)]
		public string Articulo_des { get; init; }

		[MaxLength(40)]
		public string Articulo_ima { get; init; }

		/// <summary>
		/// The unit is limited to 10 characters by contract, a tighter limit than the 40 on
		/// description and image, and nothing here enforces either.
		/// </summary>
		[Required]
		[MaxLength(10)]
		public string Articulo_uni { get; init; }

		[Required]
		public decimal Cantidad { get; init; }

		public ActividadesDameListaOkActividadConsumo(string p_articulo_cod, string p_articulo_nom, string p_articulo_des, string p_articulo_ima, string p_articulo_uni, decimal p_cantidad)
		{
			Articulo_cod = p_articulo_cod;
			Articulo_nom = p_articulo_nom;
			Articulo_des = p_articulo_des;
			Articulo_ima = p_articulo_ima;
			Articulo_uni = p_articulo_uni;
			Cantidad = p_cantidad;
		}

		public static ActividadesDameListaOkActividadConsumo AModeloDeRespuesta(IActividadesDameLista.Actividad.ActividadConsumo p_valor)
		{
			return new ActividadesDameListaOkActividadConsumo(p_valor.Articulo_cod, p_valor.Articulo_nom, p_valor.Articulo_des, p_valor.Articulo_ima, p_valor.Articulo_uni, p_valor.Cantidad);
		}
	}

	/// <summary>
	/// Mirrors Consumo field for field; a change to one shape must be made to the other by hand.
	/// </summary>
	[DataContract(Name = "ActividadesDameListaOkActividadActividadesDameListaOkActividadProducto")]
	public class ActividadesDameListaOkActividadProducto
	{
		[Required]
		public string Articulo_cod { get; init; }

		[Required]
		public string Articulo_nom { get; init; }

		[MaxLength(40)]
		public string Articulo_des { get; init; }

		[MaxLength(40)]
		public string Articulo_ima { get; init; }

		[Required]
		[MaxLength(10)]
		public string Articulo_uni { get; init; }

		[Required]
		public decimal Cantidad { get; init; }

		public ActividadesDameListaOkActividadProducto(string p_articulo_cod, string p_articulo_nom, string p_articulo_des, string p_articulo_ima, string p_articulo_uni, decimal p_cantidad)
		{
			Articulo_cod = p_articulo_cod;
			Articulo_nom = p_articulo_nom;
			Articulo_des = p_articulo_des;
			Articulo_ima = p_articulo_ima;
			Articulo_uni = p_articulo_uni;
			Cantidad = p_cantidad;
		}

		public static ActividadesDameListaOkActividadProducto AModeloDeRespuesta(IActividadesDameLista.Actividad.ActividadProducto p_valor)
		{
			// Cantidad stays a decimal, so a quantity such as 0.1 is carried exactly.
			return new ActividadesDameListaOkActividadProducto(p_valor.Articulo_cod, p_valor.Articulo_nom, p_valor.Articulo_des, p_valor.Articulo_ima, p_valor.Articulo_uni, p_valor.Cantidad);
		}
	}
}
