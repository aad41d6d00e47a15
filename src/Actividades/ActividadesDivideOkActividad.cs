/*
 * Converts the IActividadesDivide.Actividad value into a response object built from init-only
 * properties that carry DataContract names and DataAnnotations attributes. The outer
 * AModeloDeRespuesta reads every scalar field, passes the single Tarea through its own mapper, and
 * maps each collection one element at a time through the AModeloDeRespuesta of the matching nested
 * class. A null collection stays null. The mappers share no state and need no call order. The
 * subtask Tipo enum is translated case by case, and an unlisted value throws
 * ParametrosIncorrectosException, which aborts the whole outer mapping.
 */
using System.Linq;
using Dalrazo.CasosDeUso.Excepciones;

namespace Dalrazo.Planner.Api.Controladores.Actividades;

/// <summary>
/// Actividad
/// </summary>
[System.Runtime.Serialization.DataContract(Name = "ActividadesDivideOkActividad")]
public class ActividadesDivideOkActividad
{
    /// <summary>
    /// Cod
    /// </summary>
    [System.ComponentModel.DataAnnotations.Required]
    public string Cod { get; init; }

    /// <summary>
    /// Escenario_cod
    /// </summary>
    [System.ComponentModel.DataAnnotations.Required]
    public string Escenario_cod { get; init; }

    /// <summary>
    /// Tarea_cod
    /// </summary>
    [System.ComponentModel.DataAnnotations.Required]
    public string Tarea_cod { get; init; }

    /// <summary>
    /// Siguiente_cod
    /// </summary>
    public string Siguiente_cod { get; init; }

    /// <summary>
    /// Previa_cod
    /// </summary>
    public string Previa_cod { get; init; }

    /// <summary>
    /// Subcontratada
    /// </summary>
    [System.ComponentModel.DataAnnotations.Required]
    public bool Subcontratada { get; init; }

    /// <summary>
    /// Bloqueada
    /// </summary>
    [System.ComponentModel.DataAnnotations.Required]
    public bool Bloqueada { get; init; }

    /// <summary>
    /// Avisos
    /// </summary>
    [System.ComponentModel.DataAnnotations.Required]
    public bool Avisos { get; init; }

    /// <summary>
    /// Avisos_ignorados
    /// </summary>
    [System.ComponentModel.DataAnnotations.Required]
    public bool Avisos_ignorados { get; init; }

    /// <summary>
    /// Plazo
    /// </summary>
    public System.DateTime? Plazo { get; init; }

    /// <summary>
    /// Inicio_min
    /// </summary>
    public System.DateTime? Inicio_min { get; init; }

    /// <summary>
    /// Inicio_max
    /// </summary>
    public System.DateTime? Inicio_max { get; init; }

    /// <summary>
    /// Fin_min
    /// </summary>
    public System.DateTime? Fin_min { get; init; }

    /// <summary>
    /// Fin_max
    /// </summary>
    public System.DateTime? Fin_max { get; init; }

    /// <summary>
    /// Inicio
    /// </summary>
    public System.DateTime? Inicio { get; init; }

    /// <summary>
    /// Fin
    /// </summary>
    public System.DateTime? Fin { get; init; }

    /// <summary>
    /// Tiempo (h.)
    /// </summary>
    [System.ComponentModel.DataAnnotations.Required]
    public decimal Tiempo { get; init; }

    /// <summary>
    /// Tarea
    /// </summary>
    public ActividadesDivideOkActividadTarea Tarea { get; init; }

    /// <summary>
    /// Grupos_tareas
    /// </summary>
    public ActividadesDivideOkActividadGrupo[] Grupos_tareas { get; init; }

    /// <summary>
    /// Grupos_recursos
    /// </summary>
    public ActividadesDivideOkActividadGrupo[] Grupos_recursos { get; init; }

    /// <summary>
    /// Recursos
    /// </summary>
    public ActividadesDivideOkActividadRecurso[] Recursos { get; init; }

    /// <summary>
    /// Dependencias
    /// </summary>
    public ActividadesDivideOkActividadDependencia[] Dependencias { get; init; }

    /// <summary>
    /// Dependientes
    /// </summary>
    public ActividadesDivideOkActividadDependiente[] Dependientes { get; init; }

    /// <summary>
    /// Subtareas
    /// </summary>
    public ActividadesDivideOkActividadSubtarea[] Subtareas { get; init; }

    /// <summary>
    /// Cargas
    /// </summary>
    public ActividadesDivideOkActividadCarga[] Cargas { get; init; }

    /// <summary>
    /// Consumos
    /// </summary>
    public ActividadesDivideOkActividadConsumo[] Consumos { get; init; }

    /// <summary>
    /// Productos
    /// </summary>
    public ActividadesDivideOkActividadProducto[] Productos { get; init; }

    /// <summary>
    /// Constructor de la clase <c>ActividadesDivideOkActividad</c>.
    /// </summary>
    /// <param name="p_cod">Cod</param>
    /// <param name="p_escenario_cod">Escenario_cod</param>
    /// <param name="p_tarea_cod">Tarea_cod</param>
    /// <param name="p_siguiente_cod">Siguiente_cod</param>
    /// <param name="p_previa_cod">Previa_cod</param>
    /// <param name="p_subcontratada">Subcontratada</param>
    /// <param name="p_bloqueada">Bloqueada</param>
    /// <param name="p_avisos">Avisos</param>
    /// <param name="p_avisos_ignorados">Avisos_ignorados</param>
    /// <param name="p_plazo">Plazo</param>
    /// <param name="p_inicio_min">Inicio_min</param>
    /// <param name="p_inicio_max">Inicio_max</param>
    /// <param name="p_fin_min">Fin_min</param>
    /// <param name="p_fin_max">Fin_max</param>
    /// <param name="p_inicio">Inicio</param>
    /// <param name="p_fin">Fin</param>
    /// <param name="p_tiempo">Tiempo (h.)</param>
    /// <param name="p_tarea">Tarea</param>
    /// <param name="p_grupos_tareas">Grupos_tareas</param>
    /// <param name="p_grupos_recursos">Grupos_recursos</param>
    /// <param name="p_recursos">Recursos</param>
    /// <param name="p_dependencias">Dependencias</param>
    /// <param name="p_dependientes">Dependientes</param>
    /// <param name="p_subtareas">Subtareas</param>
    /// <param name="p_cargas">Cargas</param>
    /// <param name="p_consumos">Consumos</param>
    /// <param name="p_productos">Productos</param>
    public ActividadesDivideOkActividad(string p_cod, string p_escenario_cod, string p_tarea_cod, string p_siguiente_cod, string p_previa_cod, bool p_subcontratada, bool p_bloqueada, bool p_avisos, bool p_avisos_ignorados, System.DateTime? p_plazo, System.DateTime? p_inicio_min, System.DateTime? p_inicio_max, System.DateTime? p_fin_min, System.DateTime? p_fin_max, System.DateTime? p_inicio, System.DateTime? p_fin, decimal p_tiempo, ActividadesDivideOkActividadTarea p_tarea, ActividadesDivideOkActividadGrupo[] p_grupos_tareas, ActividadesDivideOkActividadGrupo[] p_grupos_recursos, ActividadesDivideOkActividadRecurso[] p_recursos, ActividadesDivideOkActividadDependencia[] p_dependencias, ActividadesDivideOkActividadDependiente[] p_dependientes, ActividadesDivideOkActividadSubtarea[] p_subtareas, ActividadesDivideOkActividadCarga[] p_cargas, ActividadesDivideOkActividadConsumo[] p_consumos, ActividadesDivideOkActividadProducto[] p_productos)
    {
        // Every argument is stored exactly as given, with no null or range checks. The Required
        // and MaxLength attributes on the properties are only metadata at this point, so a null
        // p_cod ends up as a null Cod.
        Cod = p_cod;
        Escenario_cod = p_escenario_cod;
        Tarea_cod = p_tarea_cod;
        // Siguiente_cod and Previa_cod are adjacent string parameters. Swapping them at a call
        // site still compiles but silently reverses the link, so callers must keep the declared
        // order.
        Siguiente_cod = p_siguiente_cod;
        Previa_cod = p_previa_cod;
        // The four flags are non-nullable bools. A caller that has no value for one of them must
        // still pass true or false, so an absent source value cannot be told apart from false.
        Subcontratada = p_subcontratada;
        Bloqueada = p_bloqueada;
        // The `this.` prefix here and on Recursos and Subtareas changes nothing, because no
        // parameter shares a property's name. Those assignments behave the same as the bare ones
        // around them.
        this.Avisos = p_avisos;
        Avisos_ignorados = p_avisos_ignorados;
        // Plazo and the six date bounds below are nullable, and a null argument is kept as null
        // rather than replaced by a default date.
        Plazo = p_plazo;
        // The four bounds are stored independently and never compared. An Inicio_min later than
        // Inicio_max, or a Fin_max earlier than Inicio, is kept as given.
        Inicio_min = p_inicio_min;
        Inicio_max = p_inicio_max;
        Fin_min = p_fin_min;
        Fin_max = p_fin_max;
        // Inicio and Fin are not checked against the min/max bounds above, nor derived from them
        // or from Tiempo.
        Inicio = p_inicio;
        Fin = p_fin;
        // Tiempo is kept as the exact decimal passed in, so 2.75 stays 2.75 with no rounding to
        // whole hours. It is not recomputed from Inicio and Fin.
        Tiempo = p_tiempo;
        // Tarea can be null. ActividadesDivideOkActividadTarea.AModeloDeRespuesta returns null for
        // a null source, and this constructor accepts it unchanged.
        Tarea = p_tarea;
        // Each array is stored by reference, so the property and the argument are the same array
        // object. When called from AModeloDeRespuesta the arrays come fresh from ToArray, so
        // nothing else holds them.
        Grupos_tareas = p_grupos_tareas;
        // Grupos_tareas and Grupos_recursos share the element type
        // ActividadesDivideOkActividadGrupo, so swapping these two arguments compiles without
        // complaint.
        Grupos_recursos = p_grupos_recursos;
        this.Recursos = p_recursos;
        Dependencias = p_dependencias;
        // Dependencias and Dependientes have separate element types with identical fields. They
        // are filled from the source collections of the same names and never merged.
        Dependientes = p_dependientes;
        this.Subtareas = p_subtareas;
        Cargas = p_cargas;
        Consumos = p_consumos;
        // Productos is the last of the nine collection properties. Any of them may be null, and a
        // null is stored as null, not as an empty array.
        Productos = p_productos;
    }

    /// <summary>
    /// Builds the response in two phases. First every field is read or converted into a local, then
    /// all 27 locals go to the constructor in one call. p_valor must not be null: the first read,
    /// p_valor.Cod, would throw NullReferenceException. Any exception from a nested mapper, such as
    /// an unknown subtask type, ends the method before an object is built.
    /// </summary>
    public static ActividadesDivideOkActividad AModeloDeRespuesta(Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades.IActividadesDivide.Actividad p_valor)
    {
        // The five codes are plain string copies. The same string instances end up in the
        // response, and null values stay null.
        var v_cod = p_valor.Cod;
        var v_escenario_cod = p_valor.Escenario_cod;
        var v_tarea_cod = p_valor.Tarea_cod;
        var v_siguiente_cod = p_valor.Siguiente_cod;
        var v_previa_cod = p_valor.Previa_cod;
        // The flags are copied as they are, and none of them affects how the collections below are
        // mapped.
        var v_subcontratada = p_valor.Subcontratada;
        var v_bloqueada = p_valor.Bloqueada;
        var v_avisos = p_valor.Avisos;
        var v_avisos_ignorados = p_valor.Avisos_ignorados;
        // The seven nullable dates are copied unchanged, including their DateTime.Kind. No
        // time-zone conversion happens here.
        var v_plazo = p_valor.Plazo;
        var v_inicio_min = p_valor.Inicio_min;
        var v_inicio_max = p_valor.Inicio_max;
        var v_fin_min = p_valor.Fin_min;
        var v_fin_max = p_valor.Fin_max;
        var v_inicio = p_valor.Inicio;
        var v_fin = p_valor.Fin;
        // Tiempo passes through as the same decimal value, for example 4.5 hours stays 4.5.
        var v_tiempo = p_valor.Tiempo;
        // Tarea is mapped without `?.` because its mapper handles null itself. A source with no
        // Tarea therefore yields a null Tarea instead of an exception.
        var v_tarea = ActividadesDivideOkActividadTarea.AModeloDeRespuesta(p_valor.Tarea);
        // The `?.` keeps a null source collection null in the response, while an empty array maps
        // to an empty array. For example, three source groups become three response groups in the
        // same order. ToArray runs the projection immediately, so a failing element throws here
        // and not later during serialization.
        var v_grupos_tareas = p_valor.Grupos_tareas?.Select((Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades.IActividadesDivide.Actividad.ActividadGrupo p_valor_Grupos_tareas_sub) => ActividadesDivideOkActividadGrupo.AModeloDeRespuesta(p_valor_Grupos_tareas_sub)).ToArray();
        // Resource groups use the same ActividadGrupo source type and the same mapper as task
        // groups. Only the source property and the target slot differ.
        var v_grupos_recursos = p_valor.Grupos_recursos?.Select((Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades.IActividadesDivide.Actividad.ActividadGrupo p_valor_Grupos_recursos_sub) => ActividadesDivideOkActividadGrupo.AModeloDeRespuesta(p_valor_Grupos_recursos_sub)).ToArray();
        // The Recurso mapper has no null check, so a null element inside a non-null Recursos array
        // throws NullReferenceException here. Only the array itself may be null.
        var v_recursos = p_valor.Recursos?.Select((Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades.IActividadesDivide.Actividad.ActividadRecurso p_valor_Recursos_sub) => ActividadesDivideOkActividadRecurso.AModeloDeRespuesta(p_valor_Recursos_sub)).ToArray();
        // The same rule applies: a null Dependencias array gives null, and a null element inside
        // it throws when its Cod is read.
        var v_dependencias = p_valor.Dependencias?.Select((Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades.IActividadesDivide.Actividad.ActividadDependencia p_valor_Dependencias_sub) => ActividadesDivideOkActividadDependencia.AModeloDeRespuesta(p_valor_Dependencias_sub)).ToArray();
        // Dependientes are mapped with their own mapper, even though its fields match those of
        // Dependencia one for one.
        var v_dependientes = p_valor.Dependientes?.Select((Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades.IActividadesDivide.Actividad.ActividadDependiente p_valor_Dependientes_sub) => ActividadesDivideOkActividadDependiente.AModeloDeRespuesta(p_valor_Dependientes_sub)).ToArray();
        // Each subtask's Tipo goes through the enum translator. A source Tipo outside Unica,
        // Inicial and Diaria throws ParametrosIncorrectosException while this array is built.
        var v_subtareas = p_valor.Subtareas?.Select((Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades.IActividadesDivide.Actividad.ActividadSubtarea p_valor_Subtareas_sub) => ActividadesDivideOkActividadSubtarea.AModeloDeRespuesta(p_valor_Subtareas_sub)).ToArray();
        // Each Carga copies Inicio, Fin and Tiempo. An array of two loads becomes two response
        // loads in the same order.
        var v_cargas = p_valor.Cargas?.Select((Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades.IActividadesDivide.Actividad.ActividadCarga p_valor_Cargas_sub) => ActividadesDivideOkActividadCarga.AModeloDeRespuesta(p_valor_Cargas_sub)).ToArray();
        // Consumos and Productos use separate mappers over identical field sets. Their source
        // collections are read independently.
        var v_consumos = p_valor.Consumos?.Select((Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades.IActividadesDivide.Actividad.ActividadConsumo p_valor_Consumos_sub) => ActividadesDivideOkActividadConsumo.AModeloDeRespuesta(p_valor_Consumos_sub)).ToArray();
        var v_productos = p_valor.Productos?.Select((Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades.IActividadesDivide.Actividad.ActividadProducto p_valor_Productos_sub) => ActividadesDivideOkActividadProducto.AModeloDeRespuesta(p_valor_Productos_sub)).ToArray();
        // The arguments are positional and must follow the constructor's order exactly. Several
        // neighbours share a type (codes, flags, date bounds, the two group arrays), so a
        // misordering compiles and silently mislabels data.
        return new ActividadesDivideOkActividad(v_cod, v_escenario_cod, v_tarea_cod, v_siguiente_cod, v_previa_cod, v_subcontratada, v_bloqueada, v_avisos, v_avisos_ignorados, v_plazo, v_inicio_min, v_inicio_max, v_fin_min, v_fin_max, v_inicio, v_fin, v_tiempo, v_tarea, v_grupos_tareas, v_grupos_recursos, v_recursos, v_dependencias, v_dependientes, v_subtareas, v_cargas, v_consumos, v_productos);
    }

    /// <summary>
    /// Tarea
    /// </summary>
    [System.Runtime.Serialization.DataContract(Name = "ActividadesDivideOkActividadActividadesDivideOkActividadTarea")]
    public class ActividadesDivideOkActividadTarea
    {
        /// <summary>
        /// Cod
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required]
        public string Cod { get; init; }

        /// <summary>
        /// Planificacion_cod
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required]
        public string Planificacion_cod { get; init; }

        /// <summary>
        /// Nombre
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.MaxLength(40)]
        public string Nombre { get; init; }

        /// <summary>
        /// Descripcion
        /// </summary>
        [System.ComponentModel.DataAnnotations.MaxLength(40)]
        public string Descripcion { get; init; }

        /// <summary>
        /// Imagen
        /// </summary>
        public string Imagen { get; init; }

        /// <summary>
        /// Categoria_cod
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required]
        public string Categoria_cod { get; init; }

        /// <summary>
        /// Categoria_nom
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required]
        public string Categoria_nom { get; init; }

        /// <summary>
        /// Creacion
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required]
        public System.DateTime Creacion { get; init; }

        /// <summary>
        /// Plazo
        /// </summary>
        public System.DateTime? Plazo { get; init; }

        /// <summary>
        /// Subcontratada
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required]
        public bool Subcontratada { get; init; }

        /// <summary>
        /// Datos_extra
        /// </summary>
        public System.Collections.Generic.Dictionary<string, string> Datos_extra { get; init; }

        /// <summary>
        /// Constructor de la clase <c>ActividadesDivideOkActividadTarea</c>.
        /// </summary>
        /// <param name="p_cod">Cod</param>
        /// <param name="p_planificacion_cod">Planificacion_cod</param>
        /// <param name="p_nombre">Nombre</param>
        /// <param name="p_descripcion">Descripcion</param>
        /// <param name="p_imagen">Imagen</param>
        /// <param name="p_categoria_cod">Categoria_cod</param>
        /// <param name="p_categoria_nom">Categoria_nom</param>
        /// <param name="p_creacion">Creacion</param>
        /// <param name="p_plazo">Plazo</param>
        /// <param name="p_subcontratada">Subcontratada</param>
        /// <param name="p_datos_extra">Datos_extra</param>
        public ActividadesDivideOkActividadTarea(string p_cod, string p_planificacion_cod, string p_nombre, string p_descripcion, string p_imagen, string p_categoria_cod, string p_categoria_nom, System.DateTime p_creacion, System.DateTime? p_plazo, bool p_subcontratada, System.Collections.Generic.Dictionary<string, string> p_datos_extra)
        {
            // The values are stored without checks. Nombre and Descripcion carry MaxLength(40),
            // but a longer string is kept whole at this point.
            Cod = p_cod;
            Planificacion_cod = p_planificacion_cod;
            Nombre = p_nombre;
            Descripcion = p_descripcion;
            Imagen = p_imagen;
            Categoria_cod = p_categoria_cod;
            Categoria_nom = p_categoria_nom;
            // Creacion is a non-nullable DateTime, unlike Plazo. A source with no creation date
            // would have to supply a default such as DateTime.MinValue before reaching here.
            Creacion = p_creacion;
            Plazo = p_plazo;
            Subcontratada = p_subcontratada;
            // The Datos_extra dictionary is assigned by reference, so the response and the source
            // share one instance. Adding a key to either shows in both.
            Datos_extra = p_datos_extra;
        }

        /// <summary>
        /// Maps the single task of the activity. It is the only nested mapper here that accepts a
        /// null source, because the outer method calls it directly rather than through `?.`.
        /// </summary>
        public static ActividadesDivideOkActividadTarea AModeloDeRespuesta(Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades.IActividadesDivide.Actividad.ActividadTarea p_valor)
        {
            // Without this check, an activity with no Tarea would throw at p_valor.Cod and fail
            // the whole response.
            if (p_valor != null)
            {
                // The eleven arguments follow the constructor order. Creacion and Plazo are
                // adjacent, and the compiler would accept them swapped only because a DateTime
                // converts implicitly to DateTime?.
                return new ActividadesDivideOkActividadTarea(p_valor.Cod, p_valor.Planificacion_cod, p_valor.Nombre, p_valor.Descripcion, p_valor.Imagen, p_valor.Categoria_cod, p_valor.Categoria_nom, p_valor.Creacion, p_valor.Plazo, p_valor.Subcontratada, p_valor.Datos_extra);
            }
            else
            {
                // A null result leaves ActividadesDivideOkActividad.Tarea null, and the outer
                // method does not treat that as an error.
                return null;
            }
        }
    }

    /// <summary>
    /// Grupo
    /// </summary>
    [System.Runtime.Serialization.DataContract(Name = "ActividadesDivideOkActividadActividadesDivideOkActividadGrupo")]
    public class ActividadesDivideOkActividadGrupo
    {
        /// <summary>
        /// Cod
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required]
        public string Cod { get; init; }

        /// <summary>
        /// Planificacion_cod
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required]
        public string Planificacion_cod { get; init; }

        /// <summary>
        /// Nombre
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.MaxLength(40)]
        public string Nombre { get; init; }

        /// <summary>
        /// Descripcion
        /// </summary>
        [System.ComponentModel.DataAnnotations.MaxLength(40)]
        public string Descripcion { get; init; }

        /// <summary>
        /// Imagen
        /// </summary>
        public string Imagen { get; init; }

        /// <summary>
        /// Categoria_cod
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required]
        public string Categoria_cod { get; init; }

        /// <summary>
        /// Categoria_nom
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required]
        public string Categoria_nom { get; init; }

        /// <summary>
        /// Datos_extra
        /// </summary>
        public System.Collections.Generic.Dictionary<string, string> Datos_extra { get; init; }

        /// <summary>
        /// Constructor de la clase <c>ActividadesDivideOkActividadGrupo</c>.
        /// </summary>
        /// <param name="p_cod">Cod</param>
        /// <param name="p_planificacion_cod">Planificacion_cod</param>
        /// <param name="p_nombre">Nombre</param>
        /// <param name="p_descripcion">Descripcion</param>
        /// <param name="p_imagen">Imagen</param>
        /// <param name="p_categoria_cod">Categoria_cod</param>
        /// <param name="p_categoria_nom">Categoria_nom</param>
        /// <param name="p_datos_extra">Datos_extra</param>
        public ActividadesDivideOkActividadGrupo(string p_cod, string p_planificacion_cod, string p_nombre, string p_descripcion, string p_imagen, string p_categoria_cod, string p_categoria_nom, System.Collections.Generic.Dictionary<string, string> p_datos_extra)
        {
            // Copied as given. This type has no Creacion, Plazo or Subcontratada, unlike the task
            // and dependency types with otherwise matching fields.
            Cod = p_cod;
            Planificacion_cod = p_planificacion_cod;
            Nombre = p_nombre;
            Descripcion = p_descripcion;
            Imagen = p_imagen;
            Categoria_cod = p_categoria_cod;
            Categoria_nom = p_categoria_nom;
            // This is the same shared-reference rule as for Tarea: the dictionary is not copied.
            Datos_extra = p_datos_extra;
        }

        /// <summary>
        /// Serves both Grupos_tareas and Grupos_recursos. The outer method only calls it for
        /// elements of non-null arrays, and it has no null check of its own.
        /// </summary>
        public static ActividadesDivideOkActividadGrupo AModeloDeRespuesta(Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades.IActividadesDivide.Actividad.ActividadGrupo p_valor)
        {
            // A null p_valor throws NullReferenceException on the first property read, so the
            // source arrays must not contain null elements.
            return new ActividadesDivideOkActividadGrupo(p_valor.Cod, p_valor.Planificacion_cod, p_valor.Nombre, p_valor.Descripcion, p_valor.Imagen, p_valor.Categoria_cod, p_valor.Categoria_nom, p_valor.Datos_extra);
        }
    }

    /// <summary>
    /// Recurso
    /// </summary>
    [System.Runtime.Serialization.DataContract(Name = "ActividadesDivideOkActividadActividadesDivideOkActividadRecurso")]
    public class ActividadesDivideOkActividadRecurso
    {
        /// <summary>
        /// Tarea_cod
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required]
        public string Tarea_cod { get; init; }

        /// <summary>
        /// N_recurso
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required]
        public int N_recurso { get; init; }

        /// <summary>
        /// N_opcion
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required]
        public int N_opcion { get; init; }

        /// <summary>
        /// Tipo
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required]
        public string Tipo { get; init; }

        /// <summary>
        /// Recurso_cod
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required]
        public string Recurso_cod { get; init; }

        /// <summary>
        /// Recurso_nom
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required]
        public string Recurso_nom { get; init; }

        /// <summary>
        /// Recurso_por (%)
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required]
        public decimal Recurso_por { get; init; }

        /// <summary>
        /// Recurso_des
        /// </summary>
        public string Recurso_des { get; init; }

        /// <summary>
        /// Recurso_ima
        /// </summary>
        public string Recurso_ima { get; init; }

        /// <summary>
        /// Categoria_cod
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required]
        public string Categoria_cod { get; init; }

        /// <summary>
        /// Categoria_nom
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required]
        public string Categoria_nom { get; init; }

        /// <summary>
        /// Constructor de la clase <c>ActividadesDivideOkActividadRecurso</c>.
        /// </summary>
        /// <param name="p_tarea_cod">Tarea_cod</param>
        /// <param name="p_n_recurso">N_recurso</param>
        /// <param name="p_n_opcion">N_opcion</param>
        /// <param name="p_tipo">Tipo</param>
        /// <param name="p_recurso_cod">Recurso_cod</param>
        /// <param name="p_recurso_nom">Recurso_nom</param>
        /// <param name="p_recurso_por">Recurso_por (%)</param>
        /// <param name="p_recurso_des">Recurso_des</param>
        /// <param name="p_recurso_ima">Recurso_ima</param>
        /// <param name="p_categoria_cod">Categoria_cod</param>
        /// <param name="p_categoria_nom">Categoria_nom</param>
        public ActividadesDivideOkActividadRecurso(string p_tarea_cod, int p_n_recurso, int p_n_opcion, string p_tipo, string p_recurso_cod, string p_recurso_nom, decimal p_recurso_por, string p_recurso_des, string p_recurso_ima, string p_categoria_cod, string p_categoria_nom)
        {
            // N_recurso and N_opcion are copied as ints with no range check. Zero or negative
            // values pass through unchanged.
            Tarea_cod = p_tarea_cod;
            N_recurso = p_n_recurso;
            N_opcion = p_n_opcion;
            // Tipo here is a plain string, not an enum, so any text in the source reaches the
            // response without translation or validation.
            Tipo = p_tipo;
            Recurso_cod = p_recurso_cod;
            Recurso_nom = p_recurso_nom;
            // Recurso_por is copied without any scaling, so a source value of 50 stays 50 and 0.5
            // stays 0.5. Whatever scale the source uses is kept.
            Recurso_por = p_recurso_por;
            Recurso_des = p_recurso_des;
            Recurso_ima = p_recurso_ima;
            Categoria_cod = p_categoria_cod;
            // Categoria_cod and Categoria_nom are both strings taken from the same source record.
            // Nothing checks that they match each other.
            Categoria_nom = p_categoria_nom;
        }

        /// <summary>
        /// Maps one resource assignment. It expects a non-null element and does no lookup, so each
        /// field comes only from p_valor.
        /// </summary>
        public static ActividadesDivideOkActividadRecurso AModeloDeRespuesta(Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades.IActividadesDivide.Actividad.ActividadRecurso p_valor)
        {
            // All eleven values come straight from p_valor in constructor order. The two ints and
            // the decimal sit between strings, so only the string positions are at risk of a
            // silent swap.
            return new ActividadesDivideOkActividadRecurso(p_valor.Tarea_cod, p_valor.N_recurso, p_valor.N_opcion, p_valor.Tipo, p_valor.Recurso_cod, p_valor.Recurso_nom, p_valor.Recurso_por, p_valor.Recurso_des, p_valor.Recurso_ima, p_valor.Categoria_cod, p_valor.Categoria_nom);
        }
    }

    /// <summary>
    /// Dependencia
    /// </summary>
    [System.Runtime.Serialization.DataContract(Name = "ActividadesDivideOkActividadActividadesDivideOkActividadDependencia")]
    public class ActividadesDivideOkActividadDependencia
    {
        /// <summary>
        /// Cod
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required]
        public string Cod { get; init; }

        /// <summary>
        /// Planificacion_cod
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required]
        public string Planificacion_cod { get; init; }

        /// <summary>
        /// Nombre
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.MaxLength(40)]
        public string Nombre { get; init; }

        /// <summary>
        /// Descripcion
        /// </summary>
        [System.ComponentModel.DataAnnotations.MaxLength(40)]
        public string Descripcion { get; init; }

        /// <summary>
        /// Imagen
        /// </summary>
        public string Imagen { get; init; }

        /// <summary>
        /// Categoria_cod
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required]
        public string Categoria_cod { get; init; }

        /// <summary>
        /// Categoria_nom
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required]
        public string Categoria_nom { get; init; }

        /// <summary>
        /// Creacion
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required]
        public System.DateTime Creacion { get; init; }

        /// <summary>
        /// Plazo
        /// </summary>
        public System.DateTime? Plazo { get; init; }

        /// <summary>
        /// Subcontratada
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required]
        public bool Subcontratada { get; init; }

        /// <summary>
        /// Datos_extra
        /// </summary>
        public System.Collections.Generic.Dictionary<string, string> Datos_extra { get; init; }

        /// <summary>
        /// Constructor de la clase <c>ActividadesDivideOkActividadDependencia</c>.
        /// </summary>
        /// <param name="p_cod">Cod</param>
        /// <param name="p_planificacion_cod">Planificacion_cod</param>
        /// <param name="p_nombre">Nombre</param>
        /// <param name="p_descripcion">Descripcion</param>
        /// <param name="p_imagen">Imagen</param>
        /// <param name="p_categoria_cod">Categoria_cod</param>
        /// <param name="p_categoria_nom">Categoria_nom</param>
        /// <param name="p_creacion">Creacion</param>
        /// <param name="p_plazo">Plazo</param>
        /// <param name="p_subcontratada">Subcontratada</param>
        /// <param name="p_datos_extra">Datos_extra</param>
        public ActividadesDivideOkActividadDependencia(string p_cod, string p_planificacion_cod, string p_nombre, string p_descripcion, string p_imagen, string p_categoria_cod, string p_categoria_nom, System.DateTime p_creacion, System.DateTime? p_plazo, bool p_subcontratada, System.Collections.Generic.Dictionary<string, string> p_datos_extra)
        {
            // Same field set as the task type. Each value is stored as received, with MaxLength on
            // Nombre and Descripcion not enforced.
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
            // The dictionary is shared with the source object, not copied.
            Datos_extra = p_datos_extra;
        }

        /// <summary>
        /// Maps one entry of Dependencias. There is no null check, so the outer `?.` protects only
        /// against a null array, not against null elements.
        /// </summary>
        public static ActividadesDivideOkActividadDependencia AModeloDeRespuesta(Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades.IActividadesDivide.Actividad.ActividadDependencia p_valor)
        {
            // The argument order mirrors ActividadesDivideOkActividadTarea.AModeloDeRespuesta
            // exactly, so the two can be compared side by side when either changes.
            return new ActividadesDivideOkActividadDependencia(p_valor.Cod, p_valor.Planificacion_cod, p_valor.Nombre, p_valor.Descripcion, p_valor.Imagen, p_valor.Categoria_cod, p_valor.Categoria_nom, p_valor.Creacion, p_valor.Plazo, p_valor.Subcontratada, p_valor.Datos_extra);
        }
    }

    /// <summary>
    /// Dependiente
    /// </summary>
    [System.Runtime.Serialization.DataContract(Name = "ActividadesDivideOkActividadActividadesDivideOkActividadDependiente")]
    public class ActividadesDivideOkActividadDependiente
    {
        /// <summary>
        /// Cod
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required]
        public string Cod { get; init; }

        /// <summary>
        /// Planificacion_cod
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required]
        public string Planificacion_cod { get; init; }

        /// <summary>
        /// Nombre
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.MaxLength(40)]
        public string Nombre { get; init; }

        /// <summary>
        /// Descripcion
        /// </summary>
        [System.ComponentModel.DataAnnotations.MaxLength(40)]
        public string Descripcion { get; init; }

        /// <summary>
        /// Imagen
        /// </summary>
        public string Imagen { get; init; }

        /// <summary>
        /// Categoria_cod
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required]
        public string Categoria_cod { get; init; }

        /// <summary>
        /// Categoria_nom
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required]
        public string Categoria_nom { get; init; }

        /// <summary>
        /// Creacion
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required]
        public System.DateTime Creacion { get; init; }

        /// <summary>
        /// Plazo
        /// </summary>
        public System.DateTime? Plazo { get; init; }

        /// <summary>
        /// Subcontratada
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required]
        public bool Subcontratada { get; init; }

        /// <summary>
        /// Datos_extra
        /// </summary>
        public System.Collections.Generic.Dictionary<string, string> Datos_extra { get; init; }

        /// <summary>
        /// Constructor de la clase <c>ActividadesDivideOkActividadDependiente</c>.
        /// </summary>
        /// <param name="p_cod">Cod</param>
        /// <param name="p_planificacion_cod">Planificacion_cod</param>
        /// <param name="p_nombre">Nombre</param>
        /// <param name="p_descripcion">Descripcion</param>
        /// <param name="p_imagen">Imagen</param>
        /// <param name="p_categoria_cod">Categoria_cod</param>
        /// <param name="p_categoria_nom">Categoria_nom</param>
        /// <param name="p_creacion">Creacion</param>
        /// <param name="p_plazo">Plazo</param>
        /// <param name="p_subcontratada">Subcontratada</param>
        /// <param name="p_datos_extra">Datos_extra</param>
        public ActividadesDivideOkActividadDependiente(string p_cod, string p_planificacion_cod, string p_nombre, string p_descripcion, string p_imagen, string p_categoria_cod, string p_categoria_nom, System.DateTime p_creacion, System.DateTime? p_plazo, bool p_subcontratada, System.Collections.Generic.Dictionary<string, string> p_datos_extra)
        {
            // Stored as given. The class is separate from ActividadesDivideOkActividadDependencia,
            // so a field change in one does not reach the other.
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
            // The same shared-dictionary rule applies here.
            Datos_extra = p_datos_extra;
        }

        /// <summary>
        /// Maps one entry of Dependientes. It expects a non-null element, as the other collection
        /// mappers do.
        /// </summary>
        public static ActividadesDivideOkActividadDependiente AModeloDeRespuesta(Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades.IActividadesDivide.Actividad.ActividadDependiente p_valor)
        {
            // The argument order matches the constructor. Creacion must be a non-nullable DateTime
            // on the source type for this call to compile.
            return new ActividadesDivideOkActividadDependiente(p_valor.Cod, p_valor.Planificacion_cod, p_valor.Nombre, p_valor.Descripcion, p_valor.Imagen, p_valor.Categoria_cod, p_valor.Categoria_nom, p_valor.Creacion, p_valor.Plazo, p_valor.Subcontratada, p_valor.Datos_extra);
        }
    }

    /// <summary>
    /// Subtarea
    /// </summary>
    [System.Runtime.Serialization.DataContract(Name = "ActividadesDivideOkActividadActividadesDivideOkActividadSubtarea")]
    public class ActividadesDivideOkActividadSubtarea
    {
        /// <summary>
        /// Tarea_cod
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required]
        public string Tarea_cod { get; init; }

        /// <summary>
        /// Subtarea_cod
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required]
        public string Subtarea_cod { get; init; }

        /// <summary>
        /// Subtarea_nom
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required]
        public string Subtarea_nom { get; init; }

        /// <summary>
        /// Tiempo (h.)
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required]
        public decimal Tiempo { get; init; }

        /// <summary>
        /// Ajustable
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required]
        public bool Ajustable { get; init; }

        /// <summary>
        /// Tipo
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required]
        public ActividadesDivideOkActividadSubtareaTipo Tipo { get; init; }

        /// <summary>
        /// Constructor de la clase <c>ActividadesDivideOkActividadSubtarea</c>.
        /// </summary>
        /// <param name="p_tarea_cod">Tarea_cod</param>
        /// <param name="p_subtarea_cod">Subtarea_cod</param>
        /// <param name="p_subtarea_nom">Subtarea_nom</param>
        /// <param name="p_tiempo">Tiempo (h.)</param>
        /// <param name="p_ajustable">Ajustable</param>
        /// <param name="p_tipo">Tipo</param>
        public ActividadesDivideOkActividadSubtarea(string p_tarea_cod, string p_subtarea_cod, string p_subtarea_nom, decimal p_tiempo, bool p_ajustable, ActividadesDivideOkActividadSubtareaTipo p_tipo)
        {
            // Subtask fields are stored without checks. Tiempo is a decimal number of hours and is
            // not tied to the parent activity's Tiempo.
            Tarea_cod = p_tarea_cod;
            Subtarea_cod = p_subtarea_cod;
            Subtarea_nom = p_subtarea_nom;
            Tiempo = p_tiempo;
            Ajustable = p_ajustable;
            // Tipo holds the response-side enum, already translated by the extension mapper, never
            // the source enum.
            Tipo = p_tipo;
        }

        /// <summary>
        /// Maps one subtask. The only step that can fail beyond a null p_valor is the Tipo
        /// translation, which throws on an unknown value.
        /// </summary>
        public static ActividadesDivideOkActividadSubtarea AModeloDeRespuesta(Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades.IActividadesDivide.Actividad.ActividadSubtarea p_valor)
        {
            // The non-nullable overload of the extension is chosen because the source Tipo is
            // passed as a non-nullable enum. An unmapped value therefore throws and never becomes
            // null.
            return new ActividadesDivideOkActividadSubtarea(p_valor.Tarea_cod, p_valor.Subtarea_cod, p_valor.Subtarea_nom, p_valor.Tiempo, p_valor.Ajustable, ActividadesDivideOkActividadSubtareaTipoExtensiones.AModeloDeRespuesta(p_valor.Tipo));
        }

        /// <summary>
        /// The converter attribute makes System.Text.Json serialize this enum through the named
        /// converter type instead of its default numeric handling. The EnumMember values below
        /// supply the string forms.
        /// </summary>
        [System.Text.Json.Serialization.JsonConverter(typeof(System.Text.Json.Serialization.JsonStringEnumMemberConverter))]
        [System.Runtime.Serialization.DataContract(Name = "ActividadesDivideOkActividad.ActividadesDivideOkActividadSubtareaActividadesDivideOkActividadSubtareaTipo")]
        public enum ActividadesDivideOkActividadSubtareaTipo
        {
            /// <summary>
            /// Unica keeps the numeric value 0. Because the values are explicit, reordering the
            /// members would not change any number.
            /// </summary>
            [System.Runtime.Serialization.EnumMember(Value = "Unica")]
            Unica = 0,
            /// <summary>
            /// Inicial is 1, and its serialized string is the member name itself.
            /// </summary>
            [System.Runtime.Serialization.EnumMember(Value = "Inicial")]
            Inicial = 1,
            /// <summary>
            /// Diaria is 2. Adding a member here also requires a new case in both translators
            /// below, or the source value cannot be produced.
            /// </summary>
            [System.Runtime.Serialization.EnumMember(Value = "Diaria")]
            Diaria = 2,
        }

        /// <summary>
        /// Holds two translators from the source ActividadSubtareaTipo to the response enum: one
        /// for plain values and one for nullable values. Neither keeps any state.
        /// </summary>
        public static class ActividadesDivideOkActividadSubtareaTipoExtensiones
        {
            /// <summary>
            /// Translates by member name, not by number. For example, a source Inicial returns
            /// Inicial (1) whatever its number is in the source enum.
            /// </summary>
            public static ActividadesDivideOkActividadSubtareaTipo AModeloDeRespuesta(Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades.IActividadesDivide.Actividad.ActividadSubtarea.ActividadSubtareaTipo p_valor)
            {
                // A cast integer outside the declared source members falls to the default branch
                // below.
                switch (p_valor)
                {
                    case Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades.IActividadesDivide.Actividad.ActividadSubtarea.ActividadSubtareaTipo.Unica:
                        return ActividadesDivideOkActividadSubtareaTipo.Unica;
                    case Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades.IActividadesDivide.Actividad.ActividadSubtarea.ActividadSubtareaTipo.Inicial:
                        return ActividadesDivideOkActividadSubtareaTipo.Inicial;
                    case Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades.IActividadesDivide.Actividad.ActividadSubtarea.ActividadSubtareaTipo.Diaria:
                        return ActividadesDivideOkActividadSubtareaTipo.Diaria;
                    // The default branch catches any source value not listed above, for example a
                    // source enum cast from 7.
                    default:
                        // ParametrosIncorrectosException is thrown with no arguments, so the
                        // caller gets no information about which value failed.
                        throw new ParametrosIncorrectosException();
                }
            }

            /// <summary>
            /// This is the nullable variant. A null input maps to null, while a non-null input
            /// follows the same three cases and the same exception as the overload above.
            /// </summary>
            public static ActividadesDivideOkActividadSubtareaTipo? AModeloDeRespuesta(Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades.IActividadesDivide.Actividad.ActividadSubtarea.ActividadSubtareaTipo? p_valor)
            {
                // The null check comes first, because reading .Value on a null Nullable would
                // throw InvalidOperationException.
                if (p_valor == null)
                {
                    return null;
                }
                // From here the logic repeats the non-nullable switch. For example, a non-null
                // Diaria returns Diaria (2).
                switch (p_valor.Value)
                {
                    case Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades.IActividadesDivide.Actividad.ActividadSubtarea.ActividadSubtareaTipo.Unica:
                        return ActividadesDivideOkActividadSubtareaTipo.Unica;
                    case Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades.IActividadesDivide.Actividad.ActividadSubtarea.ActividadSubtareaTipo.Inicial:
                        return ActividadesDivideOkActividadSubtareaTipo.Inicial;
                    case Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades.IActividadesDivide.Actividad.ActividadSubtarea.ActividadSubtareaTipo.Diaria:
                        return ActividadesDivideOkActividadSubtareaTipo.Diaria;
                    default:
                        // Any non-null value outside the three cases throws the same exception as
                        // in the plain overload.
                        throw new ParametrosIncorrectosException();
                }
            }
        }
    }

    /// <summary>
    /// Carga
    /// </summary>
    [System.Runtime.Serialization.DataContract(Name = "ActividadesDivideOkActividadActividadesDivideOkActividadCarga")]
    public class ActividadesDivideOkActividadCarga
    {
        /// <summary>
        /// Inicio
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required]
        public System.DateTime Inicio { get; init; }

        /// <summary>
        /// Fin
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required]
        public System.DateTime Fin { get; init; }

        /// <summary>
        /// Tiempo (h.)
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required]
        public decimal Tiempo { get; init; }

        /// <summary>
        /// Constructor de la clase <c>ActividadesDivideOkActividadCarga</c>.
        /// </summary>
        /// <param name="p_inicio">Inicio</param>
        /// <param name="p_fin">Fin</param>
        /// <param name="p_tiempo">Tiempo (h.)</param>
        public ActividadesDivideOkActividadCarga(System.DateTime p_inicio, System.DateTime p_fin, decimal p_tiempo)
        {
            // Inicio and Fin are non-nullable and are not compared, so a Fin earlier than Inicio
            // is stored as given.
            Inicio = p_inicio;
            Fin = p_fin;
            // Tiempo is not derived from Fin minus Inicio. A load from 08:00 to 12:00 with Tiempo
            // 3 stays 3.
            Tiempo = p_tiempo;
        }

        /// <summary>
        /// Maps one load entry. It expects a non-null p_valor, and the outer method calls it only
        /// for elements of a non-null Cargas array.
        /// </summary>
        public static ActividadesDivideOkActividadCarga AModeloDeRespuesta(Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades.IActividadesDivide.Actividad.ActividadCarga p_valor)
        {
            // The three values are copied unchanged, in the order Inicio, Fin, Tiempo.
            return new ActividadesDivideOkActividadCarga(p_valor.Inicio, p_valor.Fin, p_valor.Tiempo);
        }
    }

    /// <summary>
    /// Consumo
    /// </summary>
    [System.Runtime.Serialization.DataContract(Name = "ActividadesDivideOkActividadActividadesDivideOkActividadConsumo")]
    public class ActividadesDivideOkActividadConsumo
    {
        /// <summary>
        /// Articulo_cod
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required]
        public string Articulo_cod { get; init; }

        /// <summary>
        /// Articulo_nom
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required]
        public string Articulo_nom { get; init; }

        /// <summary>
        /// Articulo_des
        /// </summary>
        [System.ComponentModel.DataAnnotations.MaxLength(40)]
        public string Articulo_des { get; init; }

        /// <summary>
        /// Articulo_ima
        /// </summary>
        [System.ComponentModel.DataAnnotations.MaxLength(40)]
        public string Articulo_ima { get; init; }

        /// <summary>
        /// Articulo_uni
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.MaxLength(10)]
        public string Articulo_uni { get; init; }

        /// <summary>
        /// Cantidad (ud. Articulo_uni)
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required]
        public decimal Cantidad { get; init; }

        /// <summary>
        /// Constructor de la clase <c>ActividadesDivideOkActividadConsumo</c>.
        /// </summary>
        /// <param name="p_articulo_cod">Articulo_cod</param>
        /// <param name="p_articulo_nom">Articulo_nom</param>
        /// <param name="p_articulo_des">Articulo_des</param>
        /// <param name="p_articulo_ima">Articulo_ima</param>
        /// <param name="p_articulo_uni">Articulo_uni</param>
        /// <param name="p_cantidad">Cantidad (ud. Articulo_uni)</param>
        public ActividadesDivideOkActividadConsumo(string p_articulo_cod, string p_articulo_nom, string p_articulo_des, string p_articulo_ima, string p_articulo_uni, decimal p_cantidad)
        {
            // Consumption fields are stored as received. Articulo_uni has MaxLength(10) and the
            // description and image have MaxLength(40), but none of these limits is applied here.
            Articulo_cod = p_articulo_cod;
            Articulo_nom = p_articulo_nom;
            Articulo_des = p_articulo_des;
            Articulo_ima = p_articulo_ima;
            Articulo_uni = p_articulo_uni;
            // Cantidad is in the units named by Articulo_uni and is copied without conversion, for
            // example 12.5 stays 12.5.
            Cantidad = p_cantidad;
        }

        /// <summary>
        /// Maps one consumed article. There is no null check, so a null element in Consumos throws
        /// NullReferenceException.
        /// </summary>
        public static ActividadesDivideOkActividadConsumo AModeloDeRespuesta(Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades.IActividadesDivide.Actividad.ActividadConsumo p_valor)
        {
            // The six arguments follow the constructor order. Five of them are strings, so a swap
            // among them compiles silently.
            return new ActividadesDivideOkActividadConsumo(p_valor.Articulo_cod, p_valor.Articulo_nom, p_valor.Articulo_des, p_valor.Articulo_ima, p_valor.Articulo_uni, p_valor.Cantidad);
        }
    }

    /// <summary>
    /// Producto
    /// </summary>
    [System.Runtime.Serialization.DataContract(Name = "ActividadesDivideOkActividadActividadesDivideOkActividadProducto")]
    public class ActividadesDivideOkActividadProducto
    {
        /// <summary>
        /// Articulo_cod
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required]
        public string Articulo_cod { get; init; }

        /// <summary>
        /// Articulo_nom
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required]
        public string Articulo_nom { get; init; }

        /// <summary>
        /// Articulo_des
        /// </summary>
        [System.ComponentModel.DataAnnotations.MaxLength(40)]
        public string Articulo_des { get; init; }

        /// <summary>
        /// Articulo_ima
        /// </summary>
        [System.ComponentModel.DataAnnotations.MaxLength(40)]
        public string Articulo_ima { get; init; }

        /// <summary>
        /// Articulo_uni
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.MaxLength(10)]
        public string Articulo_uni { get; init; }

        /// <summary>
        /// Cantidad (ud. Articulo_uni)
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required]
        public decimal Cantidad { get; init; }

        /// <summary>
        /// Constructor de la clase <c>ActividadesDivideOkActividadProducto</c>.
        /// </summary>
        /// <param name="p_articulo_cod">Articulo_cod</param>
        /// <param name="p_articulo_nom">Articulo_nom</param>
        /// <param name="p_articulo_des">Articulo_des</param>
        /// <param name="p_articulo_ima">Articulo_ima</param>
        /// <param name="p_articulo_uni">Articulo_uni</param>
        /// <param name="p_cantidad">Cantidad (ud. Articulo_uni)</param>
        public ActividadesDivideOkActividadProducto(string p_articulo_cod, string p_articulo_nom, string p_articulo_des, string p_articulo_ima, string p_articulo_uni, decimal p_cantidad)
        {
            // Stored as given. The fields match those of the consumption type, but the two classes
            // are separate and mapped separately.
            Articulo_cod = p_articulo_cod;
            Articulo_nom = p_articulo_nom;
            Articulo_des = p_articulo_des;
            Articulo_ima = p_articulo_ima;
            Articulo_uni = p_articulo_uni;
            // Cantidad keeps the exact decimal from the source, in the units of Articulo_uni.
            Cantidad = p_cantidad;
        }

        /// <summary>
        /// Maps one produced article. It expects a non-null element, like the other collection
        /// mappers here.
        /// </summary>
        public static ActividadesDivideOkActividadProducto AModeloDeRespuesta(Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades.IActividadesDivide.Actividad.ActividadProducto p_valor)
        {
            // All six values are copied in constructor order, and none is checked or transformed.
            return new ActividadesDivideOkActividadProducto(p_valor.Articulo_cod, p_valor.Articulo_nom, p_valor.Articulo_des, p_valor.Articulo_ima, p_valor.Articulo_uni, p_valor.Cantidad);
        }
    }
}
