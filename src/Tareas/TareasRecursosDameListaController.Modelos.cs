using System.Runtime.Serialization;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace Dalrazo.Planner.Api.Controladores.Tareas
{
    /// <summary>
    /// Response model for one resource a task needs, with its default option nested inside.
    /// </summary>
    [DataContract(Name = "TareasRecursosDameListaOkRecurso")]
    public class TareasRecursosDameListaOkRecurso
    {
        /// <summary>Volumen de recurso requerido.</summary>
        [Required]
        public int N_recurso { get; init; }

        /// <summary>Tipo de recurso.</summary>
        [Required]
        public string Tipo { get; init; }

        /// <summary>Opción por defecto.</summary>
        public TareasRecursosDameListaOkRecursoOpcion? Opcion_por_defecto { get; init; }

        /// <summary>
        /// The default option may be null when the resource has none chosen.
        /// </summary>
        public TareasRecursosDameListaOkRecurso(int p_n_recurso, string p_tipo, TareasRecursosDameListaOkRecursoOpcion? p_opcion_por_defecto)
        {
            N_recurso = p_n_recurso;
            Tipo = p_tipo;
            Opcion_por_defecto = p_opcion_por_defecto;
        }

        /// <summary>Convierte un valor al modelo que se utiliza en la respuesta de la petición.</summary>
        /// <param name="p_valor">Valor que se desea convertir.</param>
        /// <returns>Valor convertido.</returns>
        public static TareasRecursosDameListaOkRecurso AModeloDeRespuesta(Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Tareas.ITareasRecursosDameLista.Recurso p_valor)
        {
            // The nested converter returns null for a null option, so a resource without a default
            // option still maps and serializes that member as null.
            return new TareasRecursosDameListaOkRecurso(p_valor.N_recurso, p_valor.Tipo, TareasRecursosDameListaOkRecursoOpcion.AModeloDeRespuesta(p_valor.Opcion_por_defecto));
        }

        /// <summary>
        /// Nested option shape; it carries the same members as
        /// TareasRecursosOpcionesDameListaOkOpcion but has its own contract name, so the two stay
        /// separate types in the schema.
        /// </summary>
        [DataContract(Name = "TareasRecursosDameListaOkRecursoTareasRecursosDameListaOkRecursoOpcion")]
        public class TareasRecursosDameListaOkRecursoOpcion
        {
            /// <summary>Número de opción.</summary>
            [Required]
            public int N_opcion { get; init; }

            /// <summary>Recurso.</summary>
            [Required]
            public string Recurso_cod { get; init; }

            /// <summary>Nombre del recurso.</summary>
            [Required]
            public string Recurso_nom { get; init; }

            /// <summary>Descripción del recurso.</summary>
            public string Recurso_des { get; init; }

            /// <summary>Imagen del recurso.</summary>
            public string Recurso_ima { get; init; }

            /// <summary>Porcentaje del recurso que se tiene en cuenta.</summary>
            [Required]
            [Range(0, 1)]
            [DefaultValue(1.0)]
            public decimal Porcentaje { get; init; }

            /// <summary>Categoría.</summary>
            [Required]
            public string Categoria_cod { get; init; }

            /// <summary>Nombre de la categoria.</summary>
            [Required]
            public string Categoria_nom { get; init; }

            /// <summary>
            /// Porcentaje is copied as received; the Range(0, 1) limit is not checked here, so a
            /// value such as 1.5 from the use case is returned unchanged.
            /// </summary>
            public TareasRecursosDameListaOkRecursoOpcion(int p_n_opcion, string p_recurso_cod, string p_recurso_nom, string p_recurso_des, string p_recurso_ima, decimal p_porcentaje, string p_categoria_cod, string p_categoria_nom)
            {
                N_opcion = p_n_opcion;
                Recurso_cod = p_recurso_cod;
                Recurso_nom = p_recurso_nom;
                Recurso_des = p_recurso_des;
                Recurso_ima = p_recurso_ima;
                Porcentaje = p_porcentaje;
                Categoria_cod = p_categoria_cod;
                Categoria_nom = p_categoria_nom;
            }

            /// <summary>Convierte un valor al modelo que se utiliza en la respuesta de la petición.</summary>
            /// <param name="p_valor">Valor que se desea convertir.</param>
            /// <returns>Valor convertido.</returns>
            public static TareasRecursosDameListaOkRecurso.TareasRecursosDameListaOkRecursoOpcion? AModeloDeRespuesta(Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Tareas.ITareasRecursosDameLista.Recurso.RecursoOpcion? p_valor)
            {
                // Null in, null out, so callers can pass an absent option without checking first.
                return (p_valor is not null) ? new TareasRecursosDameListaOkRecurso.TareasRecursosDameListaOkRecursoOpcion(p_valor.N_opcion, p_valor.Recurso_cod, p_valor.Recurso_nom, p_valor.Recurso_des, p_valor.Recurso_ima, p_valor.Porcentaje, p_valor.Categoria_cod, p_valor.Categoria_nom)
                                             : null;
            }
        }
    }
}
