/*
 * Builds the outgoing response shape for one Actividad. The top-level record holds codes, flags,
 * optional dates and a decimal time. Nested record types hold its Tarea, groups, resources,
 * dependencies, dependents, subtasks, loads, consumptions and products. The static
 * AModeloDeRespuesta on the outer class reads an IActividadesUne.Actividad, copies its scalar
 * members, and passes each nested object or collection element to the matching nested type's own
 * AModeloDeRespuesta, collecting the results into arrays with LINQ. Every property is init-only
 * and filled once through a positional constructor, so validation limits live only in
 * DataAnnotations attributes while the mappers themselves check nothing except a null Tarea and
 * unknown subtask Tipo values.
 */
using System.Collections.Generic;
using System.Linq;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades;

namespace Dalrazo.Planner.Api.Controladores.Actividades
{
    /// <summary>
    /// Response record for one activity. The constructor assigns all twenty-seven init-only
    /// properties, and AModeloDeRespuesta builds an instance by supplying each argument in that
    /// same positional order.
    /// </summary>
    [System.Runtime.Serialization.DataContract(Name = "ActividadesUneOkActividad")]
    public class ActividadesUneOkActividad
    {
        /// <summary>
        /// Required marks Cod as mandatory for DataAnnotations validation, which rejects null and,
        /// by default, empty or whitespace-only strings; the constructor itself stores whatever it
        /// is given.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required()]
        public string Cod
        {
            get;
            init;
        }

        [System.ComponentModel.DataAnnotations.Required()]
        public string Escenario_cod
        {
            get;
            init;
        }

        /// <summary>
        /// Tarea_cod is copied independently of the nested Tarea object, so nothing in this file
        /// makes it equal Tarea.Cod.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required()]
        public string Tarea_cod
        {
            get;
            init;
        }

        /// <summary>
        /// Siguiente_cod and Previa_cod carry no Required attribute and come from nullable
        /// constructor parameters, so readers of a built instance must expect null in either.
        /// </summary>
        public string Siguiente_cod
        {
            get;
            init;
        }

        public string Previa_cod
        {
            get;
            init;
        }

        /// <summary>
        /// Required on a non-nullable bool only checks for null, which a bool never is, so false
        /// passes validation just as true does.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required()]
        public bool Subcontratada
        {
            get;
            init;
        }

        [System.ComponentModel.DataAnnotations.Required()]
        public bool Bloqueada
        {
            get;
            init;
        }

        /// <summary>
        /// Avisos and Avisos_ignorados are two independent flags copied separately; nothing here
        /// makes one imply the other.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required()]
        public bool Avisos
        {
            get;
            init;
        }

        [System.ComponentModel.DataAnnotations.Required()]
        public bool Avisos_ignorados
        {
            get;
            init;
        }

        /// <summary>
        /// The seven nullable dates from Plazo to Fin are copied as they are read, each may be null
        /// on its own, and no ordering between them is checked, so Inicio_min later than Inicio_max
        /// is kept unchanged.
        /// </summary>
        public System.DateTime? Plazo
        {
            get;
            init;
        }

        public System.DateTime? Inicio_min
        {
            get;
            init;
        }

        public System.DateTime? Inicio_max
        {
            get;
            init;
        }

        public System.DateTime? Fin_min
        {
            get;
            init;
        }

        public System.DateTime? Fin_max
        {
            get;
            init;
        }

        public System.DateTime? Inicio
        {
            get;
            init;
        }

        public System.DateTime? Fin
        {
            get;
            init;
        }

        /// <summary>
        /// Tiempo is a decimal copied without rounding or range checks; zero and negative values
        /// pass through unchanged.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required()]
        public decimal Tiempo
        {
            get;
            init;
        }

        /// <summary>
        /// Tarea is the only single nested object; it is null when the source activity has none,
        /// because its mapper returns null for null input.
        /// </summary>
        public ActividadesUneOkActividadTarea Tarea
        {
            get;
            init;
        }

        /// <summary>
        /// Grupos_tareas and Grupos_recursos share one element type and one mapper, so a change to
        /// ActividadesUneOkActividadGrupo affects both lists.
        /// </summary>
        public ActividadesUneOkActividadGrupo[] Grupos_tareas
        {
            get;
            init;
        }

        public ActividadesUneOkActividadGrupo[] Grupos_recursos
        {
            get;
            init;
        }

        /// <summary>
        /// Each collection property is null when the matching source collection is null and an
        /// empty array when the source is empty, because the mapper applies ?. before Select and
        /// ToArray.
        /// </summary>
        public ActividadesUneOkActividadRecurso[] Recursos
        {
            get;
            init;
        }

        public ActividadesUneOkActividadDependencia[] Dependencias
        {
            get;
            init;
        }

        public ActividadesUneOkActividadDependiente[] Dependientes
        {
            get;
            init;
        }

        public ActividadesUneOkActividadSubtarea[] Subtareas
        {
            get;
            init;
        }

        public ActividadesUneOkActividadCarga[] Cargas
        {
            get;
            init;
        }

        public ActividadesUneOkActividadConsumo[] Consumos
        {
            get;
            init;
        }

        public ActividadesUneOkActividadProducto[] Productos
        {
            get;
            init;
        }

        /// <summary>
        /// constructor
        /// </summary>
        public ActividadesUneOkActividad(string p_cod, string p_escenario_cod, string p_tarea_cod, string? p_siguiente_cod, string? p_previa_cod, bool p_subcontratada, bool p_bloqueada, bool p_avisos, bool p_avisos_ignorados, System.DateTime? p_plazo, System.DateTime? p_inicio_min, System.DateTime? p_inicio_max, System.DateTime? p_fin_min, System.DateTime? p_fin_max, System.DateTime? p_inicio, System.DateTime? p_fin, decimal p_tiempo, ActividadesUneOkActividadTarea? p_tarea, ActividadesUneOkActividadGrupo[]? p_grupos_tareas, ActividadesUneOkActividadGrupo[]? p_grupos_recursos, ActividadesUneOkActividadRecurso[]? p_recursos, ActividadesUneOkActividadDependencia[]? p_dependencias, ActividadesUneOkActividadDependiente[]? p_dependientes, ActividadesUneOkActividadSubtarea[]? p_subtareas, ActividadesUneOkActividadCarga[]? p_cargas, ActividadesUneOkActividadConsumo[]? p_consumos, ActividadesUneOkActividadProducto[]? p_productos)
        {
            // Assignment is positional and many neighbouring parameters share a type (strings,
            // bools, nullable dates), so swapped arguments at a call site still compile; keep
            // AModeloDeRespuesta in the same order when adding or moving a parameter.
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
            // Arrays are stored by reference, so the instance shares them with the caller that
            // passed them in.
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
        /// Crea un objeto con los datos de respuesta
        /// </summary>
        public static ActividadesUneOkActividad AModeloDeRespuesta(IActividadesUne.Actividad p_valor)
        {
            // Scalar members are read into locals first and passed to the constructor together at
            // the end; none of these locals depends on another.
            string o_cod = p_valor.Cod;
            string o_escenario_cod = p_valor.Escenario_cod;
            string o_tarea_cod = p_valor.Tarea_cod;
            string? o_siguiente_cod = p_valor.Siguiente_cod;
            string? o_previa_cod = p_valor.Previa_cod;
            bool o_subcontratada = p_valor.Subcontratada;
            bool o_bloqueada = p_valor.Bloqueada;
            bool o_avisos = p_valor.Avisos;
            bool o_avisos_ignorados = p_valor.Avisos_ignorados;
            System.DateTime? o_plazo = p_valor.Plazo;
            System.DateTime? o_inicio_min = p_valor.Inicio_min;
            System.DateTime? o_inicio_max = p_valor.Inicio_max;
            System.DateTime? o_fin_min = p_valor.Fin_min;
            System.DateTime? o_fin_max = p_valor.Fin_max;
            System.DateTime? o_inicio = p_valor.Inicio;
            System.DateTime? o_fin = p_valor.Fin;
            decimal o_tiempo = p_valor.Tiempo;
            // The Tarea mapper returns null for a null source, so a missing Tarea yields a null
            // property rather than an exception, unlike the collection element mappers.
            ActividadesUneOkActividadTarea? o_tarea = ActividadesUneOkActividadTarea.AModeloDeRespuesta(p_valor.Tarea);
            // When Grupos_tareas is null the ?. short-circuits the whole chain and the local stays
            // null; otherwise ToArray runs the Select at once, so mapping errors surface inside
            // this method. A source of three groups yields a new three-element array in the same
            // order.
            ActividadesUneOkActividadGrupo[]? o_grupos_tareas = p_valor.Grupos_tareas?.Select<IActividadesUne.Actividad.ActividadGrupo, ActividadesUneOkActividadGrupo>(p_valor_Grupos_tareas_sub =>
            {
                return ActividadesUneOkActividadGrupo.AModeloDeRespuesta(p_valor_Grupos_tareas_sub);
            }).ToArray();
            // Same pattern as Grupos_tareas, with the same element mapper applied to the
            // resource-group list.
            ActividadesUneOkActividadGrupo[]? o_grupos_recursos = p_valor.Grupos_recursos?.Select<IActividadesUne.Actividad.ActividadGrupo, ActividadesUneOkActividadGrupo>(p_valor_Grupos_recursos_sub =>
            {
                return ActividadesUneOkActividadGrupo.AModeloDeRespuesta(p_valor_Grupos_recursos_sub);
            }).ToArray();
            // Element mappers read members of their argument directly, so a null element inside a
            // non-null collection throws NullReferenceException here rather than producing a null
            // array entry.
            ActividadesUneOkActividadRecurso[]? o_recursos = p_valor.Recursos?.Select<IActividadesUne.Actividad.ActividadRecurso, ActividadesUneOkActividadRecurso>(p_valor_Recursos_sub =>
            {
                return ActividadesUneOkActividadRecurso.AModeloDeRespuesta(p_valor_Recursos_sub);
            }).ToArray();
            // Dependencias and Dependientes have the same fields but separate source and response
            // types, so each needs its own mapper call.
            ActividadesUneOkActividadDependencia[]? o_dependencias = p_valor.Dependencias?.Select<IActividadesUne.Actividad.ActividadDependencia, ActividadesUneOkActividadDependencia>(p_valor_Dependencias_sub =>
            {
                return ActividadesUneOkActividadDependencia.AModeloDeRespuesta(p_valor_Dependencias_sub);
            }).ToArray();
            ActividadesUneOkActividadDependiente[]? o_dependientes = p_valor.Dependientes?.Select<IActividadesUne.Actividad.ActividadDependiente, ActividadesUneOkActividadDependiente>(p_valor_Dependientes_sub =>
            {
                return ActividadesUneOkActividadDependiente.AModeloDeRespuesta(p_valor_Dependientes_sub);
            }).ToArray();
            // Each subtask's Tipo is converted as it is mapped. An unrecognised Tipo throws
            // ParametrosIncorrectosException from inside this Select, and because ToArray forces
            // evaluation here, the exception leaves the method before the final constructor call
            // and no response object is returned.
            ActividadesUneOkActividadSubtarea[]? o_subtareas = p_valor.Subtareas?.Select<IActividadesUne.Actividad.ActividadSubtarea, ActividadesUneOkActividadSubtarea>(p_valor_Subtareas_sub =>
            {
                return ActividadesUneOkActividadSubtarea.AModeloDeRespuesta(p_valor_Subtareas_sub);
            }).ToArray();
            // Cargas are copied element by element, each with its two dates and Tiempo, in source
            // order.
            ActividadesUneOkActividadCarga[]? o_cargas = p_valor.Cargas?.Select<IActividadesUne.Actividad.ActividadCarga, ActividadesUneOkActividadCarga>(p_valor_Cargas_sub =>
            {
                return ActividadesUneOkActividadCarga.AModeloDeRespuesta(p_valor_Cargas_sub);
            }).ToArray();
            // Consumos and Productos use separate response types with identical fields, and both
            // copy article data and Cantidad unchanged.
            ActividadesUneOkActividadConsumo[]? o_consumos = p_valor.Consumos?.Select<IActividadesUne.Actividad.ActividadConsumo, ActividadesUneOkActividadConsumo>(p_valor_Consumos_sub =>
            {
                return ActividadesUneOkActividadConsumo.AModeloDeRespuesta(p_valor_Consumos_sub);
            }).ToArray();
            ActividadesUneOkActividadProducto[]? o_productos = p_valor.Productos?.Select<IActividadesUne.Actividad.ActividadProducto, ActividadesUneOkActividadProducto>(p_valor_Productos_sub =>
            {
                return ActividadesUneOkActividadProducto.AModeloDeRespuesta(p_valor_Productos_sub);
            }).ToArray();

            // All twenty-seven values are passed positionally, so this call must follow the
            // constructor's parameter order exactly.
            return new ActividadesUneOkActividad(o_cod, o_escenario_cod, o_tarea_cod, o_siguiente_cod, o_previa_cod, o_subcontratada, o_bloqueada, o_avisos, o_avisos_ignorados, o_plazo, o_inicio_min, o_inicio_max, o_fin_min, o_fin_max, o_inicio, o_fin, o_tiempo, o_tarea, o_grupos_tareas, o_grupos_recursos, o_recursos, o_dependencias, o_dependientes, o_subtareas, o_cargas, o_consumos, o_productos);
        }

        /// <summary>
        /// Record for the activity's Tarea. The DataContract Name is a fixed string prefixed with
        /// the outer class name, so renaming the C# class leaves the contract name unchanged.
        /// </summary>
        [System.Runtime.Serialization.DataContract(Name = "ActividadesUneOkActividadActividadesUneOkActividadTarea")]
        public class ActividadesUneOkActividadTarea
        {
            [System.ComponentModel.DataAnnotations.Required()]
            public string Cod
            {
                get;
                init;
            }

            [System.ComponentModel.DataAnnotations.Required()]
            public string Planificacion_cod
            {
                get;
                init;
            }

            /// <summary>
            /// Nombre is required and capped at 40 characters, but only DataAnnotations validation
            /// checks the cap; the constructor and mapper copy longer values unchanged.
            /// </summary>
            [System.ComponentModel.DataAnnotations.Required()]
            [System.ComponentModel.DataAnnotations.MaxLength(40)]
            public string Nombre
            {
                get;
                init;
            }

            /// <summary>
            /// Descripcion is optional and, when present, also capped at 40 characters; MaxLength
            /// treats null as valid.
            /// </summary>
            [System.ComponentModel.DataAnnotations.MaxLength(40)]
            public string? Descripcion
            {
                get;
                init;
            }

            /// <summary>
            /// Imagen is optional and has no length limit.
            /// </summary>
            public string? Imagen
            {
                get;
                init;
            }

            [System.ComponentModel.DataAnnotations.Required()]
            public string Categoria_cod
            {
                get;
                init;
            }

            [System.ComponentModel.DataAnnotations.Required()]
            public string Categoria_nom
            {
                get;
                init;
            }

            /// <summary>
            /// Creacion is a non-nullable DateTime, so Required cannot fail on it; Plazo below is
            /// nullable and optional.
            /// </summary>
            [System.ComponentModel.DataAnnotations.Required()]
            public System.DateTime Creacion
            {
                get;
                init;
            }

            public System.DateTime? Plazo
            {
                get;
                init;
            }

            [System.ComponentModel.DataAnnotations.Required()]
            public bool Subcontratada
            {
                get;
                init;
            }

            /// <summary>
            /// Datos_extra is an optional string-to-string dictionary, and the constructor stores
            /// the reference it receives, so the response shares whatever dictionary instance the
            /// mapper passes in.
            /// </summary>
            public Dictionary<string, string>? Datos_extra
            {
                get;
                init;
            }

            /// <summary>
            /// constructor
            /// </summary>
            public ActividadesUneOkActividadTarea(string p_cod, string p_planificacion_cod, string p_nombre, string? p_descripcion, string? p_imagen, string p_categoria_cod, string p_categoria_nom, System.DateTime p_creacion, System.DateTime? p_plazo, bool p_subcontratada, Dictionary<string, string>? p_datos_extra)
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
            /// Crea un objeto con los datos de respuesta
            /// </summary>
            public static ActividadesUneOkActividadTarea? AModeloDeRespuesta(IActividadesUne.Actividad.ActividadTarea p_valor)
            {
                // The parameter type is non-nullable, yet the method tests for null and returns
                // null, which lets the outer mapper pass a missing Tarea straight through.
                if (p_valor != null)
                    return new ActividadesUneOkActividadTarea(p_valor.Cod, p_valor.Planificacion_cod, p_valor.Nombre, p_valor.Descripcion, p_valor.Imagen, p_valor.Categoria_cod, p_valor.Categoria_nom, p_valor.Creacion, p_valor.Plazo, p_valor.Subcontratada, p_valor.Datos_extra);
                else
                    return null;
            }
        }

        /// <summary>
        /// Group record used for both Grupos_tareas and Grupos_recursos; it has the Tarea record's
        /// fields except Creacion, Plazo and Subcontratada.
        /// </summary>
        [System.Runtime.Serialization.DataContract(Name = "ActividadesUneOkActividadActividadesUneOkActividadGrupo")]
        public class ActividadesUneOkActividadGrupo
        {
            [System.ComponentModel.DataAnnotations.Required()]
            public string Cod
            {
                get;
                init;
            }

            [System.ComponentModel.DataAnnotations.Required()]
            public string Planificacion_cod
            {
                get;
                init;
            }

            [System.ComponentModel.DataAnnotations.Required()]
            [System.ComponentModel.DataAnnotations.MaxLength(40)]
            public string Nombre
            {
                get;
                init;
            }

            [System.ComponentModel.DataAnnotations.MaxLength(40)]
            public string? Descripcion
            {
                get;
                init;
            }

            public string? Imagen
            {
                get;
                init;
            }

            [System.ComponentModel.DataAnnotations.Required()]
            public string Categoria_cod
            {
                get;
                init;
            }

            [System.ComponentModel.DataAnnotations.Required()]
            public string Categoria_nom
            {
                get;
                init;
            }

            public Dictionary<string, string>? Datos_extra
            {
                get;
                init;
            }

            /// <summary>
            /// constructor
            /// </summary>
            public ActividadesUneOkActividadGrupo(string p_cod, string p_planificacion_cod, string p_nombre, string? p_descripcion, string? p_imagen, string p_categoria_cod, string p_categoria_nom, Dictionary<string, string>? p_datos_extra)
            {
                // Categoria_cod and Categoria_nom are adjacent string parameters, so the wrong
                // order would still compile; the mapper below lists them in the same order as
                // here.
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
            /// Crea un objeto con los datos de respuesta
            /// </summary>
            public static ActividadesUneOkActividadGrupo AModeloDeRespuesta(IActividadesUne.Actividad.ActividadGrupo p_valor)
            {
                // There is no null check here, so p_valor must be non-null because its members are
                // read directly.
                return new ActividadesUneOkActividadGrupo(p_valor.Cod, p_valor.Planificacion_cod, p_valor.Nombre, p_valor.Descripcion, p_valor.Imagen, p_valor.Categoria_cod, p_valor.Categoria_nom, p_valor.Datos_extra);
            }
        }

        /// <summary>
        /// Resource entry holding its Tarea code, the integers N_recurso and N_opcion, a Tipo
        /// string, the resource's code, name and decimal Recurso_por, optional Recurso_des and
        /// Recurso_ima texts, and its category.
        /// </summary>
        [System.Runtime.Serialization.DataContract(Name = "ActividadesUneOkActividadActividadesUneOkActividadRecurso")]
        public class ActividadesUneOkActividadRecurso
        {
            [System.ComponentModel.DataAnnotations.Required()]
            public string Tarea_cod
            {
                get;
                init;
            }

            /// <summary>
            /// N_recurso and N_opcion are plain ints copied without range checks; Required never
            /// fails on them because an int is never null.
            /// </summary>
            [System.ComponentModel.DataAnnotations.Required()]
            public int N_recurso
            {
                get;
                init;
            }

            [System.ComponentModel.DataAnnotations.Required()]
            public int N_opcion
            {
                get;
                init;
            }

            [System.ComponentModel.DataAnnotations.Required()]
            public string Tipo
            {
                get;
                init;
            }

            [System.ComponentModel.DataAnnotations.Required()]
            public string Recurso_cod
            {
                get;
                init;
            }

            [System.ComponentModel.DataAnnotations.Required()]
            public string Recurso_nom
            {
                get;
                init;
            }

            /// <summary>
            /// Recurso_por is a decimal copied exactly as read, with no scaling or bounds.
            /// </summary>
            [System.ComponentModel.DataAnnotations.Required()]
            public decimal Recurso_por
            {
                get;
                init;
            }

            /// <summary>
            /// Recurso_des and Recurso_ima are the only optional fields in this record and carry no
            /// length limit.
            /// </summary>
            public string? Recurso_des
            {
                get;
                init;
            }

            public string? Recurso_ima
            {
                get;
                init;
            }

            [System.ComponentModel.DataAnnotations.Required()]
            public string Categoria_cod
            {
                get;
                init;
            }

            [System.ComponentModel.DataAnnotations.Required()]
            public string Categoria_nom
            {
                get;
                init;
            }

            /// <summary>
            /// constructor
            /// </summary>
            public ActividadesUneOkActividadRecurso(string p_tarea_cod, int p_n_recurso, int p_n_opcion, string p_tipo, string p_recurso_cod, string p_recurso_nom, decimal p_recurso_por, string? p_recurso_des, string? p_recurso_ima, string p_categoria_cod, string p_categoria_nom)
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

            /// <summary>
            /// Crea un objeto con los datos de respuesta
            /// </summary>
            public static ActividadesUneOkActividadRecurso AModeloDeRespuesta(IActividadesUne.Actividad.ActividadRecurso p_valor)
            {
                // Eleven values are copied in constructor order; the adjacent strings Tipo,
                // Recurso_cod and Recurso_nom depend on that order matching.
                return new ActividadesUneOkActividadRecurso(p_valor.Tarea_cod, p_valor.N_recurso, p_valor.N_opcion, p_valor.Tipo, p_valor.Recurso_cod, p_valor.Recurso_nom, p_valor.Recurso_por, p_valor.Recurso_des, p_valor.Recurso_ima, p_valor.Categoria_cod, p_valor.Categoria_nom);
            }
        }

        /// <summary>
        /// Record for one entry of Dependencias. Its fields and validation attributes match
        /// ActividadesUneOkActividadTarea, but it is a separate type mapped from
        /// ActividadDependencia.
        /// </summary>
        [System.Runtime.Serialization.DataContract(Name = "ActividadesUneOkActividadActividadesUneOkActividadDependencia")]
        public class ActividadesUneOkActividadDependencia
        {
            [System.ComponentModel.DataAnnotations.Required()]
            public string Cod
            {
                get;
                init;
            }

            [System.ComponentModel.DataAnnotations.Required()]
            public string Planificacion_cod
            {
                get;
                init;
            }

            [System.ComponentModel.DataAnnotations.Required()]
            [System.ComponentModel.DataAnnotations.MaxLength(40)]
            public string Nombre
            {
                get;
                init;
            }

            [System.ComponentModel.DataAnnotations.MaxLength(40)]
            public string? Descripcion
            {
                get;
                init;
            }

            public string? Imagen
            {
                get;
                init;
            }

            [System.ComponentModel.DataAnnotations.Required()]
            public string Categoria_cod
            {
                get;
                init;
            }

            [System.ComponentModel.DataAnnotations.Required()]
            public string Categoria_nom
            {
                get;
                init;
            }

            [System.ComponentModel.DataAnnotations.Required()]
            public System.DateTime Creacion
            {
                get;
                init;
            }

            public System.DateTime? Plazo
            {
                get;
                init;
            }

            [System.ComponentModel.DataAnnotations.Required()]
            public bool Subcontratada
            {
                get;
                init;
            }

            public Dictionary<string, string>? Datos_extra
            {
                get;
                init;
            }

            /// <summary>
            /// constructor
            /// </summary>
            public ActividadesUneOkActividadDependencia(string p_cod, string p_planificacion_cod, string p_nombre, string? p_descripcion, string? p_imagen, string p_categoria_cod, string p_categoria_nom, System.DateTime p_creacion, System.DateTime? p_plazo, bool p_subcontratada, Dictionary<string, string>? p_datos_extra)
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
            /// Crea un objeto con los datos de respuesta
            /// </summary>
            public static ActividadesUneOkActividadDependencia AModeloDeRespuesta(IActividadesUne.Actividad.ActividadDependencia p_valor)
            {
                // Copies the eleven fields one to one, so p_valor must be non-null.
                return new ActividadesUneOkActividadDependencia(p_valor.Cod, p_valor.Planificacion_cod, p_valor.Nombre, p_valor.Descripcion, p_valor.Imagen, p_valor.Categoria_cod, p_valor.Categoria_nom, p_valor.Creacion, p_valor.Plazo, p_valor.Subcontratada, p_valor.Datos_extra);
            }
        }

        /// <summary>
        /// Record for one entry of Dependientes, with the same shape as
        /// ActividadesUneOkActividadDependencia but a separate type, so changing one does not
        /// change the other.
        /// </summary>
        [System.Runtime.Serialization.DataContract(Name = "ActividadesUneOkActividadActividadesUneOkActividadDependiente")]
        public class ActividadesUneOkActividadDependiente
        {
            [System.ComponentModel.DataAnnotations.Required()]
            public string Cod
            {
                get;
                init;
            }

            [System.ComponentModel.DataAnnotations.Required()]
            public string Planificacion_cod
            {
                get;
                init;
            }

            [System.ComponentModel.DataAnnotations.Required()]
            [System.ComponentModel.DataAnnotations.MaxLength(40)]
            public string Nombre
            {
                get;
                init;
            }

            [System.ComponentModel.DataAnnotations.MaxLength(40)]
            public string? Descripcion
            {
                get;
                init;
            }

            public string? Imagen
            {
                get;
                init;
            }

            [System.ComponentModel.DataAnnotations.Required()]
            public string Categoria_cod
            {
                get;
                init;
            }

            [System.ComponentModel.DataAnnotations.Required()]
            public string Categoria_nom
            {
                get;
                init;
            }

            [System.ComponentModel.DataAnnotations.Required()]
            public System.DateTime Creacion
            {
                get;
                init;
            }

            public System.DateTime? Plazo
            {
                get;
                init;
            }

            [System.ComponentModel.DataAnnotations.Required()]
            public bool Subcontratada
            {
                get;
                init;
            }

            public Dictionary<string, string>? Datos_extra
            {
                get;
                init;
            }

            /// <summary>
            /// constructor
            /// </summary>
            public ActividadesUneOkActividadDependiente(string p_cod, string p_planificacion_cod, string p_nombre, string? p_descripcion, string? p_imagen, string p_categoria_cod, string p_categoria_nom, System.DateTime p_creacion, System.DateTime? p_plazo, bool p_subcontratada, Dictionary<string, string>? p_datos_extra)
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
            /// Crea un objeto con los datos de respuesta
            /// </summary>
            public static ActividadesUneOkActividadDependiente AModeloDeRespuesta(IActividadesUne.Actividad.ActividadDependiente p_valor)
            {
                // Copies the eleven fields one to one from ActividadDependiente, so p_valor must
                // be non-null.
                return new ActividadesUneOkActividadDependiente(p_valor.Cod, p_valor.Planificacion_cod, p_valor.Nombre, p_valor.Descripcion, p_valor.Imagen, p_valor.Categoria_cod, p_valor.Categoria_nom, p_valor.Creacion, p_valor.Plazo, p_valor.Subcontratada, p_valor.Datos_extra);
            }
        }

        /// <summary>
        /// Subtask entry holding its parent Tarea code, its own code and name, a decimal Tiempo, an
        /// Ajustable flag, and a Tipo from the three-value enum declared inside this class.
        /// </summary>
        [System.Runtime.Serialization.DataContract(Name = "ActividadesUneOkActividadActividadesUneOkActividadSubtarea")]
        public class ActividadesUneOkActividadSubtarea
        {
            [System.ComponentModel.DataAnnotations.Required()]
            public string Tarea_cod
            {
                get;
                init;
            }

            [System.ComponentModel.DataAnnotations.Required()]
            public string Subtarea_cod
            {
                get;
                init;
            }

            [System.ComponentModel.DataAnnotations.Required()]
            public string Subtarea_nom
            {
                get;
                init;
            }

            /// <summary>
            /// Tiempo is copied unchanged, with no rounding applied by the mapper.
            /// </summary>
            [System.ComponentModel.DataAnnotations.Required()]
            public decimal Tiempo
            {
                get;
                init;
            }

            [System.ComponentModel.DataAnnotations.Required()]
            public bool Ajustable
            {
                get;
                init;
            }

            /// <summary>
            /// Tipo uses the response-side enum, so the source enum value must be converted before
            /// construction.
            /// </summary>
            [System.ComponentModel.DataAnnotations.Required()]
            public ActividadesUneOkActividadSubtareaTipo Tipo
            {
                get;
                init;
            }

            /// <summary>
            /// constructor
            /// </summary>
            public ActividadesUneOkActividadSubtarea(string p_tarea_cod, string p_subtarea_cod, string p_subtarea_nom, decimal p_tiempo, bool p_ajustable, ActividadesUneOkActividadSubtareaTipo p_tipo)
            {
                Tarea_cod = p_tarea_cod;
                Subtarea_cod = p_subtarea_cod;
                Subtarea_nom = p_subtarea_nom;
                Tiempo = p_tiempo;
                Ajustable = p_ajustable;
                Tipo = p_tipo;
            }

            /// <summary>
            /// Crea un objeto con los datos de respuesta
            /// </summary>
            public static ActividadesUneOkActividadSubtarea AModeloDeRespuesta(IActividadesUne.Actividad.ActividadSubtarea p_valor)
            {
                // The Tipo conversion runs while the constructor arguments are evaluated. If it
                // throws, no subtask object is created and the exception propagates out of the
                // outer AModeloDeRespuesta.
                return new ActividadesUneOkActividadSubtarea(p_valor.Tarea_cod, p_valor.Subtarea_cod, p_valor.Subtarea_nom, p_valor.Tiempo, p_valor.Ajustable, ActividadesUneOkActividadSubtareaTipoExtensiones.AModeloDeRespuesta(p_valor.Tipo));
            }

            /// <summary>
            /// The JsonConverter attribute routes System.Text.Json serialization of this enum
            /// through the named converter type; the EnumMember values give each member's text, and
            /// each here is identical to its member name.
            /// </summary>
            [System.Text.Json.Serialization.JsonConverter(typeof(System.Text.Json.Serialization.JsonStringEnumMemberConverter))]
            [System.Runtime.Serialization.DataContract(Name = "ActividadesUneOkActividad.ActividadesUneOkActividadSubtareaActividadesUneOkActividadSubtareaTipo")]
            public enum ActividadesUneOkActividadSubtareaTipo
            {
                /// <summary>
                /// Member order sets the underlying numbers (Unica 0, Inicial 1, Diaria 2), but the
                /// conversion below matches members by name, so reordering either enum leaves
                /// mapping results unchanged.
                /// </summary>
                [System.Runtime.Serialization.EnumMember(Value = "Unica")]
                Unica,

                [System.Runtime.Serialization.EnumMember(Value = "Inicial")]
                Inicial,

                [System.Runtime.Serialization.EnumMember(Value = "Diaria")]
                Diaria,
            }

            /// <summary>
            /// Conversion helpers from the source subtask enum to the response enum. The methods
            /// take no this parameter, so they are called by class name, as in the Subtarea mapper
            /// above.
            /// </summary>
            public static class ActividadesUneOkActividadSubtareaTipoExtensiones
            {
                /// <summary>
                /// Devuelve el tipo de respuesta correspondiente al valor indicado
                /// </summary>
                public static ActividadesUneOkActividadSubtareaTipo AModeloDeRespuesta(IActividadesUne.Actividad.ActividadSubtarea.ActividadSubtareaTipo p_valor)
                {
                    // Each source member maps to the response member of the same name. Any other
                    // value, such as a number cast to the enum that matches no declared member,
                    // reaches the discard arm and throws ParametrosIncorrectosException; a member
                    // added to the source enum without an arm here throws the same way.
                    return p_valor switch
                    {
                        IActividadesUne.Actividad.ActividadSubtarea.ActividadSubtareaTipo.Unica => ActividadesUneOkActividadSubtareaTipo.Unica,
                        IActividadesUne.Actividad.ActividadSubtarea.ActividadSubtareaTipo.Inicial => ActividadesUneOkActividadSubtareaTipo.Inicial,
                        IActividadesUne.Actividad.ActividadSubtarea.ActividadSubtareaTipo.Diaria => ActividadesUneOkActividadSubtareaTipo.Diaria,
                        _ => throw new Dalrazo.CasosDeUso.Excepciones.ParametrosIncorrectosException(),
                    };
                }

                /// <summary>
                /// Devuelve el tipo de respuesta correspondiente al valor indicado
                /// </summary>
                public static ActividadesUneOkActividadSubtareaTipo? AModeloDeRespuesta(IActividadesUne.Actividad.ActividadSubtarea.ActividadSubtareaTipo? p_valor)
                {
                    // A null input returns null before the switch, so only non-null values can
                    // reach the throwing arm.
                    if (p_valor == null)
                        return null;

                    // This switch has the same three arms as the non-nullable overload, so the two
                    // must be kept in step when members change.
                    return p_valor.Value switch
                    {
                        IActividadesUne.Actividad.ActividadSubtarea.ActividadSubtareaTipo.Unica => ActividadesUneOkActividadSubtareaTipo.Unica,
                        IActividadesUne.Actividad.ActividadSubtarea.ActividadSubtareaTipo.Inicial => ActividadesUneOkActividadSubtareaTipo.Inicial,
                        IActividadesUne.Actividad.ActividadSubtarea.ActividadSubtareaTipo.Diaria => ActividadesUneOkActividadSubtareaTipo.Diaria,
                        _ => throw new Dalrazo.CasosDeUso.Excepciones.ParametrosIncorrectosException(),
                    };
                }
            }
        }

        /// <summary>
        /// Load entry made of a non-nullable start and end DateTime and a decimal Tiempo.
        /// </summary>
        [System.Runtime.Serialization.DataContract(Name = "ActividadesUneOkActividadActividadesUneOkActividadCarga")]
        public class ActividadesUneOkActividadCarga
        {
            [System.ComponentModel.DataAnnotations.Required()]
            public System.DateTime Inicio
            {
                get;
                init;
            }

            [System.ComponentModel.DataAnnotations.Required()]
            public System.DateTime Fin
            {
                get;
                init;
            }

            [System.ComponentModel.DataAnnotations.Required()]
            public decimal Tiempo
            {
                get;
                init;
            }

            /// <summary>
            /// constructor
            /// </summary>
            public ActividadesUneOkActividadCarga(System.DateTime p_inicio, System.DateTime p_fin, decimal p_tiempo)
            {
                // The constructor stores Inicio and Fin without comparing them, so a Fin earlier
                // than Inicio is kept as given.
                Inicio = p_inicio;
                Fin = p_fin;
                Tiempo = p_tiempo;
            }

            /// <summary>
            /// Crea un objeto con los datos de respuesta
            /// </summary>
            public static ActividadesUneOkActividadCarga AModeloDeRespuesta(IActividadesUne.Actividad.ActividadCarga p_valor)
            {
                // Copies all three fields, so p_valor must be non-null.
                return new ActividadesUneOkActividadCarga(p_valor.Inicio, p_valor.Fin, p_valor.Tiempo);
            }
        }

        /// <summary>
        /// Consumption entry for one article, holding its code and name, optional Articulo_des and
        /// Articulo_ima texts, a unit text, and a decimal Cantidad.
        /// </summary>
        [System.Runtime.Serialization.DataContract(Name = "ActividadesUneOkActividadActividadesUneOkActividadConsumo")]
        public class ActividadesUneOkActividadConsumo
        {
            [System.ComponentModel.DataAnnotations.Required()]
            public string Articulo_cod
            {
                get;
                init;
            }

            [System.ComponentModel.DataAnnotations.Required()]
            public string Articulo_nom
            {
                get;
                init;
            }

            /// <summary>
            /// Articulo_des is optional, and MaxLength(40) applies only when it is non-null;
            /// Articulo_ima below follows the same rule.
            /// </summary>
            [System.ComponentModel.DataAnnotations.MaxLength(40)]
            public string? Articulo_des
            {
                get;
                init;
            }

            [System.ComponentModel.DataAnnotations.MaxLength(40)]
            public string? Articulo_ima
            {
                get;
                init;
            }

            /// <summary>
            /// Articulo_uni is required and capped at 10 characters, the shortest limit in this
            /// file; only validation enforces the cap, while the mapper copies longer values
            /// unchanged.
            /// </summary>
            [System.ComponentModel.DataAnnotations.Required()]
            [System.ComponentModel.DataAnnotations.MaxLength(10)]
            public string Articulo_uni
            {
                get;
                init;
            }

            /// <summary>
            /// Cantidad is a decimal copied as given, so zero and negative amounts are not rejected
            /// here.
            /// </summary>
            [System.ComponentModel.DataAnnotations.Required()]
            public decimal Cantidad
            {
                get;
                init;
            }

            /// <summary>
            /// constructor
            /// </summary>
            public ActividadesUneOkActividadConsumo(string p_articulo_cod, string p_articulo_nom, string? p_articulo_des, string? p_articulo_ima, string p_articulo_uni, decimal p_cantidad)
            {
                Articulo_cod = p_articulo_cod;
                Articulo_nom = p_articulo_nom;
                Articulo_des = p_articulo_des;
                Articulo_ima = p_articulo_ima;
                Articulo_uni = p_articulo_uni;
                Cantidad = p_cantidad;
            }

            /// <summary>
            /// Crea un objeto con los datos de respuesta
            /// </summary>
            public static ActividadesUneOkActividadConsumo AModeloDeRespuesta(IActividadesUne.Actividad.ActividadConsumo p_valor)
            {
                // Six values are copied in constructor order, so p_valor must be non-null.
                return new ActividadesUneOkActividadConsumo(p_valor.Articulo_cod, p_valor.Articulo_nom, p_valor.Articulo_des, p_valor.Articulo_ima, p_valor.Articulo_uni, p_valor.Cantidad);
            }
        }

        /// <summary>
        /// Product entry with the same fields and limits as ActividadesUneOkActividadConsumo, kept
        /// as a separate type with its own contract name.
        /// </summary>
        [System.Runtime.Serialization.DataContract(Name = "ActividadesUneOkActividadActividadesUneOkActividadProducto")]
        public class ActividadesUneOkActividadProducto
        {
            [System.ComponentModel.DataAnnotations.Required()]
            public string Articulo_cod
            {
                get;
                init;
            }

            [System.ComponentModel.DataAnnotations.Required()]
            public string Articulo_nom
            {
                get;
                init;
            }

            [System.ComponentModel.DataAnnotations.MaxLength(40)]
            public string? Articulo_des
            {
                get;
                init;
            }

            [System.ComponentModel.DataAnnotations.MaxLength(40)]
            public string? Articulo_ima
            {
                get;
                init;
            }

            /// <summary>
            /// Articulo_uni again carries Required and MaxLength(10), matching the consumption
            /// record.
            /// </summary>
            [System.ComponentModel.DataAnnotations.Required()]
            [System.ComponentModel.DataAnnotations.MaxLength(10)]
            public string Articulo_uni
            {
                get;
                init;
            }

            [System.ComponentModel.DataAnnotations.Required()]
            public decimal Cantidad
            {
                get;
                init;
            }

            /// <summary>
            /// constructor
            /// </summary>
            public ActividadesUneOkActividadProducto(string p_articulo_cod, string p_articulo_nom, string? p_articulo_des, string? p_articulo_ima, string p_articulo_uni, decimal p_cantidad)
            {
                Articulo_cod = p_articulo_cod;
                Articulo_nom = p_articulo_nom;
                Articulo_des = p_articulo_des;
                Articulo_ima = p_articulo_ima;
                Articulo_uni = p_articulo_uni;
                Cantidad = p_cantidad;
            }

            /// <summary>
            /// Crea un objeto con los datos de respuesta
            /// </summary>
            public static ActividadesUneOkActividadProducto AModeloDeRespuesta(IActividadesUne.Actividad.ActividadProducto p_valor)
            {
                // Copies the six article fields one to one from ActividadProducto, so p_valor must
                // be non-null.
                return new ActividadesUneOkActividadProducto(p_valor.Articulo_cod, p_valor.Articulo_nom, p_valor.Articulo_des, p_valor.Articulo_ima, p_valor.Articulo_uni, p_valor.Cantidad);
            }
        }
    }
}
