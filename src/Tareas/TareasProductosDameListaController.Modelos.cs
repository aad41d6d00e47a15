using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;

namespace Dalrazo.Planner.Api.Controladores.Tareas
{
    /// <summary>
    /// Response model for one product of a task; every value is copied from the use-case article
    /// with no validation or trimming, so the Required and MaxLength limits only document the
    /// contract.
    /// </summary>
    [DataContract(Name = "TareasProductosDameListaOkArticulo")]
    public class TareasProductosDameListaOkArticulo
    {
        /// <summary>Código interno del elemento.</summary>
        [Required]
        public string Cod { get; init; }

        /// <summary>Código de la planificación.</summary>
        [Required]
        public string Planificacion_cod { get; init; }

        /// <summary>Nombre del elemento (máximo 40 caracteres).</summary>
        [Required]
        [MaxLength(40)]
        public string Nombre { get; init; }

        /// <summary>Descripción (máximo 40 caracteres).</summary>
        [MaxLength(40)]
        public string Descripcion { get; init; }

        /// <summary>Imagen se se necesita otra imagen diferente a la de configuración.</summary>
        public string Imagen { get; init; }

        /// <summary>Unidad de medida en la que se mide el artículo.</summary>
        [Required]
        [MaxLength(10)]
        public string Unidad { get; init; }

        /// <summary>Datos adicionales.</summary>
        public Dictionary<string, string> Datos_extra { get; init; }

        /// <summary>Inicializa una instancia de TareasProductosDameListaOkArticulo.</summary>
        public TareasProductosDameListaOkArticulo(string p_cod, string p_planificacion_cod, string p_nombre, string p_descripcion, string p_imagen, string p_unidad, Dictionary<string, string> p_datos_extra)
        {
            // Values are assigned as received, so a null from the use case reaches the JSON as
            // null even for Required members.
            Cod = p_cod;
            Planificacion_cod = p_planificacion_cod;
            Nombre = p_nombre;
            Descripcion = p_descripcion;
            Imagen = p_imagen;
            Unidad = p_unidad;
            // The dictionary reference is kept, not copied, so later changes to the source
            // dictionary show in this model until it is serialized.
            Datos_extra = p_datos_extra;
        }

        /// <summary>Convierte un valor al modelo que se utiliza en la respuesta de la petición.</summary>
        /// <param name="p_valor">Valor que se desea convertir.</param>
        /// <returns>Valor convertido.</returns>
        public static TareasProductosDameListaOkArticulo AModeloDeRespuesta(Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Tareas.ITareasProductosDameLista.Articulo p_valor)
        {
            // One-to-one mapping; a null p_valor throws NullReferenceException here rather than
            // yielding a null entry.
            return new TareasProductosDameListaOkArticulo(p_valor.Cod, p_valor.Planificacion_cod, p_valor.Nombre, p_valor.Descripcion, p_valor.Imagen, p_valor.Unidad, p_valor.Datos_extra);
        }
    }
}
