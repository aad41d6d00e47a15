using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades;
using System.Linq;
using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;
using static Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades.IActividadesAsigna.Actividad;
using static Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades.IActividadesAsigna.Actividad.ActividadSubtarea;

namespace Dalrazo.Planner.Api.Controladores.Actividades
{
    /// <summary>
    /// Actividad asignada a un escenario.
    /// </summary>
    [DataContract(Name = "ActividadesAsignaOkActividad")]
    public class ActividadesAsignaOkActividad
    {
        /// <summary>
        /// Identificador de la actividad.
        /// </summary>
        [Required]
        public string Cod { get; init; }

        /// <summary>
        /// Identificador del escenario al que pertenece la actividad.
        /// </summary>
        [Required]
        public string Escenario_cod { get; init; }

        /// <summary>
        /// Identificador de la tarea que asocia la actividad.
        /// </summary>
        [Required]
        public string Tarea_cod { get; init; }

        /// <summary>
        /// Identificador de la siguiente actividad.
        /// </summary>
        public string Siguiente_cod { get; init; }

        /// <summary>
        /// Identificador de la actividad previa.
        /// </summary>
        public string Previa_cod { get; init; }

        /// <summary>
        /// Indica si la actividad está determinada.
        /// </summary>
        [Required]
        public bool Subcontratada { get; init; }

        /// <summary>
        /// Indica si la actividad está bloqueada.
        /// </summary>
        [Required]
        public bool Bloqueada { get; init; }

        /// <summary>
        /// Indica si la actividad tiene avisos.
        /// </summary>
        [Required]
        public bool Avisos { get; init; }

        /// <summary>
        /// Indica si la actividad tiene avisos ignorados.
        /// </summary>
        [Required]
        public bool Avisos_ignorados { get; init; }

        /// <summary>
        /// Plazo de la actividad.
        /// </summary>
        public DateTime? Plazo { get; init; }

        /// <summary>
        /// Fecha de inicio mínima de la actividad.
        /// </summary>
        public DateTime? Inicio_min { get; init; }

        /// <summary>
        /// Fecha de inicio máxima de la actividad.
        /// </summary>
        public DateTime? Inicio_max { get; init; }

        /// <summary>
        /// Fecha de fin mínima de la actividad.
        /// </summary>
        public DateTime? Fin_min { get; init; }

        /// <summary>
        /// Fecha de fin máxima de la actividad.
        /// </summary>
        public DateTime? Fin_max { get; init; }

        /// <summary>
        /// Fecha de inicio de la actividad.
        /// </summary>
        public DateTime? Inicio { get; init; }

        /// <summary>
        /// Fecha de fin de la actividad.
        /// </summary>
        public DateTime? Fin { get; init; }

        /// <summary>
        /// Tiempo dedicado a la actividad.
        /// </summary>
        [Required]
        public decimal Tiempo { get; init; }

        /// <summary>
        /// Tarea que asocia la actividad.
        /// </summary>
        public ActividadesAsignaOkActividadTarea? Tarea { get; init; }

        /// <summary>
        /// Grupos vinculados a la tarea.
        /// </summary>
        public ActividadesAsignaOkActividadGrupo[]? Grupos_tareas { get; init; }

        /// <summary>
        /// Grupos vinculados a los recursos.
        /// </summary>
        public ActividadesAsignaOkActividadGrupo[]? Grupos_recursos { get; init; }

        /// <summary>
        /// Recursos vinculados a la tarea.
        /// </summary>
        public ActividadesAsignaOkActividadRecurso[]? Recursos { get; init; }

        /// <summary>
        /// Actividades que deben finalizar para poder comenzar la actividad.
        /// </summary>
        public ActividadesAsignaOkActividadDependencia[]? Dependencias { get; init; }

        /// <summary>
        /// Actividades que no pueden comenzar sin antes finalizar la actividad.
        /// </summary>
        public ActividadesAsignaOkActividadDependiente[]? Dependientes { get; init; }

        /// <summary>
        /// Subtareas en las que se subdivide la actividad.
        /// </summary>
        public ActividadesAsignaOkActividadSubtarea[]? Subtareas { get; init; }

        /// <summary>
        /// Recursos asigandos a la actividad.
        /// </summary>
        public ActividadesAsignaOkActividadCarga[]? Cargas { get; init; }

        /// <summary>
        /// Consumibles asignados a la actividad.
        /// </summary>
        public ActividadesAsignaOkActividadConsumo[]? Consumos { get; init; }

        /// <summary>
        /// Producibles asignados a la actividad.
        /// </summary>
        public ActividadesAsignaOkActividadProducto[]? Productos { get; init; }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="p_cod">Identificador de la actividad.</param>
        /// <param name="p_escenario_cod">Identificador del escenario al que pertenece la actividad.</param>
        /// <param name="p_tarea_cod">Identificador de la tarea que asocia la actividad.</param>
        /// <param name="p_siguiente_cod">Identificador de la siguiente actividad.</param>
        /// <param name="p_previa_cod">Identificador de la actividad previa.</param>
        /// <param name="p_subcontratada">Indica si la actividad está determinada.</param>
        /// <param name="p_bloqueada">Indica si la actividad está bloqueada.</param>
        /// <param name="p_avisos">Indica si la actividad tiene avisos.</param>
        /// <param name="p_avisos_ignorados">Indica si la actividad tiene avisos ignorados.</param>
        /// <param name="p_plazo">Plazo de la actividad.</param>
        /// <param name="p_inicio_min">Fecha de inicio mínima de la actividad.</param>
        /// <param name="p_inicio_max">Fecha de inicio máxima de la actividad.</param>
        /// <param name="p_fin_min">Fecha de fin mínima de la actividad.</param>
        /// <param name="p_fin_max">Fecha de fin máxima de la actividad.</param>
        /// <param name="p_inicio">Fecha de inicio de la actividad.</param>
        /// <param name="p_fin">Fecha de fin de la actividad.</param>
        /// <param name="p_tiempo">Tiempo dedicado a la actividad.</param>
        /// <param name="p_tarea">Tarea que asocia la actividad.</param>
        /// <param name="p_grupos_tareas">Grupos vinculados a la tarea.</param>
        /// <param name="p_grupos_recursos">Grupos vinculados a los recursos.</param>
        /// <param name="p_recursos">Recursos vinculados a la tarea.</param>
        /// <param name="p_dependencias">Actividades que deben finalizar para poder comenzar la actividad.</param>
        /// <param name="p_dependientes">Actividades que no pueden comenzar sin antes finalizar la actividad.</param>
        /// <param name="p_subtareas">Subtareas en las que se subdivide la actividad.</param>
        /// <param name="p_cargas">Recursos asigandos a la actividad.</param>
        /// <param name="p_consumos">Consumibles asignados a la actividad.</param>
        /// <param name="p_productos">Producibles asignados a la actividad.</param>
        public ActividadesAsignaOkActividad(string p_cod, string p_escenario_cod, string p_tarea_cod, string? p_siguiente_cod, string? p_previa_cod, bool p_subcontratada, bool p_bloqueada, bool p_avisos, bool p_avisos_ignorados, DateTime? p_plazo, DateTime? p_inicio_min, DateTime? p_inicio_max, DateTime? p_fin_min, DateTime? p_fin_max, DateTime? p_inicio, DateTime? p_fin, decimal p_tiempo, ActividadesAsignaOkActividadTarea? p_tarea, ActividadesAsignaOkActividadGrupo[]? p_grupos_tareas, ActividadesAsignaOkActividadGrupo[]? p_grupos_recursos, ActividadesAsignaOkActividadRecurso[]? p_recursos, ActividadesAsignaOkActividadDependencia[]? p_dependencias, ActividadesAsignaOkActividadDependiente[]? p_dependientes, ActividadesAsignaOkActividadSubtarea[]? p_subtareas, ActividadesAsignaOkActividadCarga[]? p_cargas, ActividadesAsignaOkActividadConsumo[]? p_consumos, ActividadesAsignaOkActividadProducto[]? p_productos)
        {
            // The constructor only assigns values. Required and MaxLength are annotations for
            // validation and are not checked here, so null or over-long values pass through.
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
        /// Pasa un dato al modelo para mostrar en la respuesta.
        /// </summary>
        /// <param name="p_valor">Dato al que aplicar la transformación.</param>
        /// <returns>Nuevo dato.</returns>
        public static ActividadesAsignaOkActividad AModeloDeRespuesta(IActividadesAsigna.Actividad p_valor)
        {
            // Every value is read from the use-case result before construction, so the response
            // object is only built once all nested conversions have succeeded.
            var cod = p_valor.Cod;
            var escenario_cod = p_valor.Escenario_cod;
            var tarea_cod = p_valor.Tarea_cod;
            var siguiente_cod = p_valor.Siguiente_cod;
            var previa_cod = p_valor.Previa_cod;
            var subcontratada = p_valor.Subcontratada;
            var bloqueada = p_valor.Bloqueada;
            var avisos = p_valor.Avisos;
            var avisos_ignorados = p_valor.Avisos_ignorados;
            var plazo = p_valor.Plazo;
            var inicio_min = p_valor.Inicio_min;
            var inicio_max = p_valor.Inicio_max;
            var fin_min = p_valor.Fin_min;
            var fin_max = p_valor.Fin_max;
            var inicio = p_valor.Inicio;
            var fin = p_valor.Fin;
            var tiempo = p_valor.Tiempo;
            // The task is optional. The nested converter returns null for a missing task instead
            // of throwing, unlike the collection element converters, which expect non-null items.
            var tarea = ActividadesAsignaOkActividadTarea.AModeloDeRespuesta(p_valor.Tarea);
            // A null source collection stays null in the response and is not turned into an empty
            // array; an empty one stays empty. ToArray runs the conversion now, keeps the source
            // order, and surfaces any element error here rather than during serialization.
            var grupos_tareas = p_valor.Grupos_tareas?.Select(p_valor_Grupos_tareas_sub => ActividadesAsignaOkActividadGrupo.AModeloDeRespuesta(p_valor_Grupos_tareas_sub)).ToArray();
            // This uses the same group type as the task groups above. Only the source property and
            // the argument position keep the two lists apart.
            var grupos_recursos = p_valor.Grupos_recursos?.Select(p_valor_Grupos_recursos_sub => ActividadesAsignaOkActividadGrupo.AModeloDeRespuesta(p_valor_Grupos_recursos_sub)).ToArray();
            var recursos = p_valor.Recursos?.Select(p_valor_Recursos_sub => ActividadesAsignaOkActividadRecurso.AModeloDeRespuesta(p_valor_Recursos_sub)).ToArray();
            var dependencias = p_valor.Dependencias?.Select(p_valor_Dependencias_sub => ActividadesAsignaOkActividadDependencia.AModeloDeRespuesta(p_valor_Dependencias_sub)).ToArray();
            var dependientes = p_valor.Dependientes?.Select(p_valor_Dependientes_sub => ActividadesAsignaOkActividadDependiente.AModeloDeRespuesta(p_valor_Dependientes_sub)).ToArray();
            // Each subtask converts its type through the enum mapping. One unknown type throws and
            // aborts the conversion of the whole activity.
            var subtareas = p_valor.Subtareas?.Select(p_valor_Subtareas_sub => ActividadesAsignaOkActividadSubtarea.AModeloDeRespuesta(p_valor_Subtareas_sub)).ToArray();
            var cargas = p_valor.Cargas?.Select(p_valor_Cargas_sub => ActividadesAsignaOkActividadCarga.AModeloDeRespuesta(p_valor_Cargas_sub)).ToArray();
            var consumos = p_valor.Consumos?.Select(p_valor_Consumos_sub => ActividadesAsignaOkActividadConsumo.AModeloDeRespuesta(p_valor_Consumos_sub)).ToArray();
            var productos = p_valor.Productos?.Select(p_valor_Productos_sub => ActividadesAsignaOkActividadProducto.AModeloDeRespuesta(p_valor_Productos_sub)).ToArray();
            // Arguments are positional and must follow the constructor's parameter order. Many
            // neighbours share a type: the string codes, the four bools, the seven nullable dates,
            // and both group arrays. Swapping any of them still compiles and silently moves data
            // into the wrong field.
            return new ActividadesAsignaOkActividad(cod, escenario_cod, tarea_cod, siguiente_cod, previa_cod, subcontratada, bloqueada, avisos, avisos_ignorados, plazo, inicio_min, inicio_max, fin_min, fin_max, inicio, fin, tiempo, tarea, grupos_tareas, grupos_recursos, recursos, dependencias, dependientes, subtareas, cargas, consumos, productos);
        }

        /// <summary>
        /// Tarea que asocia la actividad.
        /// </summary>
        [DataContract(Name = "ActividadesAsignaOkActividadActividadesAsignaOkActividadTarea")]
        public class ActividadesAsignaOkActividadTarea
        {
            /// <summary>
            /// Identificador de la tarea.
            /// </summary>
            [Required]
            public string Cod { get; init; }

            /// <summary>
            /// Identificador de la planificación a la que pertenece la tarea.
            /// </summary>
            [Required]
            public string Planificacion_cod { get; init; }

            /// <summary>
            /// Nombre de la tarea.
            /// </summary>
            [Required]
            [MaxLength(40)]
            public string Nombre { get; init; }

            /// <summary>
            /// Descripción de la tarea.
            /// </summary>
            [MaxLength(40)]
            public string? Descripcion { get; init; }

            /// <summary>
            /// Imagen de la tarea.
            /// </summary>
            public string? Imagen { get; init; }

            /// <summary>
            /// Identificador de la categoría de la tarea.
            /// </summary>
            [Required]
            public string Categoria_cod { get; init; }

            /// <summary>
            /// Nombre de la categoría de la tarea.
            /// </summary>
            [Required]
            public string Categoria_nom { get; init; }

            /// <summary>
            /// Fecha de alta de la tarea.
            /// </summary>
            [Required]
            public DateTime Creacion { get; init; }

            /// <summary>
            /// Plazo de la tarea según el plan.
            /// </summary>
            public DateTime? Plazo { get; init; }

            /// <summary>
            /// Indica si la tarea se realizará con un recurso externo.
            /// </summary>
            [Required]
            public bool Subcontratada { get; init; }

            /// <summary>
            /// Diccionario con datos extras de la tarea.
            /// </summary>
            public Dictionary<string, string>? Datos_extra { get; init; }

            /// <summary>
            /// Constructor.
            /// </summary>
            /// <param name="p_cod">Identificador de la tarea.</param>
            /// <param name="p_planificacion_cod">Identificador de la planificación a la que pertenece la tarea.</param>
            /// <param name="p_nombre">Nombre de la tarea.</param>
            /// <param name="p_descripcion">Descripción de la tarea.</param>
            /// <param name="p_imagen">Imagen de la tarea.</param>
            /// <param name="p_categoria_cod">Identificador de la categoría de la tarea.</param>
            /// <param name="p_categoria_nom">Nombre de la categoría de la tarea.</param>
            /// <param name="p_creacion">Fecha de alta de la tarea.</param>
            /// <param name="p_plazo">Plazo de la tarea según el plan.</param>
            /// <param name="p_subcontratada">Indica si la tarea se realizará con un recurso externo.</param>
            /// <param name="p_datos_extra">Diccionario con datos extras de la tarea.</param>
            public ActividadesAsignaOkActividadTarea(string p_cod, string p_planificacion_cod, string p_nombre, string? p_descripcion, string? p_imagen, string p_categoria_cod, string p_categoria_nom, DateTime p_creacion, DateTime? p_plazo, bool p_subcontratada, Dictionary<string, string>? p_datos_extra)
            {
                // No validation is done here. Nombre and Descripcion over 40 characters are
                // accepted by this constructor.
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
            /// Pasa un dato al modelo para mostrar en la respuesta.
            /// </summary>
            /// <param name="p_valor">Dato al que aplicar la transformación.</param>
            /// <returns>Nuevo dato.</returns>
            public static ActividadesAsignaOkActividadTarea? AModeloDeRespuesta(ActividadTarea? p_valor)
            {
                // A missing task produces a null Tarea in the response rather than an exception.
                if (p_valor != null)
                    return new ActividadesAsignaOkActividadTarea(p_valor.Cod, p_valor.Planificacion_cod, p_valor.Nombre, p_valor.Descripcion, p_valor.Imagen, p_valor.Categoria_cod, p_valor.Categoria_nom, p_valor.Creacion, p_valor.Plazo, p_valor.Subcontratada, p_valor.Datos_extra);
                return null;
            }
        }

        /// <summary>
        /// Grupo que asocia la actividad.
        /// </summary>
        [DataContract(Name = "ActividadesAsignaOkActividadActividadesAsignaOkActividadGrupo")]
        public class ActividadesAsignaOkActividadGrupo
        {
            /// <summary>
            /// Identificador del grupo.
            /// </summary>
            [Required]
            public string Cod { get; init; }

            /// <summary>
            /// Identificador de la planificación a la que pertenece el grupo.
            /// </summary>
            [Required]
            public string Planificacion_cod { get; init; }

            /// <summary>
            /// Nombre del grupo.
            /// </summary>
            [Required]
            [MaxLength(40)]
            public string Nombre { get; init; }

            /// <summary>
            /// Descripción del grupo.
            /// </summary>
            [MaxLength(40)]
            public string? Descripcion { get; init; }

            /// <summary>
            /// Imagen del grupo.
            /// </summary>
            public string? Imagen { get; init; }

            /// <summary>
            /// Identificador de la categoría del grupo.
            /// </summary>
            [Required]
            public string Categoria_cod { get; init; }

            /// <summary>
            /// Nombre de la categoría del grupo.
            /// </summary>
            [Required]
            public string Categoria_nom { get; init; }

            /// <summary>
            /// Diccionario con datos extras del grupo.
            /// </summary>
            public Dictionary<string, string>? Datos_extra { get; init; }

            /// <summary>
            /// Constructor.
            /// </summary>
            /// <param name="p_cod">Identificador del grupo.</param>
            /// <param name="p_planificacion_cod">Identificador de la planificación a la que pertenece el grupo.</param>
            /// <param name="p_nombre">Nombre del grupo.</param>
            /// <param name="p_descripcion">Descripción del grupo.</param>
            /// <param name="p_imagen">Imagen del grupo.</param>
            /// <param name="p_categoria_cod">Identificador de la categoría del grupo.</param>
            /// <param name="p_categoria_nom">Nombre de la categoría del grupo.</param>
            /// <param name="p_datos_extra">Diccionario con datos extras del grupo.</param>
            public ActividadesAsignaOkActividadGrupo(string p_cod, string p_planificacion_cod, string p_nombre, string? p_descripcion, string? p_imagen, string p_categoria_cod, string p_categoria_nom, Dictionary<string, string>? p_datos_extra)
            {
                // The assignment follows the parameter order of the constructor. Several string
                // parameters in a row make a swapped argument hard to notice.
                Cod = p_cod;
                Planificacion_cod = p_planificacion_cod;
                Nombre = p_nombre;
                Descripcion = p_descripcion;
                Imagen = p_imagen;
                Categoria_cod = p_categoria_cod;
                Categoria_nom = p_categoria_nom;
                Datos_extra = p_datos_extra;
            }

            /// <summary>
            /// Pasa un dato al modelo para mostrar en la respuesta.
            /// </summary>
            /// <param name="p_valor">Dato al que aplicar la transformación.</param>
            /// <returns>Nuevo dato.</returns>
            public static ActividadesAsignaOkActividadGrupo AModeloDeRespuesta(ActividadGrupo p_valor)
            {
                // The parameter is not nullable and is dereferenced directly. A null element
                // inside the source Grupos_tareas or Grupos_recursos array would throw
                // NullReferenceException.
                return new ActividadesAsignaOkActividadGrupo(p_valor.Cod, p_valor.Planificacion_cod, p_valor.Nombre, p_valor.Descripcion, p_valor.Imagen, p_valor.Categoria_cod, p_valor.Categoria_nom, p_valor.Datos_extra);
            }
        }

        /// <summary>
        /// Recurso que asocia la actividad.
        /// </summary>
        [DataContract(Name = "ActividadesAsignaOkActividadActividadesAsignaOkActividadRecurso")]
        public class ActividadesAsignaOkActividadRecurso
        {
            /// <summary>
            /// Identificador de la tarea a la que pertenece el recurso.
            /// </summary>
            [Required]
            public string Tarea_cod { get; init; }

            /// <summary>
            /// Número de recurso de la tarea. Correlativo desde 0.
            /// </summary>
            [Required]
            public int N_recurso { get; init; }

            /// <summary>
            /// Número de opción de la tarea. Correlativo desde 0.
            /// </summary>
            [Required]
            public int N_opcion { get; init; }

            /// <summary>
            /// Tipo de recurso.
            /// </summary>
            [Required]
            public string Tipo { get; init; }

            /// <summary>
            /// Identificador del recurso o de su grupo opcional.
            /// </summary>
            [Required]
            public string Recurso_cod { get; init; }

            /// <summary>
            /// Nombre del recurso o de su grupo.
            /// </summary>
            [Required]
            public string Recurso_nom { get; init; }

            /// <summary>
            /// Porcentaje de participación del recurso o de su grupo en la opción.
            /// </summary>
            [Required]
            public decimal Recurso_por { get; init; }

            /// <summary>
            /// Descripción del recurso. Solo para ser mostrado. No se usa en las uniones.
            /// </summary>
            public string? Recurso_des { get; init; }

            /// <summary>
            /// Imagen del recurso. Solo para ser mostrado. No se usa en las uniones.
            /// </summary>
            public string? Recurso_ima { get; init; }

            /// <summary>
            /// Identificador de la categoría del recurso o de su grupo.
            /// </summary>
            [Required]
            public string Categoria_cod { get; init; }

            /// <summary>
            /// Nombre de la categoría del recurso o de su grupo.
            /// </summary>
            [Required]
            public string Categoria_nom { get; init; }

            /// <summary>
            /// Constructor.
            /// </summary>
            /// <param name="p_tarea_cod">Identificador de la tarea a la que pertenece el recurso.</param>
            /// <param name="p_n_recurso">Número de recurso de la tarea. Correlativo desde 0.</param>
            /// <param name="p_n_opcion">Número de opción de la tarea. Correlativo desde 0.</param>
            /// <param name="p_tipo">Tipo de recurso.</param>
            /// <param name="p_recurso_cod">Identificador del recurso o de su grupo opcional.</param>
            /// <param name="p_recurso_nom">Nombre del recurso o de su grupo.</param>
            /// <param name="p_recurso_por">Porcentaje de participación del recurso o de su grupo en la opción.</param>
            /// <param name="p_recurso_des">Descripción del recurso. Solo para ser mostrado. No se usa en las uniones.</param>
            /// <param name="p_recurso_ima">Imagen del recurso. Solo para ser mostrado. No se usa en las uniones.</param>
            /// <param name="p_categoria_cod">Identificador de la categoría del recurso o de su grupo.</param>
            /// <param name="p_categoria_nom">Nombre de la categoría del recurso o de su grupo.</param>
            public ActividadesAsignaOkActividadRecurso(string p_tarea_cod, int p_n_recurso, int p_n_opcion, string p_tipo, string p_recurso_cod, string p_recurso_nom, decimal p_recurso_por, string? p_recurso_des, string? p_recurso_ima, string p_categoria_cod, string p_categoria_nom)
            {
                // Recurso_por is stored as given, with no range check applied here.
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

            /// <summary>
            /// Pasa un dato al modelo para mostrar en la respuesta.
            /// </summary>
            /// <param name="p_valor">Dato al que aplicar la transformación.</param>
            /// <returns>Nuevo dato.</returns>
            public static ActividadesAsignaOkActividadRecurso AModeloDeRespuesta(ActividadRecurso p_valor)
            {
                // The parameter is dereferenced without a null check, so a null element in
                // Recursos throws. N_recurso and N_opcion are copied unchanged, and nothing here
                // checks that they start at 0 or are consecutive.
                return new ActividadesAsignaOkActividadRecurso(p_valor.Tarea_cod, p_valor.N_recurso, p_valor.N_opcion, p_valor.Tipo, p_valor.Recurso_cod, p_valor.Recurso_nom, p_valor.Recurso_por, p_valor.Recurso_des, p_valor.Recurso_ima, p_valor.Categoria_cod, p_valor.Categoria_nom);
            }
        }

        /// <summary>
        /// Dependencia que asocia la actividad.
        /// </summary>
        [DataContract(Name = "ActividadesAsignaOkActividadActividadesAsignaOkActividadDependencia")]
        public class ActividadesAsignaOkActividadDependencia
        {
            /// <summary>
            /// Identificador de la actividad.
            /// </summary>
            [Required]
            public string Cod { get; init; }

            /// <summary>
            /// Identificador de la planificación a la que pertenece el escenario de la actividad.
            /// </summary>
            [Required]
            public string Planificacion_cod { get; init; }

            /// <summary>
            /// Nombre de la tarea que asocia la actividad.
            /// </summary>
            [Required]
            [MaxLength(40)]
            public string Nombre { get; init; }

            /// <summary>
            /// Descripción de la tarea que asocia la actividad.
            /// </summary>
            [MaxLength(40)]
            public string? Descripcion { get; init; }

            /// <summary>
            /// Imagen de la tarea que asocia la actividad.
            /// </summary>
            public string? Imagen { get; init; }

            /// <summary>
            /// Identificador de la categoría de la tarea que asocia la actividad.
            /// </summary>
            [Required]
            public string Categoria_cod { get; init; }

            /// <summary>
            /// Nombre de la categoría de la tarea que asocia la actividad.
            /// </summary>
            [Required]
            public string Categoria_nom { get; init; }

            /// <summary>
            /// Fecha de alta de la tarea que asocia la actividad.
            /// </summary>
            [Required]
            public DateTime Creacion { get; init; }

            /// <summary>
            /// Plazo de la tarea que asocia la actividad según el plan.
            /// </summary>
            public DateTime? Plazo { get; init; }

            /// <summary>
            /// Indica si la tarea que asocia la actividad se realizará con un recurso externo.
            /// </summary>
            [Required]
            public bool Subcontratada { get; init; }

            /// <summary>
            /// Diccionario con datos extras de la tarea que asocia la actividad.
            /// </summary>
            public Dictionary<string, string>? Datos_extra { get; init; }

            /// <summary>
            /// Constructor.
            /// </summary>
            /// <param name="p_cod">Identificador de la actividad.</param>
            /// <param name="p_planificacion_cod">Identificador de la planificación a la que pertenece el escenario de la actividad.</param>
            /// <param name="p_nombre">Nombre de la tarea que asocia la actividad.</param>
            /// <param name="p_descripcion">Descripción de la tarea que asocia la actividad.</param>
            /// <param name="p_imagen">Imagen de la tarea que asocia la actividad.</param>
            /// <param name="p_categoria_cod">Identificador de la categoría de la tarea que asocia la actividad.</param>
            /// <param name="p_categoria_nom">Nombre de la categoría de la tarea que asocia la actividad.</param>
            /// <param name="p_creacion">Fecha de alta de la tarea que asocia la actividad.</param>
            /// <param name="p_plazo">Plazo de la tarea que asocia la actividad según el plan.</param>
            /// <param name="p_subcontratada">Indica si la tarea que asocia la actividad se realizará con un recurso externo.</param>
            /// <param name="p_datos_extra">Diccionario con datos extras de la tarea que asocia la actividad.</param>
            public ActividadesAsignaOkActividadDependencia(string p_cod, string p_planificacion_cod, string p_nombre, string? p_descripcion, string? p_imagen, string p_categoria_cod, string p_categoria_nom, DateTime p_creacion, DateTime? p_plazo, bool p_subcontratada, Dictionary<string, string>? p_datos_extra)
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
            /// Pasa un dato al modelo para mostrar en la respuesta.
            /// </summary>
            /// <param name="p_valor">Dato al que aplicar la transformación.</param>
            /// <returns>Nuevo dato.</returns>
            public static ActividadesAsignaOkActividadDependencia AModeloDeRespuesta(ActividadDependencia p_valor)
            {
                // This is a field-for-field copy. The parameter is dereferenced without a null
                // check, so a null element in Dependencias throws.
                return new ActividadesAsignaOkActividadDependencia(p_valor.Cod, p_valor.Planificacion_cod, p_valor.Nombre, p_valor.Descripcion, p_valor.Imagen, p_valor.Categoria_cod, p_valor.Categoria_nom, p_valor.Creacion, p_valor.Plazo, p_valor.Subcontratada, p_valor.Datos_extra);
            }
        }

        /// <summary>
        /// Dependiente que asocia la actividad.
        /// </summary>
        [DataContract(Name = "ActividadesAsignaOkActividadActividadesAsignaOkActividadDependiente")]
        public class ActividadesAsignaOkActividadDependiente
        {
            /// <summary>
            /// Identificador de la actividad.
            /// </summary>
            [Required]
            public string Cod { get; init; }

            /// <summary>
            /// Identificador de la planificación a la que pertenece el escenario de la actividad.
            /// </summary>
            [Required]
            public string Planificacion_cod { get; init; }

            /// <summary>
            /// Nombre de la tarea que asocia la actividad.
            /// </summary>
            [Required]
            [MaxLength(40)]
            public string Nombre { get; init; }

            /// <summary>
            /// Descripción de la tarea que asocia la actividad.
            /// </summary>
            [MaxLength(40)]
            public string? Descripcion { get; init; }

            /// <summary>
            /// Imagen de la tarea que asocia la actividad.
            /// </summary>
            public string? Imagen { get; init; }

            /// <summary>
            /// Identificador de la categoría de la tarea que asocia la actividad.
            /// </summary>
            [Required]
            public string Categoria_cod { get; init; }

            /// <summary>
            /// Nombre de la categoría de la tarea que asocia la actividad.
            /// </summary>
            [Required]
            public string Categoria_nom { get; init; }

            /// <summary>
            /// Fecha de alta de la tarea que asocia la actividad.
            /// </summary>
            [Required]
            public DateTime Creacion { get; init; }

            /// <summary>
            /// Plazo de la tarea que asocia la actividad según el plan.
            /// </summary>
            public DateTime? Plazo { get; init; }

            /// <summary>
            /// Indica si la tarea que asocia la actividad se realizará con un recurso externo.
            /// </summary>
            [Required]
            public bool Subcontratada { get; init; }

            /// <summary>
            /// Diccionario con datos extras de la tarea que asocia la actividad.
            /// </summary>
            public Dictionary<string, string>? Datos_extra { get; init; }

            /// <summary>
            /// Constructor.
            /// </summary>
            /// <param name="p_cod">Identificador de la actividad.</param>
            /// <param name="p_planificacion_cod">Identificador de la planificación a la que pertenece el escenario de la actividad.</param>
            /// <param name="p_nombre">Nombre de la tarea que asocia la actividad.</param>
            /// <param name="p_descripcion">Descripción de la tarea que asocia la actividad.</param>
            /// <param name="p_imagen">Imagen de la tarea que asocia la actividad.</param>
            /// <param name="p_categoria_cod">Identificador de la categoría de la tarea que asocia la actividad.</param>
            /// <param name="p_categoria_nom">Nombre de la categoría de la tarea que asocia la actividad.</param>
            /// <param name="p_creacion">Fecha de alta de la tarea que asocia la actividad.</param>
            /// <param name="p_plazo">Plazo de la tarea que asocia la actividad según el plan.</param>
            /// <param name="p_subcontratada">Indica si la tarea que asocia la actividad se realizará con un recurso externo.</param>
            /// <param name="p_datos_extra">Diccionario con datos extras de la tarea que asocia la actividad.</param>
            public ActividadesAsignaOkActividadDependiente(string p_cod, string p_planificacion_cod, string p_nombre, string? p_descripcion, string? p_imagen, string p_categoria_cod, string p_categoria_nom, DateTime p_creacion, DateTime? p_plazo, bool p_subcontratada, Dictionary<string, string>? p_datos_extra)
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
            /// Pasa un dato al modelo para mostrar en la respuesta.
            /// </summary>
            /// <param name="p_valor">Dato al que aplicar la transformación.</param>
            /// <returns>Nuevo dato.</returns>
            public static ActividadesAsignaOkActividadDependiente AModeloDeRespuesta(ActividadDependiente p_valor)
            {
                // This has the same shape as the dependency converter but a different type. A null
                // element in Dependientes throws.
                return new ActividadesAsignaOkActividadDependiente(p_valor.Cod, p_valor.Planificacion_cod, p_valor.Nombre, p_valor.Descripcion, p_valor.Imagen, p_valor.Categoria_cod, p_valor.Categoria_nom, p_valor.Creacion, p_valor.Plazo, p_valor.Subcontratada, p_valor.Datos_extra);
            }
        }

        /// <summary>
        /// Subtarea que asocia la actividad.
        /// </summary>
        [DataContract(Name = "ActividadesAsignaOkActividadActividadesAsignaOkActividadSubtarea")]
        public class ActividadesAsignaOkActividadSubtarea
        {
            /// <summary>
            /// Identificador de la tarea que contiene la subtarea.
            /// </summary>
            [Required]
            public string Tarea_cod { get; init; }

            /// <summary>
            /// Identificador de la subtarea.
            /// </summary>
            [Required]
            public string Subtarea_cod { get; init; }

            /// <summary>
            /// Denominación de la subtarea.
            /// </summary>
            [Required]
            public string Subtarea_nom { get; init; }

            /// <summary>
            /// Dedicación de la subtarea para la tarea.
            /// </summary>
            [Required]
            public decimal Tiempo { get; init; }

            /// <summary>
            /// Indica si la dedicación puede modificarse posteriormente.
            /// </summary>
            [Required]
            public bool Ajustable { get; init; }

            /// <summary>
            /// Tipo de subtarea.
            /// </summary>
            [Required]
            public ActividadesAsignaOkActividadSubtareaTipo Tipo { get; init; }

            /// <summary>
            /// Constructor.
            /// </summary>
            /// <param name="p_tarea_cod">Identificador de la tarea que contiene la subtarea.</param>
            /// <param name="p_subtarea_cod">Identificador de la subtarea.</param>
            /// <param name="p_subtarea_nom">Denominación de la subtarea.</param>
            /// <param name="p_tiempo">Dedicación de la subtarea para la tarea.</param>
            /// <param name="p_ajustable">Indica si la dedicación puede modificarse posteriormente.</param>
            /// <param name="p_tipo">Tipo de subtarea.</param>
            public ActividadesAsignaOkActividadSubtarea(string p_tarea_cod, string p_subtarea_cod, string p_subtarea_nom, decimal p_tiempo, bool p_ajustable, ActividadesAsignaOkActividadSubtareaTipo p_tipo)
            {
                // Tiempo and Ajustable are stored as given. The type arrives already mapped to the
                // response enum.
                Tarea_cod = p_tarea_cod;
                Subtarea_cod = p_subtarea_cod;
                Subtarea_nom = p_subtarea_nom;
                Tiempo = p_tiempo;
                Ajustable = p_ajustable;
                Tipo = p_tipo;
            }

            /// <summary>
            /// Pasa un dato al modelo para mostrar en la respuesta.
            /// </summary>
            /// <param name="p_valor">Dato al que aplicar la transformación.</param>
            /// <returns>Nuevo dato.</returns>
            public static ActividadesAsignaOkActividadSubtarea AModeloDeRespuesta(ActividadSubtarea p_valor)
            {
                // The use-case type is mapped case by case rather than cast, so an unknown value
                // throws instead of producing an unnamed response value.
                return new ActividadesAsignaOkActividadSubtarea(p_valor.Tarea_cod, p_valor.Subtarea_cod, p_valor.Subtarea_nom, p_valor.Tiempo, p_valor.Ajustable, ActividadesAsignaOkActividadSubtareaTipoExtensiones.AModeloDeRespuesta(p_valor.Tipo));
            }

            /// <summary>
            /// Tipo de subtarea.
            /// </summary>
            /// <remarks>Unica: Subtarea con un unico tiempo para todas las actividades de la tarea.
            /// Inicial: Subtarea con un tiempo diferente para la actividad de comienzo, un tiempo diferente para la actividad de fin y 0 para el resto de actividades. Si la tarea tiene: 1 actividad, la tarea solamente utiliza el tiempo de comienzo 2 actividades, la tarea solamente utiliza los tiempos de comienzo y fin 3 o más actividades, la tarea utiliza los tiempos de comienzo, fin y restante..
            /// Diaria: Subtarea con un tiempo diferente para la actividad de comienzo, un tiempo diferente para la actividad de fin, un tiempo diferente para todas las actividades intermedias y 0 para el resto de actividades. Si la tarea tiene: 1 actividad, la tarea solamente utiliza el tiempo de comienzo 2 actividades, la tarea solamente utiliza los tiempos de comienzo y fin 3 o más actividades, la tarea utiliza los tiempos de comienzo, fin e intermedias.</remarks>
            [JsonConverter(typeof(JsonStringEnumMemberConverter))]
            [DataContract(Name = "ActividadesAsignaOkActividad.ActividadesAsignaOkActividadSubtareaActividadesAsignaOkActividadSubtareaTipo")]
            public enum ActividadesAsignaOkActividadSubtareaTipo
            {
#pragma warning disable 1591
                /// <summary>
                /// The EnumMember values are the exact strings JsonStringEnumMemberConverter writes
                /// to JSON, so renaming one changes the wire format for clients. The numbers 0, 1
                /// and 2 only matter where the enum is handled as an integer.
                /// </summary>
                [EnumMember(Value = "Unica")]
                Unica = 0,

                [EnumMember(Value = "Inicial")]
                Inicial = 1,

                [EnumMember(Value = "Diaria")]
                Diaria = 2,
#pragma warning restore 1591
            }

            /// <summary>
            /// Extensiones.
            /// </summary>
            public static class ActividadesAsignaOkActividadSubtareaTipoExtensiones
            {
                /// <summary>
                /// Pasa un dato al modelo para mostrar en la respuesta.
                /// </summary>
                /// <param name="p_valor">Dato al que aplicar la transformación.</param>
                /// <returns>Nuevo dato.</returns>
                public static ActividadesAsignaOkActividadSubtareaTipo AModeloDeRespuesta(ActividadSubtareaTipo p_valor)
                {
                    switch (p_valor)
                    {
                        case ActividadSubtareaTipo.Unica:
                            return ActividadesAsignaOkActividadSubtareaTipo.Unica;

                        case ActividadSubtareaTipo.Inicial:
                            return ActividadesAsignaOkActividadSubtareaTipo.Inicial;

                        case ActividadSubtareaTipo.Diaria:
                            return ActividadesAsignaOkActividadSubtareaTipo.Diaria;

                        default:
                            // Any value outside the three named members ends the whole response
                            // conversion with ParametrosIncorrectosException, since a C# enum can
                            // hold any number of its underlying type. A member added to
                            // ActividadSubtareaTipo without a case here fails every activity that
                            // uses it, rather than being passed through.
                            throw new Dalrazo.CasosDeUso.Excepciones.ParametrosIncorrectosException();
                    }
                }

                /// <summary>
                /// Pasa un dato al modelo para mostrar en la respuesta.
                /// </summary>
                /// <param name="p_valor">Dato al que aplicar la transformación.</param>
                /// <returns>Nuevo dato.</returns>
                public static ActividadesAsignaOkActividadSubtareaTipo? AModeloDeRespuesta(ActividadSubtareaTipo? p_valor)
                {
                    // A null type stays null in the response instead of reaching the default
                    // branch and throwing.
                    if (p_valor == null)
                        return null;

                    // A nullable enum is switched on directly. The constant cases match its
                    // underlying value, and the null check above keeps null from falling into the
                    // default branch.
                    switch (p_valor)
                    {
                        case ActividadSubtareaTipo.Unica:
                            return ActividadesAsignaOkActividadSubtareaTipo.Unica;

                        case ActividadSubtareaTipo.Inicial:
                            return ActividadesAsignaOkActividadSubtareaTipo.Inicial;

                        case ActividadSubtareaTipo.Diaria:
                            return ActividadesAsignaOkActividadSubtareaTipo.Diaria;

                        default:
                            // This matches the non-nullable overload. Both switches must list the
                            // same cases, or the two overloads disagree on which values are
                            // accepted.
                            throw new Dalrazo.CasosDeUso.Excepciones.ParametrosIncorrectosException();
                    }
                }
            }
        }

        /// <summary>
        /// Carga que asocia la actividad.
        /// </summary>
        [DataContract(Name = "ActividadesAsignaOkActividadActividadesAsignaOkActividadCarga")]
        public class ActividadesAsignaOkActividadCarga
        {
            /// <summary>
            /// Fecha de inicio.
            /// </summary>
            [Required]
            public DateTime Inicio { get; init; }

            /// <summary>
            /// Fecha de fin.
            /// </summary>
            [Required]
            public DateTime Fin { get; init; }

            /// <summary>
            /// Carga que supondrá la actividad en un día.
            /// </summary>
            [Required]
            public decimal Tiempo { get; init; }

            /// <summary>
            /// Constructor.
            /// </summary>
            /// <param name="p_inicio">Fecha de inicio.</param>
            /// <param name="p_fin">Fecha de fin.</param>
            /// <param name="p_tiempo">Carga que supondrá la actividad en un día.</param>
            public ActividadesAsignaOkActividadCarga(DateTime p_inicio, DateTime p_fin, decimal p_tiempo)
            {
                // Inicio and Fin are non-nullable, so every load carries both dates.
                Inicio = p_inicio;
                Fin = p_fin;
                Tiempo = p_tiempo;
            }

            /// <summary>
            /// Pasa un dato al modelo para mostrar en la respuesta.
            /// </summary>
            /// <param name="p_valor">Dato al que aplicar la transformación.</param>
            /// <returns>Nuevo dato.</returns>
            public static ActividadesAsignaOkActividadCarga AModeloDeRespuesta(ActividadCarga p_valor)
            {
                // Inicio, Fin and Tiempo are copied unchanged. Nothing here checks that Inicio is
                // not after Fin or that Tiempo is non-negative.
                return new ActividadesAsignaOkActividadCarga(p_valor.Inicio, p_valor.Fin, p_valor.Tiempo);
            }
        }

        /// <summary>
        /// Consumo que asocia la actividad.
        /// </summary>
        [DataContract(Name = "ActividadesAsignaOkActividadActividadesAsignaOkActividadConsumo")]
        public class ActividadesAsignaOkActividadConsumo
        {
            /// <summary>
            /// Identificador del artículo.
            /// </summary>
            [Required]
            public string Articulo_cod { get; init; }

            /// <summary>
            /// Nombre del artículo.
            /// </summary>
            [Required]
            public string Articulo_nom { get; init; }

            /// <summary>
            /// Descripción del artículo.
            /// </summary>
            [MaxLength(40)]
            public string? Articulo_des { get; init; }

            /// <summary>
            /// Imagen del artículo.
            /// </summary>
            [MaxLength(40)]
            public string? Articulo_ima { get; init; }

            /// <summary>
            /// Unidad de medida del artículo.
            /// </summary>
            [Required]
            [MaxLength(10)]
            public string Articulo_uni { get; init; }

            /// <summary>
            /// Cantidad del artículo consumida por la actividad.
            /// </summary>
            [Required]
            public decimal Cantidad { get; init; }

            /// <summary>
            /// Constructor.
            /// </summary>
            /// <param name="p_articulo_cod">Identificador del artículo.</param>
            /// <param name="p_articulo_nom">Nombre del artículo.</param>
            /// <param name="p_articulo_des">Descripción del artículo.</param>
            /// <param name="p_articulo_ima">Imagen del artículo.</param>
            /// <param name="p_articulo_uni">Unidad de medida del artículo.</param>
            /// <param name="p_cantidad">Cantidad del artículo consumida por la actividad.</param>
            public ActividadesAsignaOkActividadConsumo(string p_articulo_cod, string p_articulo_nom, string? p_articulo_des, string? p_articulo_ima, string p_articulo_uni, decimal p_cantidad)
            {
                // Articulo_des and Articulo_ima may be null. Articulo_uni is declared required but
                // is not checked here.
                Articulo_cod = p_articulo_cod;
                Articulo_nom = p_articulo_nom;
                Articulo_des = p_articulo_des;
                Articulo_ima = p_articulo_ima;
                Articulo_uni = p_articulo_uni;
                Cantidad = p_cantidad;
            }

            /// <summary>
            /// Pasa un dato al modelo para mostrar en la respuesta.
            /// </summary>
            /// <param name="p_valor">Dato al que aplicar la transformación.</param>
            /// <returns>Nuevo dato.</returns>
            public static ActividadesAsignaOkActividadConsumo AModeloDeRespuesta(ActividadConsumo p_valor)
            {
                // Cantidad is copied as is. The MaxLength limits on the article fields are not
                // enforced by this conversion.
                return new ActividadesAsignaOkActividadConsumo(p_valor.Articulo_cod, p_valor.Articulo_nom, p_valor.Articulo_des, p_valor.Articulo_ima, p_valor.Articulo_uni, p_valor.Cantidad);
            }
        }

        /// <summary>
        /// Producto que asocia la actividad.
        /// </summary>
        [DataContract(Name = "ActividadesAsignaOkActividadActividadesAsignaOkActividadProducto")]
        public class ActividadesAsignaOkActividadProducto
        {
            /// <summary>
            /// Identificador del artículo.
            /// </summary>
            [Required]
            public string Articulo_cod { get; init; }

            /// <summary>
            /// Nombre del artículo.
            /// </summary>
            [Required]
            public string Articulo_nom { get; init; }

            /// <summary>
            /// Descripción del artículo.
            /// </summary>
            [MaxLength(40)]
            public string? Articulo_des { get; init; }

            /// <summary>
            /// Imagen del artículo.
            /// </summary>
            [MaxLength(40)]
            public string? Articulo_ima { get; init; }

            /// <summary>
            /// Unidad de medida del artículo.
            /// </summary>
            [Required]
            [MaxLength(10)]
            public string Articulo_uni { get; init; }

            /// <summary>
            /// Cantidad del artículo producida por la actividad.
            /// </summary>
            [Required]
            public decimal Cantidad { get; init; }

            /// <summary>
            /// Constructor.
            /// </summary>
            /// <param name="p_articulo_cod">Identificador del artículo.</param>
            /// <param name="p_articulo_nom">Nombre del artículo.</param>
            /// <param name="p_articulo_des">Descripción del artículo.</param>
            /// <param name="p_articulo_ima">Imagen del artículo.</param>
            /// <param name="p_articulo_uni">Unidad de medida del artículo.</param>
            /// <param name="p_cantidad">Cantidad del artículo producida por la actividad.</param>
            public ActividadesAsignaOkActividadProducto(string p_articulo_cod, string p_articulo_nom, string? p_articulo_des, string? p_articulo_ima, string p_articulo_uni, decimal p_cantidad)
            {
                Articulo_cod = p_articulo_cod;
                Articulo_nom = p_articulo_nom;
                Articulo_des = p_articulo_des;
                Articulo_ima = p_articulo_ima;
                Articulo_uni = p_articulo_uni;
                Cantidad = p_cantidad;
            }

            /// <summary>
            /// Pasa un dato al modelo para mostrar en la respuesta.
            /// </summary>
            /// <param name="p_valor">Dato al que aplicar la transformación.</param>
            /// <returns>Nuevo dato.</returns>
            public static ActividadesAsignaOkActividadProducto AModeloDeRespuesta(ActividadProducto p_valor)
            {
                // This mirrors the consumption converter. Both must keep the same argument order,
                // since every string parameter shares a type.
                return new ActividadesAsignaOkActividadProducto(p_valor.Articulo_cod, p_valor.Articulo_nom, p_valor.Articulo_des, p_valor.Articulo_ima, p_valor.Articulo_uni, p_valor.Cantidad);
            }
        }
    }
}
