using Dalrazo.CasosDeUso.Excepciones;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Runtime.Serialization;
using System.Text.Json.Serialization;
using static Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades.IActividadesDameFicha.Actividad;
using static Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades.IActividadesDameFicha.Actividad.ActividadSubtarea;
using PA = Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades;
namespace Dalrazo.Planner.Api.Controladores.Actividades
{
    /// <summary>
    /// Representa la ficha de una actividad
    /// </summary>
    [DataContract(Name = "ActividadesDameFichaOkActividad")]
    public class ActividadesDameFichaOkActividad
    {
        /// <summary>
        /// Código de la actividad
        /// </summary>
        [Required]
        public string Cod { get; init; }
        /// <summary>
        /// Código del escenario
        /// </summary>
        [Required]
        public string Escenario_cod { get; init; }
        /// <summary>
        /// Código de la tarea
        /// </summary>
        [Required]
        public string Tarea_cod { get; init; }
        /// <summary>
        /// Código de la actividad siguiente
        /// </summary>
        public string Siguiente_cod { get; init; }
        /// <summary>
        /// Código de la actividad previa
        /// </summary>
        public string Previa_cod { get; init; }
        /// <summary>
        /// Indica si la tarea es subcontratada
        /// </summary>
        [Required]
        public bool Subcontratada { get; init; }
        /// <summary>
        /// Indica si la actividad esta bloqueada
        /// </summary>
        [Required]
        public bool Bloqueada { get; init; }
        /// <summary>
        /// Indican si hay avisos
        /// </summary>
        [Required]
        public bool Avisos { get; init; }
        /// <summary>
        /// Indican si hay avisos ignorados
        /// </summary>
        [Required]
        public bool Avisos_ignorados { get; init; }
        /// <summary>
        /// Fecha de plazo de entrega
        /// </summary>
        public DateTime? Plazo { get; init; }
        /// <summary>
        /// Fecha mínima de inicio
        /// </summary>
        public DateTime? Inicio_min { get; init; }
        /// <summary>
        /// Fecha máxima de inicio
        /// </summary>
        public DateTime? Inicio_max { get; init; }
        /// <summary>
        /// Fecha mínima de fin
        /// </summary>
        public DateTime? Fin_min { get; init; }
        /// <summary>
        /// Fecha máxima de fin
        /// </summary>
        public DateTime? Fin_max { get; init; }
        /// <summary>
        /// Fecha de inicio
        /// </summary>
        public DateTime? Inicio { get; init; }
        /// <summary>
        /// Fecha de fin
        /// </summary>
        public DateTime? Fin { get; init; }
        /// <summary>
        /// Tiempo en minutos
        /// </summary>
        [Required]
        public decimal Tiempo { get; init; }
        /// <summary>
        /// Tarea
        /// </summary>
        public ActividadesDameFichaOkActividadTarea Tarea { get; init; }
        /// <summary>
        /// Collección de los grupos de tareas a los que pertenece la actividad
        /// </summary>
        public ActividadesDameFichaOkActividadGrupo[] Grupos_tareas { get; init; }
        /// <summary>
        /// Collección de los grupos de recursos a los que pertenece la actividad
        /// </summary>
        public ActividadesDameFichaOkActividadGrupo[] Grupos_recursos { get; init; }
        /// <summary>
        /// Collección de los recursos necesarios para cumplir la actividad
        /// </summary>
        public ActividadesDameFichaOkActividadRecurso[] Recursos { get; init; }
        /// <summary>
        /// Collención de las dependencias de la actividad
        /// </summary>
        public ActividadesDameFichaOkActividadDependencia[] Dependencias { get; init; }
        /// <summary>
        /// Collención de los dependientes de la actividad
        /// </summary>
        public ActividadesDameFichaOkActividadDependiente[] Dependientes { get; init; }
        /// <summary>
        /// Collección de las subtareas que incluye la actividad
        /// </summary>
        public ActividadesDameFichaOkActividadSubtarea[] Subtareas { get; init; }
        /// <summary>
        /// Collección de las cargas de recursos para cumplir la actividad
        /// </summary>
        public ActividadesDameFichaOkActividadCarga[] Cargas { get; init; }
        /// <summary>
        /// Collección de los artículos consumidos de los almacenes
        /// </summary>
        public ActividadesDameFichaOkActividadConsumo[] Consumos { get; init; }
        /// <summary>
        /// Collección de los artículos producidos para almacenes
        /// </summary>
        public ActividadesDameFichaOkActividadProducto[] Productos { get; init; }
        /// <summary>
        /// Constructor
        /// </summary>
        public ActividadesDameFichaOkActividad(
            string p_cod,
            string p_escenario_cod,
            string p_tarea_cod,
            string p_siguiente_cod,
            string p_previa_cod,
            bool p_subcontratada,
            bool p_bloqueada,
            bool p_avisos,
            bool p_avisos_ignorados,
            DateTime? p_plazo,
            DateTime? p_inicio_min,
            DateTime? p_inicio_max,
            DateTime? p_fin_min,
            DateTime? p_fin_max,
            DateTime? p_inicio,
            DateTime? p_fin,
            decimal p_tiempo,
            ActividadesDameFichaOkActividadTarea p_tarea,
            ActividadesDameFichaOkActividadGrupo[] p_grupos_tareas,
            ActividadesDameFichaOkActividadGrupo[] p_grupos_recursos,
            ActividadesDameFichaOkActividadRecurso[] p_recursos,
            ActividadesDameFichaOkActividadDependencia[] p_dependencias,
            ActividadesDameFichaOkActividadDependiente[] p_dependientes,
            ActividadesDameFichaOkActividadSubtarea[] p_subtareas,
            ActividadesDameFichaOkActividadCarga[] p_cargas,
            ActividadesDameFichaOkActividadConsumo[] p_consumos,
            ActividadesDameFichaOkActividadProducto[] p_productos)
        {
            // The constructor validates nothing. The Required and MaxLength attributes only
            // describe the contract, so null or over-long values stored here are still serialized.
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
            // Arrays are reference types and are stored as given, so later changes to the caller's
            // array show through this object even though the property is init-only.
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
        /// Convierte a modelo de respuesta
        /// </summary>
        public static ActividadesDameFichaOkActividad AModeloDeRespuesta(PA.IActividadesDameFicha.Actividad p_valor)
        {
            // p_valor is dereferenced right away, so a null activity throws
            // NullReferenceException. No null response is produced for it.
            string cod = p_valor.Cod;
            string escenarioCod = p_valor.Escenario_cod;
            string tareaCod = p_valor.Tarea_cod;
            string siguienteCod = p_valor.Siguiente_cod;
            string previaCod = p_valor.Previa_cod;
            bool subcontratada = p_valor.Subcontratada;
            bool bloqueada = p_valor.Bloqueada;
            bool avisos = p_valor.Avisos;
            bool avisosIgnorados = p_valor.Avisos_ignorados;
            // The dates are passed through as they are, with their DateTime Kind. Nothing here
            // checks that minimums precede maximums or that Inicio precedes Fin.
            DateTime? plazo = p_valor.Plazo;
            DateTime? inicioMin = p_valor.Inicio_min;
            DateTime? inicioMax = p_valor.Inicio_max;
            DateTime? finMin = p_valor.Fin_min;
            DateTime? finMax = p_valor.Fin_max;
            DateTime? inicio = p_valor.Inicio;
            DateTime? fin = p_valor.Fin;
            // Tiempo is copied unchanged as decimal. No rounding or unit conversion happens
            // between the use-case value and the response.
            decimal tiempo = p_valor.Tiempo;
            // This is the only nested mapper that checks for null itself. A missing task becomes a
            // null Tarea in the response instead of throwing. Every other nested mapper
            // dereferences its argument directly.
            ActividadesDameFichaOkActividadTarea tarea = ActividadesDameFichaOkActividadTarea.AModeloDeRespuesta(p_valor.Tarea);
            PA.IActividadesDameFicha.Actividad.ActividadGrupo[] origenGruposTareas = p_valor.Grupos_tareas;
            // A null source collection stays null in the response, and an empty one becomes an
            // empty array, so clients can tell the two apart. Elements are not null-checked: a
            // null entry inside the array throws NullReferenceException in the group mapper.
            // ToArray runs the Select right away, so a mapping failure surfaces here, not during
            // serialization.
            ActividadesDameFichaOkActividadGrupo[] gruposTareas = origenGruposTareas == null ? null : origenGruposTareas.Select(p_valor_Grupos_tareas_sub =>
            {
                return ActividadesDameFichaOkActividadGrupo.AModeloDeRespuesta(p_valor_Grupos_tareas_sub);

            }).ToArray();
            PA.IActividadesDameFicha.Actividad.ActividadGrupo[] origenGruposRecursos = p_valor.Grupos_recursos;
            // Resource groups use the same group type and mapper as task groups. A change to
            // ActividadesDameFichaOkActividadGrupo affects both collections.
            ActividadesDameFichaOkActividadGrupo[] gruposRecursos = origenGruposRecursos == null ? null : origenGruposRecursos.Select(p_valor_Grupos_recursos_sub =>
            {
                return ActividadesDameFichaOkActividadGrupo.AModeloDeRespuesta(p_valor_Grupos_recursos_sub);

            }).ToArray();
            PA.IActividadesDameFicha.Actividad.ActividadRecurso[] origenRecursos = p_valor.Recursos;
            // Null stays null and empty stays empty, as with the groups. A null element throws in
            // the resource mapper.
            ActividadesDameFichaOkActividadRecurso[] recursos = origenRecursos == null ? null : origenRecursos.Select(p_valor_Recursos_sub =>
            {
                return ActividadesDameFichaOkActividadRecurso.AModeloDeRespuesta(p_valor_Recursos_sub);

            }).ToArray();
            PA.IActividadesDameFicha.Actividad.ActividadDependencia[] origenDependencias = p_valor.Dependencias;
            // Null stays null and empty stays empty. A null element throws in the dependency
            // mapper.
            ActividadesDameFichaOkActividadDependencia[] dependencias = origenDependencias == null ? null : origenDependencias.Select(p_valor_Dependencias_sub =>
            {
                return ActividadesDameFichaOkActividadDependencia.AModeloDeRespuesta(p_valor_Dependencias_sub);

            }).ToArray();
            PA.IActividadesDameFicha.Actividad.ActividadDependiente[] origenDependientes = p_valor.Dependientes;
            // Null stays null and empty stays empty. A null element throws in the dependent
            // mapper.
            ActividadesDameFichaOkActividadDependiente[] dependientes = origenDependientes == null ? null : origenDependientes.Select(p_valor_Dependientes_sub =>
            {
                return ActividadesDameFichaOkActividadDependiente.AModeloDeRespuesta(p_valor_Dependientes_sub);

            }).ToArray();
            PA.IActividadesDameFicha.Actividad.ActividadSubtarea[] origenSubtareas = p_valor.Subtareas;
            // Each subtask also goes through the type switch. One subtask with an unmapped type
            // throws ParametrosIncorrectosException, and the whole sheet fails.
            ActividadesDameFichaOkActividadSubtarea[] subtareas = origenSubtareas == null ? null : origenSubtareas.Select(p_valor_Subtareas_sub =>
            {
                return ActividadesDameFichaOkActividadSubtarea.AModeloDeRespuesta(p_valor_Subtareas_sub);

            }).ToArray();
            PA.IActividadesDameFicha.Actividad.ActividadCarga[] origenCargas = p_valor.Cargas;
            // Null stays null and empty stays empty. A null element throws in the load mapper.
            ActividadesDameFichaOkActividadCarga[] cargas = origenCargas == null ? null : origenCargas.Select(p_valor_Cargas_sub =>
            {
                return ActividadesDameFichaOkActividadCarga.AModeloDeRespuesta(p_valor_Cargas_sub);

            }).ToArray();
            PA.IActividadesDameFicha.Actividad.ActividadConsumo[] origenConsumos = p_valor.Consumos;
            // Null stays null and empty stays empty. A null element throws in the consumption
            // mapper.
            ActividadesDameFichaOkActividadConsumo[] consumos = origenConsumos == null ? null : origenConsumos.Select(p_valor_Consumos_sub =>
            {
                return ActividadesDameFichaOkActividadConsumo.AModeloDeRespuesta(p_valor_Consumos_sub);

            }).ToArray();
            PA.IActividadesDameFicha.Actividad.ActividadProducto[] origenProductos = p_valor.Productos;
            // Null stays null and empty stays empty. A null element throws in the product mapper.
            ActividadesDameFichaOkActividadProducto[] productos = origenProductos == null ? null : origenProductos.Select(p_valor_Productos_sub =>
            {
                return ActividadesDameFichaOkActividadProducto.AModeloDeRespuesta(p_valor_Productos_sub);

            }).ToArray();
            // Arguments are matched by position. Several neighbours share a type: five strings,
            // four bools and seven nullable dates in a row. Swapping two of them still compiles
            // but puts values in the wrong fields, so keep this order identical to the
            // constructor's parameter list.
            return new ActividadesDameFichaOkActividad(cod, escenarioCod, tareaCod, siguienteCod, previaCod, subcontratada, bloqueada, avisos, avisosIgnorados, plazo, inicioMin, inicioMax, finMin, finMax, inicio, fin, tiempo, tarea, gruposTareas, gruposRecursos, recursos, dependencias, dependientes, subtareas, cargas, consumos, productos);
        }

        /// <summary>
        /// Representa la tarea de la actividad
        /// </summary>
        [DataContract(Name = "ActividadesDameFichaOkActividadActividadesDameFichaOkActividadTarea")]
        public class ActividadesDameFichaOkActividadTarea
        {
            /// <summary>
            /// Código de la tarea
            /// </summary>
            [Required]
            public string Cod { get; init; }
            /// <summary>
            /// Código de la planificación
            /// </summary>
            [Required]
            public string Planificacion_cod { get; init; }
            /// <summary>
            /// Nombre
            /// </summary>
            [Required]
            [MaxLength(40)]
            public string Nombre { get; init; }
            /// <summary>
            /// Descripción
            /// </summary>
            [MaxLength(40)]
            public string Descripcion { get; init; }
            /// <summary>
            /// Nombre de la imagen
            /// </summary>
            public string Imagen { get; init; }
            /// <summary>
            /// Código de la categoría
            /// </summary>
            [Required]
            public string Categoria_cod { get; init; }
            /// <summary>
            /// Nombre de la categoría
            /// </summary>
            [Required]
            public string Categoria_nom { get; init; }
            /// <summary>
            /// Fecha de creación de la tarea
            /// </summary>
            [Required]
            public DateTime Creacion { get; init; }
            /// <summary>
            /// Fecha en la que debe estar terminada la tarea
            /// </summary>
            public DateTime? Plazo { get; init; }
            /// <summary>
            /// Indica si la tarea se puede subcontratar
            /// </summary>
            [Required]
            public bool Subcontratada { get; init; }
            /// <summary>
            /// Coleccion de datos extra de la tarea
            /// </summary>
            public Dictionary<string, string> Datos_extra { get; init; }
            /// <summary>
            /// Constructor
            /// </summary>
            public ActividadesDameFichaOkActividadTarea(
                string p_cod,
                string p_planificacion_cod,
                string p_nombre,
                string p_descripcion,
                string p_imagen,
                string p_categoria_cod,
                string p_categoria_nom,
                DateTime p_creacion,
                DateTime? p_plazo,
                bool p_subcontratada,
                Dictionary<string, string> p_datos_extra)
            {
                // Datos_extra keeps the same dictionary reference that was passed in. Entries
                // added or removed by the owner afterwards appear in the response.
                Cod = p_cod;
                Planificacion_cod = p_planificacion_cod;
                Nombre = p_nombre;
                Descripcion = p_descripcion;
                Imagen = p_imagen;
                Categoria_cod = p_categoria_cod;
                Categoria_nom = p_categoria_nom;
                // Creacion is non-nullable, so it always has a value. A default DateTime is
                // serialized as a real date, not omitted.
                Creacion = p_creacion;
                Plazo = p_plazo;
                Subcontratada = p_subcontratada;
                Datos_extra = p_datos_extra;
            }
            /// <summary>
            /// Convierte a modelo de respuesta
            /// </summary>
            public static ActividadesDameFichaOkActividadTarea AModeloDeRespuesta(PA.IActividadesDameFicha.Actividad.ActividadTarea p_valor)
                => p_valor is not null ? new(p_valor.Cod, p_valor.Planificacion_cod, p_valor.Nombre, p_valor.Descripcion, p_valor.Imagen, p_valor.Categoria_cod, p_valor.Categoria_nom, p_valor.Creacion, p_valor.Plazo, p_valor.Subcontratada, p_valor.Datos_extra) : null;
        }

        /// <summary>
        /// Representa un grupo de tareas o recursos
        /// </summary>
        [DataContract(Name = "ActividadesDameFichaOkActividadActividadesDameFichaOkActividadGrupo")]
        public class ActividadesDameFichaOkActividadGrupo
        {
            /// <summary>
            /// Código del grupo
            /// </summary>
            [Required]
            public string Cod { get; init; }
            /// <summary>
            /// Código de la planificación
            /// </summary>
            [Required]
            public string Planificacion_cod { get; init; }
            /// <summary>
            /// Nombre
            /// </summary>
            [Required]
            [MaxLength(40)]
            public string Nombre { get; init; }
            /// <summary>
            /// Descripción
            /// </summary>
            [MaxLength(40)]
            public string Descripcion { get; init; }
            /// <summary>
            /// Nombre de la imagen
            /// </summary>
            public string Imagen { get; init; }
            /// <summary>
            /// Código de la categoría
            /// </summary>
            [Required]
            public string Categoria_cod { get; init; }
            /// <summary>
            /// Nombre de la categoría
            /// </summary>
            [Required]
            public string Categoria_nom { get; init; }
            /// <summary>
            /// Coleccion de datos extra del grupo
            /// </summary>
            public Dictionary<string, string> Datos_extra { get; init; }
            /// <summary>
            /// Constructor
            /// </summary>
            public ActividadesDameFichaOkActividadGrupo(
                string p_cod,
                string p_planificacion_cod,
                string p_nombre,
                string p_descripcion,
                string p_imagen,
                string p_categoria_cod,
                string p_categoria_nom,
                Dictionary<string, string> p_datos_extra)
            {
                // As with the task, the group constructor validates nothing. Datos_extra is stored
                // by reference.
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
            /// Convierte a modelo de respuesta
            /// </summary>
            public static ActividadesDameFichaOkActividadGrupo AModeloDeRespuesta(PA.IActividadesDameFicha.Actividad.ActividadGrupo p_valor)
                => new(p_valor.Cod, p_valor.Planificacion_cod, p_valor.Nombre, p_valor.Descripcion, p_valor.Imagen, p_valor.Categoria_cod, p_valor.Categoria_nom, p_valor.Datos_extra);
        }

        /// <summary>
        /// Representa un recurso que esta cargado a la actividad
        /// </summary>
        [DataContract(Name = "ActividadesDameFichaOkActividadActividadesDameFichaOkActividadRecurso")]
        public class ActividadesDameFichaOkActividadRecurso
        {
            /// <summary>
            /// Código de la tarea
            /// </summary>
            [Required]
            public string Tarea_cod { get; init; }
            /// <summary>
            /// Identificador del recurso
            /// </summary>
            [Required]
            public int N_recurso { get; init; }
            /// <summary>
            /// Número de opción del recurso
            /// </summary>
            [Required]
            public int N_opcion { get; init; }

            /// <summary>
            /// Tipo del recurso
            /// </summary>
            [Required]
            public string Tipo { get; init; }
            /// <summary>
            /// Código del catálogo de recursos
            /// </summary>
            [Required]
            public string Recurso_cod { get; init; }
            /// <summary>
            /// Nombre del recurso
            /// </summary>
            [Required]
            public string Recurso_nom { get; init; }
            /// <summary>
            /// Carga específica del recurso
            /// </summary>
            [Required]
            public decimal Recurso_por { get; init; }
            /// <summary>
            /// Descripción del recurso
            /// </summary>
            public string Recurso_des { get; init; }
            /// <summary>
            /// Imagen del recurso
            /// </summary>
            public string Recurso_ima { get; init; }
            /// <summary>
            /// Código de la categoria
            /// </summary>
            [Required]
            public string Categoria_cod { get; init; }
            /// <summary>
            /// Nombre de la categoria
            /// </summary>
            [Required]

            public string Categoria_nom { get; init; }
            /// <summary>
            /// Constructor
            /// </summary>
            public ActividadesDameFichaOkActividadRecurso(string p_tarea_cod,
                int p_n_recurso,
                int p_n_opcion,
                string p_tipo,
                string p_recurso_cod,
                string p_recurso_nom,
                decimal p_recurso_por,
                string p_recurso_des,
                string p_recurso_ima,
                string p_categoria_cod,
                string p_categoria_nom)
            {
                Tarea_cod = p_tarea_cod;
                // N_recurso and N_opcion are copied as plain integers with no range check. Zero
                // and negative values pass through.
                N_recurso = p_n_recurso;
                N_opcion = p_n_opcion;
                Tipo = p_tipo;
                Recurso_cod = p_recurso_cod;
                Recurso_nom = p_recurso_nom;
                // Recurso_por is passed through as decimal without scaling.
                Recurso_por = p_recurso_por;
                Recurso_des = p_recurso_des;
                Recurso_ima = p_recurso_ima;
                Categoria_cod = p_categoria_cod;
                Categoria_nom = p_categoria_nom;
            }
            /// <summary>
            /// Convierte a modelo de respuesta
            /// </summary>
            public static ActividadesDameFichaOkActividadRecurso AModeloDeRespuesta(PA.IActividadesDameFicha.Actividad.ActividadRecurso p_valor)
                => new(p_valor.Tarea_cod, p_valor.N_recurso, p_valor.N_opcion, p_valor.Tipo, p_valor.Recurso_cod, p_valor.Recurso_nom, p_valor.Recurso_por, p_valor.Recurso_des, p_valor.Recurso_ima, p_valor.Categoria_cod, p_valor.Categoria_nom);
        }

        /// <summary>
        /// Representa una dependencia de la actividad
        /// </summary>
        [DataContract(Name = "ActividadesDameFichaOkActividadActividadesDameFichaOkActividadDependencia")]
        public class ActividadesDameFichaOkActividadDependencia
        {
            /// <summary>
            /// Código de la tarea
            /// </summary>
            [Required]
            public string Cod { get; init; }
            /// <summary>
            /// Código de la planificación
            /// </summary>
            [Required]
            public string Planificacion_cod { get; init; }
            /// <summary>
            /// Nombre
            /// </summary>
            [Required]
            [MaxLength(40)]
            public string Nombre { get; init; }
            /// <summary>
            /// Descripción
            /// </summary>
            [MaxLength(40)]
            public string Descripcion { get; init; }
            /// <summary>
            /// Nombre de la imagen
            /// </summary>
            public string Imagen { get; init; }
            /// <summary>
            /// Código de la categoría
            /// </summary>
            [Required]
            public string Categoria_cod { get; init; }
            /// <summary>
            /// Nombre de la categoría
            /// </summary>
            [Required]
            public string Categoria_nom { get; init; }
            /// <summary>
            /// Fecha de creación de la tarea
            /// </summary>
            [Required]
            public DateTime Creacion { get; init; }
            /// <summary>
            /// Fecha en la que debe estar terminada la tarea
            /// </summary>
            public DateTime? Plazo { get; init; }
            /// <summary>
            /// Indica si la tarea se puede subcontratar
            /// </summary>
            [Required]
            public bool Subcontratada { get; init; }
            /// <summary>
            /// Coleccion de datos extra de la tarea
            /// </summary>
            public Dictionary<string, string> Datos_extra { get; init; }
            /// <summary>
            /// Constructor
            /// </summary>
            public ActividadesDameFichaOkActividadDependencia(
                string p_cod,
                string p_planificacion_cod,
                string p_nombre,
                string p_descripcion,
                string p_imagen,
                string p_categoria_cod,
                string p_categoria_nom,
                DateTime p_creacion,
                DateTime? p_plazo,
                bool p_subcontratada,
                Dictionary<string, string> p_datos_extra)
            {
                // Dependencies are stored field for field with the same shape as the task.
                // Datos_extra is kept by reference.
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
            /// Convierte a modelo de respuesta
            /// </summary>
            public static ActividadesDameFichaOkActividadDependencia AModeloDeRespuesta(PA.IActividadesDameFicha.Actividad.ActividadDependencia p_valor)
                => new(p_valor.Cod, p_valor.Planificacion_cod, p_valor.Nombre, p_valor.Descripcion, p_valor.Imagen, p_valor.Categoria_cod, p_valor.Categoria_nom, p_valor.Creacion, p_valor.Plazo, p_valor.Subcontratada, p_valor.Datos_extra);
        }

        /// <summary>
        /// Representa un dependiente de la actividad
        /// </summary>
        [DataContract(Name = "ActividadesDameFichaOkActividadActividadesDameFichaOkActividadDependiente")]
        public class ActividadesDameFichaOkActividadDependiente
        {
            /// <summary>
            /// Código de la tarea
            /// </summary>
            [Required]
            public string Cod { get; init; }
            /// <summary>
            /// Código de la planificación
            /// </summary>
            [Required]
            public string Planificacion_cod { get; init; }
            /// <summary>
            /// Nombre
            /// </summary>
            [Required]
            [MaxLength(40)]
            public string Nombre { get; init; }
            /// <summary>
            /// Descripción
            /// </summary>
            [MaxLength(40)]
            public string Descripcion { get; init; }
            /// <summary>
            /// Nombre de la imagen
            /// </summary>
            public string Imagen { get; init; }
            /// <summary>
            /// Código de la categoría
            /// </summary>
            [Required]
            public string Categoria_cod { get; init; }
            /// <summary>
            /// Nombre de la categoría
            /// </summary>
            [Required]
            public string Categoria_nom { get; init; }
            /// <summary>
            /// Fecha de creación de la tarea
            /// </summary>
            [Required]
            public DateTime Creacion { get; init; }
            /// <summary>
            /// Fecha en la que debe estar terminada la tarea
            /// </summary>
            public DateTime? Plazo { get; init; }
            /// <summary>
            /// Indica si la tarea se puede subcontratar
            /// </summary>
            [Required]
            public bool Subcontratada { get; init; }
            /// <summary>
            /// Coleccion de datos extra de la tarea
            /// </summary>
            public Dictionary<string, string> Datos_extra { get; init; }
            /// <summary>
            /// Constructor
            /// </summary>
            public ActividadesDameFichaOkActividadDependiente(
                string p_cod,
                string p_planificacion_cod,
                string p_nombre,
                string p_descripcion,
                string p_imagen,
                string p_categoria_cod,
                string p_categoria_nom,
                DateTime p_creacion,
                DateTime? p_plazo,
                bool p_subcontratada,
                Dictionary<string, string> p_datos_extra)
            {
                // Dependents have the same shape as dependencies. Datos_extra is kept by
                // reference.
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
            /// Convierte a modelo de respuesta
            /// </summary>
            public static ActividadesDameFichaOkActividadDependiente AModeloDeRespuesta(PA.IActividadesDameFicha.Actividad.ActividadDependiente p_valor)
                => new(p_valor.Cod, p_valor.Planificacion_cod, p_valor.Nombre, p_valor.Descripcion, p_valor.Imagen, p_valor.Categoria_cod, p_valor.Categoria_nom, p_valor.Creacion, p_valor.Plazo, p_valor.Subcontratada, p_valor.Datos_extra);
        }

        /// <summary>
        /// Representa una subtarea de la actividad
        /// </summary>
        [DataContract(Name = "ActividadesDameFichaOkActividadActividadesDameFichaOkActividadSubtarea")]
        public class ActividadesDameFichaOkActividadSubtarea
        {
            /// <summary>
            /// Código de la tarea
            /// </summary>
            [Required]
            public string Tarea_cod { get; init; }
            /// <summary>
            /// Código de la subtarea
            /// </summary>
            [Required]
            public string Subtarea_cod { get; init; }
            /// <summary>
            /// Nombre de la subtarea
            /// </summary>
            [Required]
            public string Subtarea_nom { get; init; }
            /// <summary>
            /// Tiempo en minutos
            /// </summary>
            [Required]
            public decimal Tiempo { get; init; }
            /// <summary>
            /// Indica si el tiempo es ajustable
            /// </summary>
            [Required]
            public bool Ajustable { get; init; }
            /// <summary>
            /// Indica el tipo de subtarea
            /// </summary>
            [Required]
            public ActividadesDameFichaOkActividadSubtareaTipo Tipo { get; init; }
            /// <summary>
            /// Constructor
            /// </summary>
            public ActividadesDameFichaOkActividadSubtarea(
                string p_tarea_cod,
                string p_subtarea_cod,
                string p_subtarea_nom,
                decimal p_tiempo,
                bool p_ajustable,
                ActividadesDameFichaOkActividadSubtareaTipo p_tipo)
            {
                // Tipo arrives already converted, so any unmapped type has already thrown before
                // construction.
                Tarea_cod = p_tarea_cod;
                Subtarea_cod = p_subtarea_cod;
                Subtarea_nom = p_subtarea_nom;
                Tiempo = p_tiempo;
                Ajustable = p_ajustable;
                Tipo = p_tipo;
            }
            /// <summary>
            /// Convierte a modelo de respuesta
            /// </summary>
            public static ActividadesDameFichaOkActividadSubtarea AModeloDeRespuesta(PA.IActividadesDameFicha.Actividad.ActividadSubtarea p_valor)
                => new(p_valor.Tarea_cod, p_valor.Subtarea_cod, p_valor.Subtarea_nom, p_valor.Tiempo, p_valor.Ajustable, ActividadesDameFichaOkActividadSubtareaTipoExtensiones.AModeloDeRespuesta(p_valor.Tipo));
            /// <summary>
            /// Representa el tipo de la subtarea
            /// </summary>
            [JsonConverter(typeof(JsonStringEnumMemberConverter))]
            [DataContract(Name = "ActividadesDameFichaOkActividad.ActividadesDameFichaOkActividadSubtareaActividadesDameFichaOkActividadSubtareaTipo")]
            public enum ActividadesDameFichaOkActividadSubtareaTipo
            {
                /// <summary>
                /// Subtarea única
                /// </summary>
                [EnumMember(Value = "Unica")]
                Unica,
                /// <summary>
                /// Subtarea inicial
                /// </summary>
                [EnumMember(Value = "Inicial")]
                Inicial,
                /// <summary>
                /// Subtraea diaria
                /// </summary>
                [EnumMember(Value = "Diaria")]
                Diaria,
            }
            /// <summary>
            /// Representa las extensiones
            /// </summary>
            public static class ActividadesDameFichaOkActividadSubtareaTipoExtensiones
            {
                /// <summary>
                /// Convierte a modelo de respuesta
                /// </summary>
                public static ActividadesDameFichaOkActividadSubtareaTipo AModeloDeRespuesta(PA.IActividadesDameFicha.Actividad.ActividadSubtarea.ActividadSubtareaTipo p_valor)
                {
                    // Every member of the use-case subtask type must have its own arm here. Any
                    // other value, such as an integer cast to the enum, reaches the discard arm
                    // and throws ParametrosIncorrectosException instead of being mapped to a
                    // default. A member added to the use-case enum therefore needs a matching
                    // member in ActividadesDameFichaOkActividadSubtareaTipo and a new arm in both
                    // overloads. Without them, every sheet containing that subtask type fails.
                    return p_valor switch
                    {
                        PA.IActividadesDameFicha.Actividad.ActividadSubtarea.ActividadSubtareaTipo.Unica => ActividadesDameFichaOkActividadSubtareaTipo.Unica,
                        PA.IActividadesDameFicha.Actividad.ActividadSubtarea.ActividadSubtareaTipo.Inicial => ActividadesDameFichaOkActividadSubtareaTipo.Inicial,
                        PA.IActividadesDameFicha.Actividad.ActividadSubtarea.ActividadSubtareaTipo.Diaria => ActividadesDameFichaOkActividadSubtareaTipo.Diaria,
                        _ => throw new ParametrosIncorrectosException()
                    };
                }
                /// <summary>
                /// Convierte a modelo de respuesta
                /// </summary>
                public static ActividadesDameFichaOkActividadSubtareaTipo? AModeloDeRespuesta(PA.IActividadesDameFicha.Actividad.ActividadSubtarea.ActividadSubtareaTipo? p_valor)
                {
                    // A null input gives null without reaching the switch. A non-null value
                    // follows the same rules as the non-nullable overload, including the exception
                    // for unmapped values. Keep the two sets of arms identical so both overloads
                    // map the same way.
                    return p_valor == null ? null : p_valor.Value switch
                    {
                        PA.IActividadesDameFicha.Actividad.ActividadSubtarea.ActividadSubtareaTipo.Unica => ActividadesDameFichaOkActividadSubtareaTipo.Unica,
                        PA.IActividadesDameFicha.Actividad.ActividadSubtarea.ActividadSubtareaTipo.Inicial => ActividadesDameFichaOkActividadSubtareaTipo.Inicial,
                        PA.IActividadesDameFicha.Actividad.ActividadSubtarea.ActividadSubtareaTipo.Diaria => ActividadesDameFichaOkActividadSubtareaTipo.Diaria,
                        _ => throw new ParametrosIncorrectosException()
                    };
                }
            }
        }

        /// <summary>
        /// Representa el tiempo de carga de un recurso o una subtarea
        /// </summary>
        [DataContract(Name = "ActividadesDameFichaOkActividadActividadesDameFichaOkActividadCarga")]
        public class ActividadesDameFichaOkActividadCarga
        {
            /// <summary>
            /// Fecha de inicio
            /// </summary>
            [Required]
            public DateTime Inicio { get; init; }
            /// <summary>
            /// Fecha de fin
            /// </summary>
            [Required]
            public DateTime Fin { get; init; }
            /// <summary>
            /// Tiempo en minutos
            /// </summary>
            [Required]
            public decimal Tiempo { get; init; }
            /// <summary>
            /// Constructor
            /// </summary>
            public ActividadesDameFichaOkActividadCarga(
                DateTime p_inicio,
                DateTime p_fin,
                decimal p_tiempo)
            {
                // Nothing checks that Inicio is not after Fin or that Tiempo matches the span
                // between them. The values are stored as received.
                Inicio = p_inicio;
                Fin = p_fin;
                Tiempo = p_tiempo;
            }
            /// <summary>
            /// Convierte a modelo de respuesta
            /// </summary>
            public static ActividadesDameFichaOkActividadCarga AModeloDeRespuesta(PA.IActividadesDameFicha.Actividad.ActividadCarga p_valor)
                => new(p_valor.Inicio, p_valor.Fin, p_valor.Tiempo);
        }

        /// <summary>
        /// Representa la necsidad de un articulo de un almacen
        /// </summary>
        [DataContract(Name = "ActividadesDameFichaOkActividadActividadesDameFichaOkActividadConsumo")]
        public class ActividadesDameFichaOkActividadConsumo
        {
            /// <summary>
            /// Código del artículo
            /// </summary>
            [Required]
            public string Articulo_cod { get; init; }
            /// <summary>
            /// Nombre del artículo
            /// </summary>
            [Required]
            public string Articulo_nom { get; init; }
            /// <summary>
            /// Descripción
            /// </summary>
            [MaxLength(40)]
            public string Articulo_des { get; init; }
            /// <summary>
            /// Nombre de la imagen
            /// </summary>
            [MaxLength(40)]
            public string Articulo_ima { get; init; }
            /// <summary>
            /// Unidad
            /// </summary>
            [Required]
            [MaxLength(10)]
            public string Articulo_uni { get; init; }
            /// <summary>
            /// Cantidad
            /// </summary>
            [Required]
            public decimal Cantidad { get; init; }
            /// <summary>
            /// Constructor
            /// </summary>
            public ActividadesDameFichaOkActividadConsumo(
                string p_articulo_cod,
                string p_articulo_nom,
                string p_articulo_des,
                string p_articulo_ima,
                string p_articulo_uni,
                decimal p_cantidad)
            {
                // The MaxLength limits of 40 and 10 are not enforced here. Longer strings are
                // stored and serialized unchanged.
                Articulo_cod = p_articulo_cod;
                Articulo_nom = p_articulo_nom;
                Articulo_des = p_articulo_des;
                Articulo_ima = p_articulo_ima;
                Articulo_uni = p_articulo_uni;
                // Cantidad is copied as decimal with no sign check, so zero or negative quantities
                // pass through.
                Cantidad = p_cantidad;
            }
            /// <summary>
            /// Convierte a modelo de respuesta
            /// </summary>
            public static ActividadesDameFichaOkActividadConsumo AModeloDeRespuesta(PA.IActividadesDameFicha.Actividad.ActividadConsumo p_valor)
                => new(p_valor.Articulo_cod, p_valor.Articulo_nom, p_valor.Articulo_des, p_valor.Articulo_ima, p_valor.Articulo_uni, p_valor.Cantidad);
        }

        /// <summary>
        /// Representa la producción de un articulo de un almacen
        /// </summary>
        [DataContract(Name = "ActividadesDameFichaOkActividadActividadesDameFichaOkActividadProducto")]
        public class ActividadesDameFichaOkActividadProducto
        {
            /// <summary>
            /// Código del artículo
            /// </summary>
            [Required]
            public string Articulo_cod { get; init; }
            /// <summary>
            /// Nombre del artículo
            /// </summary>
            [Required]
            public string Articulo_nom { get; init; }
            /// <summary>
            /// Descripción
            /// </summary>
            [MaxLength(40)]
            public string Articulo_des { get; init; }
            /// <summary>
            /// Nombre de la imagen
            /// </summary>
            [MaxLength(40)]
            public string Articulo_ima { get; init; }
            /// <summary>
            /// Unidad
            /// </summary>
            [Required]
            [MaxLength(10)]
            public string Articulo_uni { get; init; }
            /// <summary>
            /// Cantidad
            /// </summary>
            [Required]
            public decimal Cantidad { get; init; }
            /// <summary>
            /// Constructor
            /// </summary>
            public ActividadesDameFichaOkActividadProducto(
                string p_articulo_cod,
                string p_articulo_nom,
                string p_articulo_des,
                string p_articulo_ima,
                string p_articulo_uni,
                decimal p_cantidad)
            {
                // Products are built like consumptions, with the same unenforced length limits.
                Articulo_cod = p_articulo_cod;
                Articulo_nom = p_articulo_nom;
                Articulo_des = p_articulo_des;
                Articulo_ima = p_articulo_ima;
                Articulo_uni = p_articulo_uni;
                // Cantidad is copied as decimal with no sign check.
                Cantidad = p_cantidad;
            }
            /// <summary>
            /// Convierte a modelo de respuesta
            /// </summary>
            public static ActividadesDameFichaOkActividadProducto AModeloDeRespuesta(PA.IActividadesDameFicha.Actividad.ActividadProducto p_valor)
                => new(p_valor.Articulo_cod, p_valor.Articulo_nom, p_valor.Articulo_des, p_valor.Articulo_ima, p_valor.Articulo_uni, p_valor.Cantidad);
        }
    }
}
