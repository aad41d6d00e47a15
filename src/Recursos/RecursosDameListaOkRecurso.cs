/*
 * Converts one IRecursosDameLista.Recurso into an init-only object tree that carries DataContract
 * names and DataAnnotations rules, using the same mapping pattern as the other two record files
 * but tied to this source interface. The top-level AModeloDeRespuesta reads the scalar fields. It
 * maps Grupos and Capacidades one item at a time through the nested classes' static mappers and
 * then calls the thirteen-parameter constructor. The validation attributes only describe rules
 * that the constructors and mappers never enforce, and the Datos_extra dictionaries are shared
 * rather than copied.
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
    /// The nested types carry longer contract names built from the outer and inner class names,
    /// which keeps the three contract names distinct.
    /// </summary>
    [DataContract(Name = "RecursosDameListaOkRecurso")]
    public class RecursosDameListaOkRecurso
    {
        /// <summary>
        /// Required on a string rejects null and, by default, empty or whitespace text.
        /// </summary>
        [Required]
        public string Cod { get; init; }

        [Required]
        public string Planificacion_cod { get; init; }

        [Required]
        [MaxLength(40)]
        public string Nombre { get; init; }

        /// <summary>
        /// This text is optional, but any value longer than 40 characters fails MaxLength.
        /// </summary>
        [MaxLength(40)]
        public string Descripcion { get; init; }

        public string Imagen { get; init; }

        [Required]
        public string Categoria_cod { get; init; }

        [Required]
        public string Categoria_nom { get; init; }

        public DateTime? Inicio { get; init; }

        public DateTime? Fin { get; init; }

        /// <summary>
        /// Tiempo is a decimal value type and is never null, so Required always passes here.
        /// </summary>
        [Required]
        public decimal Tiempo { get; init; }
        public Dictionary<string, string> Datos_extra { get; init; }
        public RecursosDameListaOkRecursoGrupo[] Grupos { get; init; }

        public RecursosDameListaOkRecursoCapacidad[] Capacidades { get; init; }

        /// <summary>
        /// The parameter order must match the call in AModeloDeRespuesta, which passes the thirteen
        /// values in declaration order.
        /// </summary>
        public RecursosDameListaOkRecurso(string p_cod, string p_planificacion_cod, string p_nombre, string p_descripcion, string p_imagen, string p_categoria_cod, string p_categoria_nom, DateTime? p_inicio, DateTime? p_fin, decimal p_tiempo, Dictionary<string, string> p_datos_extra, RecursosDameListaOkRecursoGrupo[] p_grupos, RecursosDameListaOkRecursoCapacidad[] p_capacidades)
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
        /// Throws NullReferenceException if p_valor is null, and otherwise reads every field once
        /// into a local before construction.
        /// </summary>
        public static RecursosDameListaOkRecurso AModeloDeRespuesta(IRecursosDameLista.Recurso p_valor)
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
            Dictionary<string, string> __datos_extra = p_valor.Datos_extra;
            // ?. returns null when Grupos is null instead of an empty array; otherwise ToArray
            // builds a new array. For example, four source groups give four mapped elements in
            // their original order.
            RecursosDameListaOkRecursoGrupo[] __grupos = p_valor.Grupos?.Select(p_valor_Grupos_sub => RecursosDameListaOkRecursoGrupo.AModeloDeRespuesta(p_valor_Grupos_sub)).ToArray();
            // Capacidades follows the same pattern: the array is new, but a null element in the
            // source makes the nested mapper throw.
            RecursosDameListaOkRecursoCapacidad[] __capacidades = p_valor.Capacidades?.Select(p_valor_Capacidades_sub => RecursosDameListaOkRecursoCapacidad.AModeloDeRespuesta(p_valor_Capacidades_sub)).ToArray();

            return new RecursosDameListaOkRecurso(__cod, __planificacion_cod, __nombre, __descripcion, __imagen, __categoria_cod, __categoria_nom, __inicio, __fin, __tiempo, __datos_extra, __grupos, __capacidades);
        }


        /// <summary>
        /// This group item has the outer record's text fields and rules, but no dates, Tiempo or
        /// child arrays.
        /// </summary>
        [DataContract(Name = "RecursosDameListaOkRecursoRecursosDameListaOkRecursoGrupo")]
        public class RecursosDameListaOkRecursoGrupo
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

            public RecursosDameListaOkRecursoGrupo(string p_cod, string p_planificacion_cod, string p_nombre, string p_descripcion, string p_imagen, string p_categoria_cod, string p_categoria_nom, Dictionary<string, string> p_datos_extra)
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
            /// Copies the fields straight across with no validation, and Datos_extra keeps the
            /// source's dictionary instance.
            /// </summary>
            public static RecursosDameListaOkRecursoGrupo AModeloDeRespuesta(IRecursosDameLista.Recurso.RecursoGrupo p_valor)
            {

                return new RecursosDameListaOkRecursoGrupo(p_valor.Cod, p_valor.Planificacion_cod, p_valor.Nombre, p_valor.Descripcion, p_valor.Imagen, p_valor.Categoria_cod, p_valor.Categoria_nom, p_valor.Datos_extra);
            }
        }

        [DataContract(Name = "RecursosDameListaOkRecursoRecursosDameListaOkRecursoCapacidad")]
        public class RecursosDameListaOkRecursoCapacidad
        {
            /// <summary>
            /// DateTime is non-nullable, so even DateTime.MinValue meets Required.
            /// </summary>
            [Required]
            public DateTime Inicio { get; init; }

            [Required]
            public DateTime Fin { get; init; }

            [Required]
            public decimal Tiempo { get; init; }

            public RecursosDameListaOkRecursoCapacidad(DateTime p_inicio, DateTime p_fin, decimal p_tiempo)
            {
                Inicio = p_inicio;
                Fin = p_fin;
                Tiempo = p_tiempo;
            }

            /// <summary>
            /// Copies the two dates and Tiempo as values into a new object.
            /// </summary>
            public static RecursosDameListaOkRecursoCapacidad AModeloDeRespuesta(IRecursosDameLista.Recurso.RecursoCapacidad p_valor)
            {

                return new RecursosDameListaOkRecursoCapacidad(p_valor.Inicio, p_valor.Fin, p_valor.Tiempo);
            }
        }

    }
}
