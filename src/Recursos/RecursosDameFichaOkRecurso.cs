/*
 * Turns one IRecursosDameFicha.Recurso into an init-only object tree with the same fields,
 * validation attributes and mapping flow as RecursosCreaCreadoRecurso, but bound to its own source
 * interface and contract names. The outer AModeloDeRespuesta copies the scalar fields. It then
 * converts the Grupos and Capacidades sequences item by item through the nested classes' mappers
 * before calling the constructor. No code here checks the DataAnnotations rules, and each
 * Datos_extra dictionary is handed over by reference.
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
    /// Required and MaxLength take effect only when a DataAnnotations validator runs on an
    /// instance, and the constructors accept any value.
    /// </summary>
    [DataContract(Name = "RecursosDameFichaOkRecurso")]
    public class RecursosDameFichaOkRecurso
    {
        [Required]
        public string Cod { get; init; }

        [Required]
        public string Planificacion_cod { get; init; }

        /// <summary>
        /// To pass validation, Nombre must be non-null, non-empty and at most 40 characters: a
        /// 40-character name passes and 41 fails.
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
        /// Each date can be null on its own, so a record may have a start and no end.
        /// </summary>
        public DateTime? Inicio { get; init; }

        public DateTime? Fin { get; init; }

        /// <summary>
        /// Required cannot fail on a decimal, since it always holds a value, 0 included.
        /// </summary>
        [Required]
        public decimal Tiempo { get; init; }
        public Dictionary<string, string> Datos_extra { get; init; }
        public RecursosDameFichaOkRecursoGrupo[] Grupos { get; init; }

        public RecursosDameFichaOkRecursoCapacidad[] Capacidades { get; init; }

        /// <summary>
        /// Stores each argument as given, including null arrays and a null dictionary.
        /// </summary>
        public RecursosDameFichaOkRecurso(string p_cod, string p_planificacion_cod, string p_nombre, string p_descripcion, string p_imagen, string p_categoria_cod, string p_categoria_nom, DateTime? p_inicio, DateTime? p_fin, decimal p_tiempo, Dictionary<string, string> p_datos_extra, RecursosDameFichaOkRecursoGrupo[] p_grupos, RecursosDameFichaOkRecursoCapacidad[] p_capacidades)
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
        /// Reads every source field once into a local before construction, and a null p_valor fails
        /// with NullReferenceException on the first read.
        /// </summary>
        public static RecursosDameFichaOkRecurso AModeloDeRespuesta(IRecursosDameFicha.Recurso p_valor)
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
            // The same dictionary instance ends up in both the source and this object.
            Dictionary<string, string> __datos_extra = p_valor.Datos_extra;
            // A null Grupos stays null through ?., while an empty one becomes a zero-length array.
            // With two source groups, the result holds two new group objects in the same order.
            RecursosDameFichaOkRecursoGrupo[] __grupos = p_valor.Grupos?.Select(p_valor_Grupos_sub => RecursosDameFichaOkRecursoGrupo.AModeloDeRespuesta(p_valor_Grupos_sub)).ToArray();
            // Capacities map the same way, and a null item inside the sequence makes the nested
            // mapper throw when it reads Inicio.
            RecursosDameFichaOkRecursoCapacidad[] __capacidades = p_valor.Capacidades?.Select(p_valor_Capacidades_sub => RecursosDameFichaOkRecursoCapacidad.AModeloDeRespuesta(p_valor_Capacidades_sub)).ToArray();

            return new RecursosDameFichaOkRecurso(__cod, __planificacion_cod, __nombre, __descripcion, __imagen, __categoria_cod, __categoria_nom, __inicio, __fin, __tiempo, __datos_extra, __grupos, __capacidades);
        }


        [DataContract(Name = "RecursosDameFichaOkRecursoRecursosDameFichaOkRecursoGrupo")]
        public class RecursosDameFichaOkRecursoGrupo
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

            public RecursosDameFichaOkRecursoGrupo(string p_cod, string p_planificacion_cod, string p_nombre, string p_descripcion, string p_imagen, string p_categoria_cod, string p_categoria_nom, Dictionary<string, string> p_datos_extra)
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
            /// Passes the eight source fields to the constructor in parameter order, with no
            /// checks.
            /// </summary>
            public static RecursosDameFichaOkRecursoGrupo AModeloDeRespuesta(IRecursosDameFicha.Recurso.RecursoGrupo p_valor)
            {

                return new RecursosDameFichaOkRecursoGrupo(p_valor.Cod, p_valor.Planificacion_cod, p_valor.Nombre, p_valor.Descripcion, p_valor.Imagen, p_valor.Categoria_cod, p_valor.Categoria_nom, p_valor.Datos_extra);
            }
        }

        /// <summary>
        /// Unlike the outer record, these dates are non-nullable DateTime values, so a capacity
        /// item always has both ends.
        /// </summary>
        [DataContract(Name = "RecursosDameFichaOkRecursoRecursosDameFichaOkRecursoCapacidad")]
        public class RecursosDameFichaOkRecursoCapacidad
        {
            [Required]
            public DateTime Inicio { get; init; }

            [Required]
            public DateTime Fin { get; init; }

            [Required]
            public decimal Tiempo { get; init; }

            public RecursosDameFichaOkRecursoCapacidad(DateTime p_inicio, DateTime p_fin, decimal p_tiempo)
            {
                Inicio = p_inicio;
                Fin = p_fin;
                Tiempo = p_tiempo;
            }

            /// <summary>
            /// All three values are value types, so the new object does not depend on the source
            /// after construction.
            /// </summary>
            public static RecursosDameFichaOkRecursoCapacidad AModeloDeRespuesta(IRecursosDameFicha.Recurso.RecursoCapacidad p_valor)
            {

                return new RecursosDameFichaOkRecursoCapacidad(p_valor.Inicio, p_valor.Fin, p_valor.Tiempo);
            }
        }

    }
}
