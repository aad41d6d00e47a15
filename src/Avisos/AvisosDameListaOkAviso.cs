/*
 * Defines the response form of one warning in the list returned by the IAvisosDameLista use case
 * and maps that use case's Aviso onto it. AModeloDeRespuesta copies each field in constructor
 * order and only translates Tipo, through the nested extension class. Because of that translation,
 * an unknown kind throws before the object exists. Every property is init-only, so an instance is
 * fixed once built.
 */
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Avisos;
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.Text.Json.Serialization;

namespace Dalrazo.Planner.Api.Controladores.Avisos;

[DataContract( Name = "AvisosDameListaOkAviso" )]
public class AvisosDameListaOkAviso
{
    /// <summary>
    /// Prefixing the outer class name gives this enum its own contract name, separate from the same
    /// five-member enums beside it.
    /// </summary>
    [DataContract( Name = "AvisosDameListaOkAvisoAvisosDameListaOkAvisoTipo" )]
    [JsonConverter( typeof( JsonStringEnumMemberConverter ) )]
    public enum AvisosDameListaOkAvisoTipo
    {
        [EnumMember( Value = "Incapacidad" ) ]
        Incapacidad,
        [EnumMember( Value = "Retraso" ) ]
        Retraso,
        [EnumMember( Value = "Sobrecarga" ) ]
        Sobrecarga,
        [EnumMember( Value = "Carencia" ) ]
        Carencia,
        [EnumMember( Value = "Dependencia" ) ]
        Dependencia
    }

    [Required]
    public string Cod { get; init; }
    [Required]
    public string Escenario_cod { get; init; }
    /// <summary>
    /// Tarea_cod and Tarea_nom have no Required, so list entries without a task are allowed.
    /// </summary>
    public string Tarea_cod { get; init; }
    public string Tarea_nom { get; init; }
    [Required]
    [MaxLength( 100 )]
    public string Titulo { get; init; }
    [Required]
    [MaxLength( 100 )]
    public string Subtitulo { get; init; }
    [Required]
    public AvisosDameListaOkAvisoTipo Tipo { get; init; }
    /// <summary>
    /// Recurso_cod and Articulo_cod are likewise optional, while Fecha, Descripcion, Solucion and
    /// Ignorado are marked Required.
    /// </summary>
    public string Recurso_cod { get; init; }
    public string Articulo_cod { get; init; }
    [Required]
    public DateTime Fecha { get; init; }
    /// <summary>
    /// The 500-character limit is attribute metadata only, and the constructor below accepts longer
    /// text unchanged.
    /// </summary>
    [Required]
    [MaxLength( 500 )]
    public string Descripcion { get; init; }
    [Required]
    [MaxLength( 500 )]
    public string Solucion { get; init; }
    [Required]
    public bool Ignorado { get; init; }

    public AvisosDameListaOkAviso( string p_cod, string p_escenario_cod, string p_tarea_cod, string p_tarea_nom, string p_titulo, string p_subtitulo, AvisosDameListaOkAvisoTipo p_tipo, string p_recurso_cod, string p_articulo_cod, DateTime p_fecha, string p_descripcion, string p_solucion, bool p_ignorado )
    {
        Cod = p_cod;
        Escenario_cod = p_escenario_cod;
        Tarea_cod = p_tarea_cod;
        Tarea_nom = p_tarea_nom;
        Titulo = p_titulo;
        Subtitulo = p_subtitulo;
        Tipo = p_tipo;
        Recurso_cod = p_recurso_cod;
        Articulo_cod = p_articulo_cod;
        Fecha = p_fecha;
        Descripcion = p_descripcion;
        Solucion = p_solucion;
        Ignorado = p_ignorado;
    }

    /// <summary>
    /// Tipo is the one field translated rather than copied, so a failing mapping aborts the whole
    /// conversion.
    /// </summary>
    public static AvisosDameListaOkAviso AModeloDeRespuesta( IAvisosDameLista.Aviso p_valor ) => new(p_valor.Cod, p_valor.Escenario_cod, p_valor.Tarea_cod, p_valor.Tarea_nom, p_valor.Titulo, p_valor.Subtitulo, AvisosDameListaOkAvisoTipoExtensiones.AModeloDeRespuesta( p_valor.Tipo ), p_valor.Recurso_cod, p_valor.Articulo_cod, p_valor.Fecha, p_valor.Descripcion, p_valor.Solucion, p_valor.Ignorado);

    public static class AvisosDameListaOkAvisoTipoExtensiones
    {
        /// <summary>
        /// Pairs members by name, so numeric values may differ between the two enums. A value
        /// outside the five named members reaches the discard arm and raises
        /// ParametrosIncorrectosException.
        /// </summary>
        public static AvisosDameListaOkAvisoTipo AModeloDeRespuesta( IAvisosDameLista.Aviso.AvisoTipo p_valor ) => p_valor switch
        {
            IAvisosDameLista.Aviso.AvisoTipo.Incapacidad => AvisosDameListaOkAvisoTipo.Incapacidad,
            IAvisosDameLista.Aviso.AvisoTipo.Retraso => AvisosDameListaOkAvisoTipo.Retraso,
            IAvisosDameLista.Aviso.AvisoTipo.Sobrecarga => AvisosDameListaOkAvisoTipo.Sobrecarga,
            IAvisosDameLista.Aviso.AvisoTipo.Carencia => AvisosDameListaOkAvisoTipo.Carencia,
            IAvisosDameLista.Aviso.AvisoTipo.Dependencia => AvisosDameListaOkAvisoTipo.Dependencia,
            _ => throw new Dalrazo.CasosDeUso.Excepciones.ParametrosIncorrectosException() // No debería de pasar nunca
        };
        /// <summary>
        /// Lifts the mapping to nullable input by returning null for null. The arms duplicate the
        /// overload above and must change together.
        /// </summary>
        public static AvisosDameListaOkAvisoTipo? AModeloDeRespuesta( IAvisosDameLista.Aviso.AvisoTipo? p_valor ) => p_valor == null
            ? null
            : p_valor.Value switch
            {
                IAvisosDameLista.Aviso.AvisoTipo.Incapacidad => AvisosDameListaOkAvisoTipo.Incapacidad,
                IAvisosDameLista.Aviso.AvisoTipo.Retraso => AvisosDameListaOkAvisoTipo.Retraso,
                IAvisosDameLista.Aviso.AvisoTipo.Sobrecarga => AvisosDameListaOkAvisoTipo.Sobrecarga,
                IAvisosDameLista.Aviso.AvisoTipo.Carencia => AvisosDameListaOkAvisoTipo.Carencia,
                IAvisosDameLista.Aviso.AvisoTipo.Dependencia => AvisosDameListaOkAvisoTipo.Dependencia,
                _ => throw new Dalrazo.CasosDeUso.Excepciones.ParametrosIncorrectosException() // No debería de pasar nunca
            };
    }
}
