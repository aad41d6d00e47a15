/*
 * Converts one IRecursosCrea.Recurso value, with its nested group and capacity items, into a tree
 * of init-only objects that carry DataContract names and DataAnnotations rules. The outer
 * AModeloDeRespuesta first reads each scalar field from the source. It then maps the Grupos and
 * Capacidades sequences item by item through the nested classes' own AModeloDeRespuesta methods
 * and passes everything to the constructor. The validation attributes are only declarations:
 * neither constructors nor mappers check them, so values are copied as they are.
 */
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Recursos;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;


namespace Dalrazo.Planner.Api.Controladores.Recursos
{
    /// <summary>
    /// The contract name equals the class name, while each nested class joins the outer and inner
    /// class names, so every contract name is distinct.
    /// </summary>
    [DataContract(Name = "RecursosCreaCreadoRecurso")]
    public class RecursosCreaCreadoRecurso
    {
        [Required]
        public string Cod { get; init; }

        [Required]
        public string Planificacion_cod { get; init; }

        /// <summary>
        /// Nombre fails Required when it is null, empty or whitespace, and fails MaxLength at 41
        /// characters, but only when a DataAnnotations validator runs on the object.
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
        /// Inicio and Fin are nullable here, unlike the dates in the capacity items, so a record
        /// may lack either end.
        /// </summary>
        public DateTime? Inicio { get; init; }

        public DateTime? Fin { get; init; }

        /// <summary>
        /// A decimal is a value type and is never null, so Required is met for every value,
        /// including 0.
        /// </summary>
        [Required]
        public decimal Tiempo { get; init; }
        public Dictionary<string, string> Datos_extra { get; init; }
        public RecursosCreaCreadoRecursoGrupo[] Grupos { get; init; }

        public RecursosCreaCreadoRecursoCapacidad[] Capacidades { get; init; }

        /// <summary>
        /// Every property is init-only, so only this constructor or an object initializer can set
        /// it.
        /// </summary>
        public RecursosCreaCreadoRecurso(string p_cod, string p_planificacion_cod, string p_nombre, string p_descripcion, string p_imagen, string p_categoria_cod, string p_categoria_nom, DateTime? p_inicio, DateTime? p_fin, decimal p_tiempo, Dictionary<string, string> p_datos_extra, RecursosCreaCreadoRecursoGrupo[] p_grupos, RecursosCreaCreadoRecursoCapacidad[] p_capacidades)
        {
            Cod = p_cod;
            Planificacion_cod = p_planificacion_cod;
            Nombre = p_nombre;
            Descripcion = p_descripcion;
            Imagen = p_imagen;
            Categoria_cod = p_categoria_cod;
            Categoria_nom = p_categoria_nom;
            Inicio = p_inicio;
            Fin = p_fin;
            Tiempo = p_tiempo;
            Datos_extra = p_datos_extra;
            Grupos = p_grupos;
            Capacidades = p_capacidades;
        }

        /// <summary>
        /// A null p_valor throws NullReferenceException at the first property read. Scalar fields
        /// are copied first, and the two arrays are built last.
        /// </summary>
        public static RecursosCreaCreadoRecurso AModeloDeRespuesta(IRecursosCrea.Recurso p_valor)
        {
            string __cod = p_valor.Cod;
            string __planificacion_cod = p_valor.Planificacion_cod;
            string __nombre = p_valor.Nombre;
            string __descripcion = p_valor.Descripcion;
            string __imagen = p_valor.Imagen;
            string __categoria_cod = p_valor.Categoria_cod;
            string __categoria_nom = p_valor.Categoria_nom;
            DateTime? __inicio = p_valor.Inicio;
            DateTime? __fin = p_valor.Fin;
            decimal __tiempo = p_valor.Tiempo;
            // The dictionary reference is reused, not copied, so later changes to the source
            // dictionary also show here.
            Dictionary<string, string> __datos_extra = p_valor.Datos_extra;
            // The ?. operator keeps a null Grupos as null rather than an empty array, and an empty
            // sequence gives an empty array. For example, three source groups give a three-element
            // array in the same order.
            RecursosCreaCreadoRecursoGrupo[] __grupos = p_valor.Grupos?.Select(p_valor_Grupos_sub => RecursosCreaCreadoRecursoGrupo.AModeloDeRespuesta(p_valor_Grupos_sub)).ToArray();
            // Capacidades follows the same rule. A null element in the source reaches the nested
            // mapper, which then throws when it reads p_valor.Inicio.
            RecursosCreaCreadoRecursoCapacidad[] __capacidades = p_valor.Capacidades?.Select(p_valor_Capacidades_sub => RecursosCreaCreadoRecursoCapacidad.AModeloDeRespuesta(p_valor_Capacidades_sub)).ToArray();

            return new RecursosCreaCreadoRecurso(__cod, __planificacion_cod, __nombre, __descripcion, __imagen, __categoria_cod, __categoria_nom, __inicio, __fin, __tiempo, __datos_extra, __grupos, __capacidades);
        }


        [DataContract(Name = "RecursosCreaCreadoRecursoRecursosCreaCreadoRecursoGrupo")]
        public class RecursosCreaCreadoRecursoGrupo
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

            public RecursosCreaCreadoRecursoGrupo(string p_cod, string p_planificacion_cod, string p_nombre, string p_descripcion, string p_imagen, string p_categoria_cod, string p_categoria_nom, Dictionary<string, string> p_datos_extra)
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

            /// <summary>
            /// Copies the eight fields straight into the constructor in parameter order, sharing
            /// Datos_extra by reference.
            /// </summary>
            public static RecursosCreaCreadoRecursoGrupo AModeloDeRespuesta(IRecursosCrea.Recurso.RecursoGrupo p_valor)
            {

                return new RecursosCreaCreadoRecursoGrupo(p_valor.Cod, p_valor.Planificacion_cod, p_valor.Nombre, p_valor.Descripcion, p_valor.Imagen, p_valor.Categoria_cod, p_valor.Categoria_nom, p_valor.Datos_extra);
            }
        }

        /// <summary>
        /// This capacity item holds two non-nullable dates and a decimal, all value types that
        /// always satisfy Required.
        /// </summary>
        [DataContract(Name = "RecursosCreaCreadoRecursoRecursosCreaCreadoRecursoCapacidad")]
        public class RecursosCreaCreadoRecursoCapacidad
        {
            [Required]
            public DateTime Inicio { get; init; }

            [Required]
            public DateTime Fin { get; init; }

            [Required]
            public decimal Tiempo { get; init; }

            public RecursosCreaCreadoRecursoCapacidad(DateTime p_inicio, DateTime p_fin, decimal p_tiempo)
            {
                Inicio = p_inicio;
                Fin = p_fin;
                Tiempo = p_tiempo;
            }

            public static RecursosCreaCreadoRecursoCapacidad AModeloDeRespuesta(IRecursosCrea.Recurso.RecursoCapacidad p_valor)
            {

                return new RecursosCreaCreadoRecursoCapacidad(p_valor.Inicio, p_valor.Fin, p_valor.Tiempo);
            }
        }

    }
}
