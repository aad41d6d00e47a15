/*
 * Converts the result of an activity modification, as the use-case layer gives it through
 * IActividadesModifica.Actividad, into a tree of response objects whose properties can only be set
 * when an object is created. The outer static AModeloDeRespuesta copies each scalar value from the
 * source. It passes the task and each element of the nine collections to the AModeloDeRespuesta of
 * the matching nested class, and that method copies its own fields the same way. Subtask types
 * also go through an enum mapper. Only the task mapper and the nullable enum overload accept null,
 * and each null collection stays null; the System.Linq import supplies the Select and ToArray used
 * to map the collections.
 */
using System.Linq;

namespace Dalrazo.Planner.Api.Controladores.Actividades
{
	/// <summary>
	/// The contract name joins the outer and nested class names (for the nested types), so each
	/// contract name differs from the bare class name.
	/// </summary>
	[System.Runtime.Serialization.DataContract(Name = "ActividadesModificaOkActividad")]
	public class ActividadesModificaOkActividad
	{
		/// <summary>
		/// Stores each argument in the property of the same name and checks nothing. A null can
		/// therefore reach a property marked Required. The attributes on the properties only take
		/// effect where annotation validation is run on the object.
		/// </summary>
		public ActividadesModificaOkActividad(
			string p_cod,
			string p_escenario_cod,
			string p_tarea_cod,
			string p_siguiente_cod,
			string p_previa_cod,
			bool p_subcontratada,
			bool p_bloqueada,
			bool p_avisos,
			bool p_avisos_ignorados,
			System.DateTime? p_plazo,
			System.DateTime? p_inicio_min,
			System.DateTime? p_inicio_max,
			System.DateTime? p_fin_min,
			System.DateTime? p_fin_max,
			System.DateTime? p_inicio,
			System.DateTime? p_fin,
			decimal p_tiempo,
			Dalrazo.Planner.Api.Controladores.Actividades.ActividadesModificaOkActividad.ActividadesModificaOkActividadTarea p_tarea,
			Dalrazo.Planner.Api.Controladores.Actividades.ActividadesModificaOkActividad.ActividadesModificaOkActividadGrupo[] p_grupos_tareas,
			Dalrazo.Planner.Api.Controladores.Actividades.ActividadesModificaOkActividad.ActividadesModificaOkActividadGrupo[] p_grupos_recursos,
			Dalrazo.Planner.Api.Controladores.Actividades.ActividadesModificaOkActividad.ActividadesModificaOkActividadRecurso[] p_recursos,
			Dalrazo.Planner.Api.Controladores.Actividades.ActividadesModificaOkActividad.ActividadesModificaOkActividadDependencia[] p_dependencias,
			Dalrazo.Planner.Api.Controladores.Actividades.ActividadesModificaOkActividad.ActividadesModificaOkActividadDependiente[] p_dependientes,
			Dalrazo.Planner.Api.Controladores.Actividades.ActividadesModificaOkActividad.ActividadesModificaOkActividadSubtarea[] p_subtareas,
			Dalrazo.Planner.Api.Controladores.Actividades.ActividadesModificaOkActividad.ActividadesModificaOkActividadCarga[] p_cargas,
			Dalrazo.Planner.Api.Controladores.Actividades.ActividadesModificaOkActividad.ActividadesModificaOkActividadConsumo[] p_consumos,
			Dalrazo.Planner.Api.Controladores.Actividades.ActividadesModificaOkActividad.ActividadesModificaOkActividadProducto[] p_productos
		)
		{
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
		/// Under the standard RequiredAttribute rules, a null, empty or whitespace-only string
		/// fails validation. The constructor does not enforce this.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Required]
		public string Cod { get; init; }
		[System.ComponentModel.DataAnnotations.Required]
		public string Escenario_cod { get; init; }
		[System.ComponentModel.DataAnnotations.Required]
		public string Tarea_cod { get; init; }
		/// <summary>
		/// Both codes may be null, and a null from the source is passed through unchanged.
		/// </summary>
		public string? Siguiente_cod { get; init; }
		public string? Previa_cod { get; init; }
		[System.ComponentModel.DataAnnotations.Required]
		public bool Subcontratada { get; init; }
		[System.ComponentModel.DataAnnotations.Required]
		public bool Bloqueada { get; init; }
		[System.ComponentModel.DataAnnotations.Required]
		public bool Avisos { get; init; }
		[System.ComponentModel.DataAnnotations.Required]
		public bool Avisos_ignorados { get; init; }
		/// <summary>
		/// The seven nullable dates are copied from the source as they are. This type checks no
		/// relation between the minimums, maximums, start and end.
		/// </summary>
		public System.DateTime? Plazo { get; init; }
		public System.DateTime? Inicio_min { get; init; }
		public System.DateTime? Inicio_max { get; init; }
		public System.DateTime? Fin_min { get; init; }
		public System.DateTime? Fin_max { get; init; }
		public System.DateTime? Inicio { get; init; }
		public System.DateTime? Fin { get; init; }
		/// <summary>
		/// Copied unchanged from the source. No range or rounding is applied here.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Required]
		public decimal Tiempo { get; init; }
		/// <summary>
		/// Null whenever the source task is null, because the task mapper returns null for a null
		/// input.
		/// </summary>
		public Dalrazo.Planner.Api.Controladores.Actividades.ActividadesModificaOkActividad.ActividadesModificaOkActividadTarea? Tarea { get; init; }
		/// <summary>
		/// Each collection property is null when the source collection is null. Otherwise it holds
		/// a new array of the same length and order, and an empty source gives an empty array, not
		/// null. The properties are init-only, but the arrays they hold can still be changed after
		/// construction.
		/// </summary>
		public Dalrazo.Planner.Api.Controladores.Actividades.ActividadesModificaOkActividad.ActividadesModificaOkActividadGrupo[]? Grupos_tareas { get; init; }
		public Dalrazo.Planner.Api.Controladores.Actividades.ActividadesModificaOkActividad.ActividadesModificaOkActividadGrupo[]? Grupos_recursos { get; init; }
		public Dalrazo.Planner.Api.Controladores.Actividades.ActividadesModificaOkActividad.ActividadesModificaOkActividadRecurso[]? Recursos { get; init; }
		public Dalrazo.Planner.Api.Controladores.Actividades.ActividadesModificaOkActividad.ActividadesModificaOkActividadDependencia[]? Dependencias { get; init; }
		public Dalrazo.Planner.Api.Controladores.Actividades.ActividadesModificaOkActividad.ActividadesModificaOkActividadDependiente[]? Dependientes { get; init; }
		public Dalrazo.Planner.Api.Controladores.Actividades.ActividadesModificaOkActividad.ActividadesModificaOkActividadSubtarea[]? Subtareas { get; init; }
		public Dalrazo.Planner.Api.Controladores.Actividades.ActividadesModificaOkActividad.ActividadesModificaOkActividadCarga[]? Cargas { get; init; }
		public Dalrazo.Planner.Api.Controladores.Actividades.ActividadesModificaOkActividad.ActividadesModificaOkActividadConsumo[]? Consumos { get; init; }
		public Dalrazo.Planner.Api.Controladores.Actividades.ActividadesModificaOkActividad.ActividadesModificaOkActividadProducto[]? Productos { get; init; }
		
		/// <summary>
		/// Needs a non-null p_valor: reading p_valor.Cod on null throws NullReferenceException
		/// before any mapping happens. The method reads every value into a local first and then
		/// builds the result with one constructor call.
		/// </summary>
		public static Dalrazo.Planner.Api.Controladores.Actividades.ActividadesModificaOkActividad AModeloDeRespuesta(Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades.IActividadesModifica.Actividad p_valor)
		{
			// Scalar values, including the nullable dates, are copied with no conversion.
			var p_cod = p_valor.Cod;
			var p_escenario_cod = p_valor.Escenario_cod;
			var p_tarea_cod = p_valor.Tarea_cod;
			var p_siguiente_cod = p_valor.Siguiente_cod;
			var p_previa_cod = p_valor.Previa_cod;
			var p_subcontratada = p_valor.Subcontratada;
			var p_bloqueada = p_valor.Bloqueada;
			var p_avisos = p_valor.Avisos;
			var p_avisos_ignorados = p_valor.Avisos_ignorados;
			var p_plazo = p_valor.Plazo;
			var p_inicio_min = p_valor.Inicio_min;
			var p_inicio_max = p_valor.Inicio_max;
			var p_fin_min = p_valor.Fin_min;
			var p_fin_max = p_valor.Fin_max;
			var p_inicio = p_valor.Inicio;
			var p_fin = p_valor.Fin;
			var p_tiempo = p_valor.Tiempo;
			// No ?. is used here, unlike the collections below, because the task mapper handles a
			// null argument itself.
			var p_tarea = Dalrazo.Planner.Api.Controladores.Actividades.ActividadesModificaOkActividad.ActividadesModificaOkActividadTarea.AModeloDeRespuesta(p_valor.Tarea);
			// The ?. stops at a null source, so the local becomes null and Select never runs. For
			// a source with two groups, the result is a two-element array in the same order.
			// Select is deferred, so ToArray forces the element mappers to run during this call,
			// and any exception they throw comes out here.
			var p_grupos_tareas = p_valor.Grupos_tareas?.Select(p_valor_Grupos_tareas_sub => Dalrazo.Planner.Api.Controladores.Actividades.ActividadesModificaOkActividad.ActividadesModificaOkActividadGrupo.AModeloDeRespuesta(p_valor_Grupos_tareas_sub)).ToArray();
			// Resource groups use the same nested Grupo type and mapper as task groups, so both
			// lists have one response shape.
			var p_grupos_recursos = p_valor.Grupos_recursos?.Select(p_valor_Grupos_recursos_sub => Dalrazo.Planner.Api.Controladores.Actividades.ActividadesModificaOkActividad.ActividadesModificaOkActividadGrupo.AModeloDeRespuesta(p_valor_Grupos_recursos_sub)).ToArray();
			// This element mapper and the ones below read their argument without a null check. A
			// null entry inside a non-null source array therefore throws NullReferenceException.
			var p_recursos = p_valor.Recursos?.Select(p_valor_Recursos_sub => Dalrazo.Planner.Api.Controladores.Actividades.ActividadesModificaOkActividad.ActividadesModificaOkActividadRecurso.AModeloDeRespuesta(p_valor_Recursos_sub)).ToArray();
			var p_dependencias = p_valor.Dependencias?.Select(p_valor_Dependencias_sub => Dalrazo.Planner.Api.Controladores.Actividades.ActividadesModificaOkActividad.ActividadesModificaOkActividadDependencia.AModeloDeRespuesta(p_valor_Dependencias_sub)).ToArray();
			var p_dependientes = p_valor.Dependientes?.Select(p_valor_Dependientes_sub => Dalrazo.Planner.Api.Controladores.Actividades.ActividadesModificaOkActividad.ActividadesModificaOkActividadDependiente.AModeloDeRespuesta(p_valor_Dependientes_sub)).ToArray();
			// The subtask mapper can throw ParametrosIncorrectosException for an unknown subtask
			// type, and that aborts the whole outer mapping.
			var p_subtareas = p_valor.Subtareas?.Select(p_valor_Subtareas_sub => Dalrazo.Planner.Api.Controladores.Actividades.ActividadesModificaOkActividad.ActividadesModificaOkActividadSubtarea.AModeloDeRespuesta(p_valor_Subtareas_sub)).ToArray();
			var p_cargas = p_valor.Cargas?.Select(p_valor_Cargas_sub => Dalrazo.Planner.Api.Controladores.Actividades.ActividadesModificaOkActividad.ActividadesModificaOkActividadCarga.AModeloDeRespuesta(p_valor_Cargas_sub)).ToArray();
			var p_consumos = p_valor.Consumos?.Select(p_valor_Consumos_sub => Dalrazo.Planner.Api.Controladores.Actividades.ActividadesModificaOkActividad.ActividadesModificaOkActividadConsumo.AModeloDeRespuesta(p_valor_Consumos_sub)).ToArray();
			var p_productos = p_valor.Productos?.Select(p_valor_Productos_sub => Dalrazo.Planner.Api.Controladores.Actividades.ActividadesModificaOkActividad.ActividadesModificaOkActividadProducto.AModeloDeRespuesta(p_valor_Productos_sub)).ToArray();
			
			// The target-typed new calls the constructor above with named arguments. The argument
			// names must match the p_ parameter names, so renaming a constructor parameter also
			// requires changing this call.
			return new
			(
				p_cod: p_cod,
				p_escenario_cod: p_escenario_cod,
				p_tarea_cod: p_tarea_cod,
				p_siguiente_cod: p_siguiente_cod,
				p_previa_cod: p_previa_cod,
				p_subcontratada: p_subcontratada,
				p_bloqueada: p_bloqueada,
				p_avisos: p_avisos,
				p_avisos_ignorados: p_avisos_ignorados,
				p_plazo: p_plazo,
				p_inicio_min: p_inicio_min,
				p_inicio_max: p_inicio_max,
				p_fin_min: p_fin_min,
				p_fin_max: p_fin_max,
				p_inicio: p_inicio,
				p_fin: p_fin,
				p_tiempo: p_tiempo,
				p_tarea: p_tarea,
				p_grupos_tareas: p_grupos_tareas,
				p_grupos_recursos: p_grupos_recursos,
				p_recursos: p_recursos,
				p_dependencias: p_dependencias,
				p_dependientes: p_dependientes,
				p_subtareas: p_subtareas,
				p_cargas: p_cargas,
				p_consumos: p_consumos,
				p_productos: p_productos
			);
		}

		/// <summary>
		/// Response copy of the activity's task. Dependencia and Dependiente have the same eleven
		/// fields but are separate types, each mapped from its own source type.
		/// </summary>
		[System.Runtime.Serialization.DataContract(Name = "ActividadesModificaOkActividadActividadesModificaOkActividadTarea")]
		public class ActividadesModificaOkActividadTarea
		{
			/// <summary>
			/// Assigns each argument to its property without validation, the same way as the outer
			/// constructor.
			/// </summary>
			public ActividadesModificaOkActividadTarea(
				string p_cod,
				string p_planificacion_cod,
				string p_nombre,
				string? p_descripcion,
				string? p_imagen,
				string p_categoria_cod,
				string p_categoria_nom,
				System.DateTime p_creacion,
				System.DateTime? p_plazo,
				bool p_subcontratada,
				System.Collections.Generic.Dictionary<string, string>? p_datos_extra
			)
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

			[System.ComponentModel.DataAnnotations.Required]
			public string Cod { get; init; }
			[System.ComponentModel.DataAnnotations.Required]
			public string Planificacion_cod { get; init; }
			/// <summary>
			/// Validation would reject a null, empty or whitespace name and any name longer than 40
			/// characters, for example one of 41. The constructor itself accepts any length.
			/// </summary>
			[System.ComponentModel.DataAnnotations.Required]
			[System.ComponentModel.DataAnnotations.MaxLength(40)]
			public string Nombre { get; init; }
			/// <summary>
			/// MaxLengthAttribute treats null as valid, so a missing description passes and only a
			/// text longer than 40 characters fails.
			/// </summary>
			[System.ComponentModel.DataAnnotations.MaxLength(40)]
			public string? Descripcion { get; init; }
			public string? Imagen { get; init; }
			[System.ComponentModel.DataAnnotations.Required]
			public string Categoria_cod { get; init; }
			[System.ComponentModel.DataAnnotations.Required]
			public string Categoria_nom { get; init; }
			/// <summary>
			/// Creacion is a non-nullable date and always holds a value, while Plazo below may be
			/// null.
			/// </summary>
			[System.ComponentModel.DataAnnotations.Required]
			public System.DateTime Creacion { get; init; }
			public System.DateTime? Plazo { get; init; }
			[System.ComponentModel.DataAnnotations.Required]
			public bool Subcontratada { get; init; }
			/// <summary>
			/// The mapper creates no new dictionary. It passes on whatever instance the source
			/// property returns, and null stays null.
			/// </summary>
			public System.Collections.Generic.Dictionary<string, string>? Datos_extra { get; init; }
			
			/// <summary>
			/// Returns null for a null source. Among the nested class mappers, this is the only one
			/// that checks for null.
			/// </summary>
			public static Dalrazo.Planner.Api.Controladores.Actividades.ActividadesModificaOkActividad.ActividadesModificaOkActividadTarea? AModeloDeRespuesta(Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades.IActividadesModifica.Actividad.ActividadTarea? p_valor)
			{
				// Returning early here lets the outer mapper handle an activity without a task,
				// with no guard at the call site.
				if(p_valor == null) { return null; }
				
				var p_cod = p_valor.Cod;
				var p_planificacion_cod = p_valor.Planificacion_cod;
				var p_nombre = p_valor.Nombre;
				var p_descripcion = p_valor.Descripcion;
				var p_imagen = p_valor.Imagen;
				var p_categoria_cod = p_valor.Categoria_cod;
				var p_categoria_nom = p_valor.Categoria_nom;
				var p_creacion = p_valor.Creacion;
				var p_plazo = p_valor.Plazo;
				var p_subcontratada = p_valor.Subcontratada;
				var p_datos_extra = p_valor.Datos_extra;
				
				// Builds the response task from the locals read above, matching the constructor
				// parameters by name.
				return new
				(
					p_cod: p_cod,
					p_planificacion_cod: p_planificacion_cod,
					p_nombre: p_nombre,
					p_descripcion: p_descripcion,
					p_imagen: p_imagen,
					p_categoria_cod: p_categoria_cod,
					p_categoria_nom: p_categoria_nom,
					p_creacion: p_creacion,
					p_plazo: p_plazo,
					p_subcontratada: p_subcontratada,
					p_datos_extra: p_datos_extra
				);
			}
		}

		/// <summary>
		/// Single response type used for both the task-group list and the resource-group list. It
		/// has the task's fields except the creation date, deadline and subcontracting flag.
		/// </summary>
		[System.Runtime.Serialization.DataContract(Name = "ActividadesModificaOkActividadActividadesModificaOkActividadGrupo")]
		public class ActividadesModificaOkActividadGrupo
		{
			/// <summary>
			/// Copies the eight arguments into their properties unchanged.
			/// </summary>
			public ActividadesModificaOkActividadGrupo(
				string p_cod,
				string p_planificacion_cod,
				string p_nombre,
				string? p_descripcion,
				string? p_imagen,
				string p_categoria_cod,
				string p_categoria_nom,
				System.Collections.Generic.Dictionary<string, string>? p_datos_extra
			)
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

			[System.ComponentModel.DataAnnotations.Required]
			public string Cod { get; init; }
			[System.ComponentModel.DataAnnotations.Required]
			public string Planificacion_cod { get; init; }
			[System.ComponentModel.DataAnnotations.Required]
			[System.ComponentModel.DataAnnotations.MaxLength(40)]
			public string Nombre { get; init; }
			[System.ComponentModel.DataAnnotations.MaxLength(40)]
			public string? Descripcion { get; init; }
			public string? Imagen { get; init; }
			[System.ComponentModel.DataAnnotations.Required]
			public string Categoria_cod { get; init; }
			[System.ComponentModel.DataAnnotations.Required]
			public string Categoria_nom { get; init; }
			public System.Collections.Generic.Dictionary<string, string>? Datos_extra { get; init; }
			
			/// <summary>
			/// Needs a non-null group; a null element throws NullReferenceException on the first
			/// property read.
			/// </summary>
			public static Dalrazo.Planner.Api.Controladores.Actividades.ActividadesModificaOkActividad.ActividadesModificaOkActividadGrupo AModeloDeRespuesta(Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades.IActividadesModifica.Actividad.ActividadGrupo p_valor)
			{
				var p_cod = p_valor.Cod;
				var p_planificacion_cod = p_valor.Planificacion_cod;
				var p_nombre = p_valor.Nombre;
				var p_descripcion = p_valor.Descripcion;
				var p_imagen = p_valor.Imagen;
				var p_categoria_cod = p_valor.Categoria_cod;
				var p_categoria_nom = p_valor.Categoria_nom;
				var p_datos_extra = p_valor.Datos_extra;
				
				return new
				(
					p_cod: p_cod,
					p_planificacion_cod: p_planificacion_cod,
					p_nombre: p_nombre,
					p_descripcion: p_descripcion,
					p_imagen: p_imagen,
					p_categoria_cod: p_categoria_cod,
					p_categoria_nom: p_categoria_nom,
					p_datos_extra: p_datos_extra
				);
			}
		}

		/// <summary>
		/// Response copy of one resource entry of the activity, mapped from ActividadRecurso.
		/// </summary>
		[System.Runtime.Serialization.DataContract(Name = "ActividadesModificaOkActividadActividadesModificaOkActividadRecurso")]
		public class ActividadesModificaOkActividadRecurso
		{
			/// <summary>
			/// Stores all eleven arguments with no checks or conversions.
			/// </summary>
			public ActividadesModificaOkActividadRecurso(
				string p_tarea_cod,
				int p_n_recurso,
				int p_n_opcion,
				string p_tipo,
				string p_recurso_cod,
				string p_recurso_nom,
				decimal p_recurso_por,
				string? p_recurso_des,
				string? p_recurso_ima,
				string p_categoria_cod,
				string p_categoria_nom
			)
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

			[System.ComponentModel.DataAnnotations.Required]
			public string Tarea_cod { get; init; }
			/// <summary>
			/// Both integers are copied unchanged, and no range is enforced in this type.
			/// </summary>
			[System.ComponentModel.DataAnnotations.Required]
			public int N_recurso { get; init; }
			[System.ComponentModel.DataAnnotations.Required]
			public int N_opcion { get; init; }
			[System.ComponentModel.DataAnnotations.Required]
			public string Tipo { get; init; }
			[System.ComponentModel.DataAnnotations.Required]
			public string Recurso_cod { get; init; }
			[System.ComponentModel.DataAnnotations.Required]
			public string Recurso_nom { get; init; }
			/// <summary>
			/// The decimal is copied exactly, with no scaling or rounding.
			/// </summary>
			[System.ComponentModel.DataAnnotations.Required]
			public decimal Recurso_por { get; init; }
			public string? Recurso_des { get; init; }
			public string? Recurso_ima { get; init; }
			[System.ComponentModel.DataAnnotations.Required]
			public string Categoria_cod { get; init; }
			[System.ComponentModel.DataAnnotations.Required]
			public string Categoria_nom { get; init; }
			
			/// <summary>
			/// Field-by-field copy with no null check on p_valor.
			/// </summary>
			public static Dalrazo.Planner.Api.Controladores.Actividades.ActividadesModificaOkActividad.ActividadesModificaOkActividadRecurso AModeloDeRespuesta(Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades.IActividadesModifica.Actividad.ActividadRecurso p_valor)
			{
				var p_tarea_cod = p_valor.Tarea_cod;
				var p_n_recurso = p_valor.N_recurso;
				var p_n_opcion = p_valor.N_opcion;
				var p_tipo = p_valor.Tipo;
				var p_recurso_cod = p_valor.Recurso_cod;
				var p_recurso_nom = p_valor.Recurso_nom;
				var p_recurso_por = p_valor.Recurso_por;
				var p_recurso_des = p_valor.Recurso_des;
				var p_recurso_ima = p_valor.Recurso_ima;
				var p_categoria_cod = p_valor.Categoria_cod;
				var p_categoria_nom = p_valor.Categoria_nom;
				
				return new
				(
					p_tarea_cod: p_tarea_cod,
					p_n_recurso: p_n_recurso,
					p_n_opcion: p_n_opcion,
					p_tipo: p_tipo,
					p_recurso_cod: p_recurso_cod,
					p_recurso_nom: p_recurso_nom,
					p_recurso_por: p_recurso_por,
					p_recurso_des: p_recurso_des,
					p_recurso_ima: p_recurso_ima,
					p_categoria_cod: p_categoria_cod,
					p_categoria_nom: p_categoria_nom
				);
			}
		}

		/// <summary>
		/// Same eleven fields and limits as the task type, but a separate class whose mapper reads
		/// ActividadDependencia.
		/// </summary>
		[System.Runtime.Serialization.DataContract(Name = "ActividadesModificaOkActividadActividadesModificaOkActividadDependencia")]
		public class ActividadesModificaOkActividadDependencia
		{
			/// <summary>
			/// Stores each argument in the property of the same name.
			/// </summary>
			public ActividadesModificaOkActividadDependencia(
				string p_cod,
				string p_planificacion_cod,
				string p_nombre,
				string? p_descripcion,
				string? p_imagen,
				string p_categoria_cod,
				string p_categoria_nom,
				System.DateTime p_creacion,
				System.DateTime? p_plazo,
				bool p_subcontratada,
				System.Collections.Generic.Dictionary<string, string>? p_datos_extra
			)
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

			[System.ComponentModel.DataAnnotations.Required]
			public string Cod { get; init; }
			[System.ComponentModel.DataAnnotations.Required]
			public string Planificacion_cod { get; init; }
			[System.ComponentModel.DataAnnotations.Required]
			[System.ComponentModel.DataAnnotations.MaxLength(40)]
			public string Nombre { get; init; }
			[System.ComponentModel.DataAnnotations.MaxLength(40)]
			public string? Descripcion { get; init; }
			public string? Imagen { get; init; }
			[System.ComponentModel.DataAnnotations.Required]
			public string Categoria_cod { get; init; }
			[System.ComponentModel.DataAnnotations.Required]
			public string Categoria_nom { get; init; }
			[System.ComponentModel.DataAnnotations.Required]
			public System.DateTime Creacion { get; init; }
			public System.DateTime? Plazo { get; init; }
			[System.ComponentModel.DataAnnotations.Required]
			public bool Subcontratada { get; init; }
			public System.Collections.Generic.Dictionary<string, string>? Datos_extra { get; init; }
			
			/// <summary>
			/// Copies every field as is and needs a non-null source element.
			/// </summary>
			public static Dalrazo.Planner.Api.Controladores.Actividades.ActividadesModificaOkActividad.ActividadesModificaOkActividadDependencia AModeloDeRespuesta(Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades.IActividadesModifica.Actividad.ActividadDependencia p_valor)
			{
				var p_cod = p_valor.Cod;
				var p_planificacion_cod = p_valor.Planificacion_cod;
				var p_nombre = p_valor.Nombre;
				var p_descripcion = p_valor.Descripcion;
				var p_imagen = p_valor.Imagen;
				var p_categoria_cod = p_valor.Categoria_cod;
				var p_categoria_nom = p_valor.Categoria_nom;
				var p_creacion = p_valor.Creacion;
				var p_plazo = p_valor.Plazo;
				var p_subcontratada = p_valor.Subcontratada;
				var p_datos_extra = p_valor.Datos_extra;
				
				return new
				(
					p_cod: p_cod,
					p_planificacion_cod: p_planificacion_cod,
					p_nombre: p_nombre,
					p_descripcion: p_descripcion,
					p_imagen: p_imagen,
					p_categoria_cod: p_categoria_cod,
					p_categoria_nom: p_categoria_nom,
					p_creacion: p_creacion,
					p_plazo: p_plazo,
					p_subcontratada: p_subcontratada,
					p_datos_extra: p_datos_extra
				);
			}
		}

		/// <summary>
		/// Same eleven fields and limits as the task type, kept as its own class and mapped from
		/// ActividadDependiente.
		/// </summary>
		[System.Runtime.Serialization.DataContract(Name = "ActividadesModificaOkActividadActividadesModificaOkActividadDependiente")]
		public class ActividadesModificaOkActividadDependiente
		{
			/// <summary>
			/// Stores each argument in the property of the same name.
			/// </summary>
			public ActividadesModificaOkActividadDependiente(
				string p_cod,
				string p_planificacion_cod,
				string p_nombre,
				string? p_descripcion,
				string? p_imagen,
				string p_categoria_cod,
				string p_categoria_nom,
				System.DateTime p_creacion,
				System.DateTime? p_plazo,
				bool p_subcontratada,
				System.Collections.Generic.Dictionary<string, string>? p_datos_extra
			)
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

			[System.ComponentModel.DataAnnotations.Required]
			public string Cod { get; init; }
			[System.ComponentModel.DataAnnotations.Required]
			public string Planificacion_cod { get; init; }
			[System.ComponentModel.DataAnnotations.Required]
			[System.ComponentModel.DataAnnotations.MaxLength(40)]
			public string Nombre { get; init; }
			[System.ComponentModel.DataAnnotations.MaxLength(40)]
			public string? Descripcion { get; init; }
			public string? Imagen { get; init; }
			[System.ComponentModel.DataAnnotations.Required]
			public string Categoria_cod { get; init; }
			[System.ComponentModel.DataAnnotations.Required]
			public string Categoria_nom { get; init; }
			[System.ComponentModel.DataAnnotations.Required]
			public System.DateTime Creacion { get; init; }
			public System.DateTime? Plazo { get; init; }
			[System.ComponentModel.DataAnnotations.Required]
			public bool Subcontratada { get; init; }
			public System.Collections.Generic.Dictionary<string, string>? Datos_extra { get; init; }
			
			/// <summary>
			/// Copies every field as is and needs a non-null source element.
			/// </summary>
			public static Dalrazo.Planner.Api.Controladores.Actividades.ActividadesModificaOkActividad.ActividadesModificaOkActividadDependiente AModeloDeRespuesta(Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades.IActividadesModifica.Actividad.ActividadDependiente p_valor)
			{
				var p_cod = p_valor.Cod;
				var p_planificacion_cod = p_valor.Planificacion_cod;
				var p_nombre = p_valor.Nombre;
				var p_descripcion = p_valor.Descripcion;
				var p_imagen = p_valor.Imagen;
				var p_categoria_cod = p_valor.Categoria_cod;
				var p_categoria_nom = p_valor.Categoria_nom;
				var p_creacion = p_valor.Creacion;
				var p_plazo = p_valor.Plazo;
				var p_subcontratada = p_valor.Subcontratada;
				var p_datos_extra = p_valor.Datos_extra;
				
				return new
				(
					p_cod: p_cod,
					p_planificacion_cod: p_planificacion_cod,
					p_nombre: p_nombre,
					p_descripcion: p_descripcion,
					p_imagen: p_imagen,
					p_categoria_cod: p_categoria_cod,
					p_categoria_nom: p_categoria_nom,
					p_creacion: p_creacion,
					p_plazo: p_plazo,
					p_subcontratada: p_subcontratada,
					p_datos_extra: p_datos_extra
				);
			}
		}

		/// <summary>
		/// Response copy of one subtask. Its type is translated by the nested enum mapper, not
		/// copied directly.
		/// </summary>
		[System.Runtime.Serialization.DataContract(Name = "ActividadesModificaOkActividadActividadesModificaOkActividadSubtarea")]
		public class ActividadesModificaOkActividadSubtarea
		{
			/// <summary>
			/// The EnumMember values and the converter named on the enum make the JSON text use the
			/// member names, for example Diaria is written as "Diaria" rather than 2. The numbers
			/// 0, 1 and 2 are set explicitly.
			/// </summary>
			[System.Runtime.Serialization.DataContract(Name = "ActividadesModificaOkActividad.ActividadesModificaOkActividadSubtareaActividadesModificaOkActividadSubtareaTipo")]
			[System.Text.Json.Serialization.JsonConverter(typeof(System.Text.Json.Serialization.JsonStringEnumMemberConverter))]
			public enum ActividadesModificaOkActividadSubtareaTipo
			{
				[System.Runtime.Serialization.EnumMember(Value = "Unica")]
				Unica = 0,
				[System.Runtime.Serialization.EnumMember(Value = "Inicial")]
				Inicial = 1,
				[System.Runtime.Serialization.EnumMember(Value = "Diaria")]
				Diaria = 2
			}
			
			/// <summary>
			/// Holds two overloads of the type mapper: one for a non-nullable source type and one
			/// for a nullable source type.
			/// </summary>
			public static class ActividadesModificaOkActividadSubtareaTipoExtensiones {
				/// <summary>
				/// Maps by member name, not by numeric value, so the result stays correct even if
				/// the source enum's numbers differ from 0, 1 and 2.
				/// </summary>
				public static Dalrazo.Planner.Api.Controladores.Actividades.ActividadesModificaOkActividad.ActividadesModificaOkActividadSubtarea.ActividadesModificaOkActividadSubtareaTipo AModeloDeRespuesta(Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades.IActividadesModifica.Actividad.ActividadSubtarea.ActividadSubtareaTipo p_valor) {
					// Any value outside the three named members, such as an integer 7 cast to the
					// source enum, falls to the discard arm and throws
					// ParametrosIncorrectosException.
					return p_valor switch {
						Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades.IActividadesModifica.Actividad.ActividadSubtarea.ActividadSubtareaTipo.Unica => Dalrazo.Planner.Api.Controladores.Actividades.ActividadesModificaOkActividad.ActividadesModificaOkActividadSubtarea.ActividadesModificaOkActividadSubtareaTipo.Unica,
						Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades.IActividadesModifica.Actividad.ActividadSubtarea.ActividadSubtareaTipo.Inicial => Dalrazo.Planner.Api.Controladores.Actividades.ActividadesModificaOkActividad.ActividadesModificaOkActividadSubtarea.ActividadesModificaOkActividadSubtareaTipo.Inicial,
						Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades.IActividadesModifica.Actividad.ActividadSubtarea.ActividadSubtareaTipo.Diaria => Dalrazo.Planner.Api.Controladores.Actividades.ActividadesModificaOkActividad.ActividadesModificaOkActividadSubtarea.ActividadesModificaOkActividadSubtareaTipo.Diaria,
						_ => throw new Dalrazo.CasosDeUso.Excepciones.ParametrosIncorrectosException()
					};
				}
				
				/// <summary>
				/// Returns null for null input. Otherwise it applies the same name-by-name mapping
				/// and throws the same exception for unknown values.
				/// </summary>
				public static Dalrazo.Planner.Api.Controladores.Actividades.ActividadesModificaOkActividad.ActividadesModificaOkActividadSubtarea.ActividadesModificaOkActividadSubtareaTipo? AModeloDeRespuesta(Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades.IActividadesModifica.Actividad.ActividadSubtarea.ActividadSubtareaTipo? p_valor) {
					if(p_valor == null) { return null; }
					
					// Reading .Value is only safe because the null case has already returned.
					return p_valor.Value switch {
						Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades.IActividadesModifica.Actividad.ActividadSubtarea.ActividadSubtareaTipo.Unica => Dalrazo.Planner.Api.Controladores.Actividades.ActividadesModificaOkActividad.ActividadesModificaOkActividadSubtarea.ActividadesModificaOkActividadSubtareaTipo.Unica,
						Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades.IActividadesModifica.Actividad.ActividadSubtarea.ActividadSubtareaTipo.Inicial => Dalrazo.Planner.Api.Controladores.Actividades.ActividadesModificaOkActividad.ActividadesModificaOkActividadSubtarea.ActividadesModificaOkActividadSubtareaTipo.Inicial,
						Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades.IActividadesModifica.Actividad.ActividadSubtarea.ActividadSubtareaTipo.Diaria => Dalrazo.Planner.Api.Controladores.Actividades.ActividadesModificaOkActividad.ActividadesModificaOkActividadSubtarea.ActividadesModificaOkActividadSubtareaTipo.Diaria,
						_ => throw new Dalrazo.CasosDeUso.Excepciones.ParametrosIncorrectosException()
					};
				}
			}

			/// <summary>
			/// Stores the arguments unchanged. The type argument must already be the response enum,
			/// not the source enum.
			/// </summary>
			public ActividadesModificaOkActividadSubtarea(
				string p_tarea_cod,
				string p_subtarea_cod,
				string p_subtarea_nom,
				decimal p_tiempo,
				bool p_ajustable,
				Dalrazo.Planner.Api.Controladores.Actividades.ActividadesModificaOkActividad.ActividadesModificaOkActividadSubtarea.ActividadesModificaOkActividadSubtareaTipo p_tipo
			)
			{
				Tarea_cod = p_tarea_cod;
				Subtarea_cod = p_subtarea_cod;
				Subtarea_nom = p_subtarea_nom;
				Tiempo = p_tiempo;
				Ajustable = p_ajustable;
				Tipo = p_tipo;
			}

			[System.ComponentModel.DataAnnotations.Required]
			public string Tarea_cod { get; init; }
			[System.ComponentModel.DataAnnotations.Required]
			public string Subtarea_cod { get; init; }
			[System.ComponentModel.DataAnnotations.Required]
			public string Subtarea_nom { get; init; }
			/// <summary>
			/// Copied exactly from the source. Ajustable below is copied the same way, and neither
			/// changes the time here.
			/// </summary>
			[System.ComponentModel.DataAnnotations.Required]
			public decimal Tiempo { get; init; }
			[System.ComponentModel.DataAnnotations.Required]
			public bool Ajustable { get; init; }
			/// <summary>
			/// When built through AModeloDeRespuesta, this holds one of the three named members,
			/// because the mapper throws for anything else.
			/// </summary>
			[System.ComponentModel.DataAnnotations.Required]
			public Dalrazo.Planner.Api.Controladores.Actividades.ActividadesModificaOkActividad.ActividadesModificaOkActividadSubtarea.ActividadesModificaOkActividadSubtareaTipo Tipo { get; init; }
			
			/// <summary>
			/// Copies the text, time and flag fields, then converts the type through the enum
			/// mapper. It needs a non-null source element.
			/// </summary>
			public static Dalrazo.Planner.Api.Controladores.Actividades.ActividadesModificaOkActividad.ActividadesModificaOkActividadSubtarea AModeloDeRespuesta(Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades.IActividadesModifica.Actividad.ActividadSubtarea p_valor)
			{
				var p_tarea_cod = p_valor.Tarea_cod;
				var p_subtarea_cod = p_valor.Subtarea_cod;
				var p_subtarea_nom = p_valor.Subtarea_nom;
				var p_tiempo = p_valor.Tiempo;
				var p_ajustable = p_valor.Ajustable;
				// Can throw ParametrosIncorrectosException, which also ends the outer activity
				// mapping.
				var p_tipo = Dalrazo.Planner.Api.Controladores.Actividades.ActividadesModificaOkActividad.ActividadesModificaOkActividadSubtarea.ActividadesModificaOkActividadSubtareaTipoExtensiones.AModeloDeRespuesta(p_valor.Tipo);
				
				return new
				(
					p_tarea_cod: p_tarea_cod,
					p_subtarea_cod: p_subtarea_cod,
					p_subtarea_nom: p_subtarea_nom,
					p_tiempo: p_tiempo,
					p_ajustable: p_ajustable,
					p_tipo: p_tipo
				);
			}
		}

		/// <summary>
		/// Response copy of one load period, mapped from ActividadCarga.
		/// </summary>
		[System.Runtime.Serialization.DataContract(Name = "ActividadesModificaOkActividadActividadesModificaOkActividadCarga")]
		public class ActividadesModificaOkActividadCarga
		{
			/// <summary>
			/// Copies the two dates and the time as given. No order between Inicio and Fin and no
			/// link between Tiempo and their span is checked or computed here.
			/// </summary>
			public ActividadesModificaOkActividadCarga(
				System.DateTime p_inicio,
				System.DateTime p_fin,
				decimal p_tiempo
			)
			{
				Inicio = p_inicio;
				Fin = p_fin;
				Tiempo = p_tiempo;
			}

			[System.ComponentModel.DataAnnotations.Required]
			public System.DateTime Inicio { get; init; }
			[System.ComponentModel.DataAnnotations.Required]
			public System.DateTime Fin { get; init; }
			[System.ComponentModel.DataAnnotations.Required]
			public decimal Tiempo { get; init; }
			
			/// <summary>
			/// Three-field copy with no null check on the source element.
			/// </summary>
			public static Dalrazo.Planner.Api.Controladores.Actividades.ActividadesModificaOkActividad.ActividadesModificaOkActividadCarga AModeloDeRespuesta(Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades.IActividadesModifica.Actividad.ActividadCarga p_valor)
			{
				var p_inicio = p_valor.Inicio;
				var p_fin = p_valor.Fin;
				var p_tiempo = p_valor.Tiempo;
				
				return new
				(
					p_inicio: p_inicio,
					p_fin: p_fin,
					p_tiempo: p_tiempo
				);
			}
		}

		/// <summary>
		/// Response copy of one consumed article, mapped from ActividadConsumo.
		/// </summary>
		[System.Runtime.Serialization.DataContract(Name = "ActividadesModificaOkActividadActividadesModificaOkActividadConsumo")]
		public class ActividadesModificaOkActividadConsumo
		{
			/// <summary>
			/// Stores the six arguments unchanged.
			/// </summary>
			public ActividadesModificaOkActividadConsumo(
				string p_articulo_cod,
				string p_articulo_nom,
				string? p_articulo_des,
				string? p_articulo_ima,
				string p_articulo_uni,
				decimal p_cantidad
			)
			{
				Articulo_cod = p_articulo_cod;
				Articulo_nom = p_articulo_nom;
				Articulo_des = p_articulo_des;
				Articulo_ima = p_articulo_ima;
				Articulo_uni = p_articulo_uni;
				Cantidad = p_cantidad;
			}

			[System.ComponentModel.DataAnnotations.Required]
			public string Articulo_cod { get; init; }
			[System.ComponentModel.DataAnnotations.Required]
			public string Articulo_nom { get; init; }
			/// <summary>
			/// Both optional texts may be null, since MaxLength accepts null. A value longer than
			/// 40 characters fails validation.
			/// </summary>
			[System.ComponentModel.DataAnnotations.MaxLength(40)]
			public string? Articulo_des { get; init; }
			[System.ComponentModel.DataAnnotations.MaxLength(40)]
			public string? Articulo_ima { get; init; }
			/// <summary>
			/// The unit text is required and limited to 10 characters, so an 11-character unit
			/// fails validation. The constructor does not check this.
			/// </summary>
			[System.ComponentModel.DataAnnotations.Required]
			[System.ComponentModel.DataAnnotations.MaxLength(10)]
			public string Articulo_uni { get; init; }
			[System.ComponentModel.DataAnnotations.Required]
			public decimal Cantidad { get; init; }
			
			/// <summary>
			/// Field-by-field copy that needs a non-null source element.
			/// </summary>
			public static Dalrazo.Planner.Api.Controladores.Actividades.ActividadesModificaOkActividad.ActividadesModificaOkActividadConsumo AModeloDeRespuesta(Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades.IActividadesModifica.Actividad.ActividadConsumo p_valor)
			{
				var p_articulo_cod = p_valor.Articulo_cod;
				var p_articulo_nom = p_valor.Articulo_nom;
				var p_articulo_des = p_valor.Articulo_des;
				var p_articulo_ima = p_valor.Articulo_ima;
				var p_articulo_uni = p_valor.Articulo_uni;
				var p_cantidad = p_valor.Cantidad;
				
				return new
				(
					p_articulo_cod: p_articulo_cod,
					p_articulo_nom: p_articulo_nom,
					p_articulo_des: p_articulo_des,
					p_articulo_ima: p_articulo_ima,
					p_articulo_uni: p_articulo_uni,
					p_cantidad: p_cantidad
				);
			}
		}

		/// <summary>
		/// Same fields and length limits as the consumption type, kept separate and mapped from
		/// ActividadProducto.
		/// </summary>
		[System.Runtime.Serialization.DataContract(Name = "ActividadesModificaOkActividadActividadesModificaOkActividadProducto")]
		public class ActividadesModificaOkActividadProducto
		{
			/// <summary>
			/// Stores the six arguments unchanged.
			/// </summary>
			public ActividadesModificaOkActividadProducto(
				string p_articulo_cod,
				string p_articulo_nom,
				string? p_articulo_des,
				string? p_articulo_ima,
				string p_articulo_uni,
				decimal p_cantidad
			)
			{
				Articulo_cod = p_articulo_cod;
				Articulo_nom = p_articulo_nom;
				Articulo_des = p_articulo_des;
				Articulo_ima = p_articulo_ima;
				Articulo_uni = p_articulo_uni;
				Cantidad = p_cantidad;
			}

			[System.ComponentModel.DataAnnotations.Required]
			public string Articulo_cod { get; init; }
			[System.ComponentModel.DataAnnotations.Required]
			public string Articulo_nom { get; init; }
			[System.ComponentModel.DataAnnotations.MaxLength(40)]
			public string? Articulo_des { get; init; }
			[System.ComponentModel.DataAnnotations.MaxLength(40)]
			public string? Articulo_ima { get; init; }
			/// <summary>
			/// The same required 10-character limit as the consumption unit applies here.
			/// </summary>
			[System.ComponentModel.DataAnnotations.Required]
			[System.ComponentModel.DataAnnotations.MaxLength(10)]
			public string Articulo_uni { get; init; }
			[System.ComponentModel.DataAnnotations.Required]
			public decimal Cantidad { get; init; }
			
			/// <summary>
			/// Field-by-field copy that needs a non-null source element. Cantidad is passed through
			/// without conversion.
			/// </summary>
			public static Dalrazo.Planner.Api.Controladores.Actividades.ActividadesModificaOkActividad.ActividadesModificaOkActividadProducto AModeloDeRespuesta(Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades.IActividadesModifica.Actividad.ActividadProducto p_valor)
			{
				var p_articulo_cod = p_valor.Articulo_cod;
				var p_articulo_nom = p_valor.Articulo_nom;
				var p_articulo_des = p_valor.Articulo_des;
				var p_articulo_ima = p_valor.Articulo_ima;
				var p_articulo_uni = p_valor.Articulo_uni;
				var p_cantidad = p_valor.Cantidad;
				
				return new
				(
					p_articulo_cod: p_articulo_cod,
					p_articulo_nom: p_articulo_nom,
					p_articulo_des: p_articulo_des,
					p_articulo_ima: p_articulo_ima,
					p_articulo_uni: p_articulo_uni,
					p_cantidad: p_cantidad
				);
			}
		}
	}
}
