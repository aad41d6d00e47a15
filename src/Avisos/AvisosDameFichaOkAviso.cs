/*
 * Shapes one warning returned by the IAvisosDameFicha use case for the response and converts that
 * use case's Aviso into it. AModeloDeRespuesta reads every source field, sends Tipo through the
 * nested extension class's switch, and passes the thirteen values by position to the constructor.
 * The constructor stores them in init-only properties, and the nested enum is written as text
 * through its EnumMember values.
 */
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Avisos;
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.Text.Json.Serialization;

namespace Dalrazo.Planner.Api.Controladores.Avisos;

[DataContract( Name = "AvisosDameFichaOkAviso" )]
public class AvisosDameFichaOkAviso
{
    /// <summary>
    /// The contract name repeats the outer class name, so this enum does not share a contract name
    /// with the identically shaped enums in the sibling response classes.
    /// </summary>
    [DataContract( Name = "AvisosDameFichaOkAvisoAvisosDameFichaOkAvisoTipo" )]
    [JsonConverter( typeof( JsonStringEnumMemberConverter ) )]
    public enum AvisosDameFichaOkAvisoTipo
    {
        /// <summary>
        /// Each EnumMember text is the string clients receive, so renaming a member while keeping
        /// its text leaves the wire value unchanged.
        /// </summary>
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
    /// Unlike Cod and Escenario_cod, Tarea_cod and Tarea_nom carry no Required, so a warning may
    /// come without a task.
    /// </summary>
    public string Tarea_cod { get; init; }
    public string Tarea_nom { get; init; }
    /// <summary>
    /// The constructor stores text of any length, so these 100-character limits and the
    /// 500-character ones below only take effect where attribute validation runs.
    /// </summary>
    [Required]
    [MaxLength( 100 )]
    public string Titulo { get; init; }
    [Required]
    [MaxLength( 100 )]
    public string Subtitulo { get; init; }
    [Required]
    public AvisosDameFichaOkAvisoTipo Tipo { get; init; }
    public string Recurso_cod { get; init; }
    public string Articulo_cod { get; init; }
    [Required]
    public DateTime Fecha { get; init; }
    [Required]
    [MaxLength( 500 )]
    public string Descripcion { get; init; }
    [Required]
    [MaxLength( 500 )]
    public string Solucion { get; init; }
    [Required]
    public bool Ignorado { get; init; }

    /// <summary>
    /// Plain assignment with no checks. AModeloDeRespuesta calls this by position, and because most
    /// parameters are strings, swapping two of them still compiles.
    /// </summary>
    public AvisosDameFichaOkAviso( string p_cod, string p_escenario_cod, string p_tarea_cod, string p_tarea_nom, string p_titulo, string p_subtitulo, AvisosDameFichaOkAvisoTipo p_tipo, string p_recurso_cod, string p_articulo_cod, DateTime p_fecha, string p_descripcion, string p_solucion, bool p_ignorado )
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

    public static AvisosDameFichaOkAviso AModeloDeRespuesta( IAvisosDameFicha.Aviso p_valor ) => new(p_valor.Cod, p_valor.Escenario_cod, p_valor.Tarea_cod, p_valor.Tarea_nom, p_valor.Titulo, p_valor.Subtitulo, AvisosDameFichaOkAvisoTipoExtensiones.AModeloDeRespuesta( p_valor.Tipo ), p_valor.Recurso_cod, p_valor.Articulo_cod, p_valor.Fecha, p_valor.Descripcion, p_valor.Solucion, p_valor.Ignorado);

    public static class AvisosDameFichaOkAvisoTipoExtensiones
    {
        /// <summary>
        /// Matches by member name rather than numeric value, so the two enums may number their
        /// members differently. Anything outside the five names, such as a value cast from 9, falls
        /// to the discard arm and throws.
        /// </summary>
        public static AvisosDameFichaOkAvisoTipo AModeloDeRespuesta( IAvisosDameFicha.Aviso.AvisoTipo p_valor ) => p_valor switch
        {
            IAvisosDameFicha.Aviso.AvisoTipo.Incapacidad => AvisosDameFichaOkAvisoTipo.Incapacidad,
            IAvisosDameFicha.Aviso.AvisoTipo.Retraso => AvisosDameFichaOkAvisoTipo.Retraso,
            IAvisosDameFicha.Aviso.AvisoTipo.Sobrecarga => AvisosDameFichaOkAvisoTipo.Sobrecarga,
            IAvisosDameFicha.Aviso.AvisoTipo.Carencia => AvisosDameFichaOkAvisoTipo.Carencia,
            IAvisosDameFicha.Aviso.AvisoTipo.Dependencia => AvisosDameFichaOkAvisoTipo.Dependencia,
            _ => throw new Dalrazo.CasosDeUso.Excepciones.ParametrosIncorrectosException() // No debería de pasar nunca
        };
        /// <summary>
        /// Null maps to null, and every other value runs through the same five arms, so a new kind
        /// must be added to both overloads.
        /// </summary>
        public static AvisosDameFichaOkAvisoTipo? AModeloDeRespuesta( IAvisosDameFicha.Aviso.AvisoTipo? p_valor ) => p_valor == null
            ? null
            : p_valor.Value switch
            {
                IAvisosDameFicha.Aviso.AvisoTipo.Incapacidad => AvisosDameFichaOkAvisoTipo.Incapacidad,
                IAvisosDameFicha.Aviso.AvisoTipo.Retraso => AvisosDameFichaOkAvisoTipo.Retraso,
                IAvisosDameFicha.Aviso.AvisoTipo.Sobrecarga => AvisosDameFichaOkAvisoTipo.Sobrecarga,
                IAvisosDameFicha.Aviso.AvisoTipo.Carencia => AvisosDameFichaOkAvisoTipo.Carencia,
                IAvisosDameFicha.Aviso.AvisoTipo.Dependencia => AvisosDameFichaOkAvisoTipo.Dependencia,
                _ => throw new Dalrazo.CasosDeUso.Excepciones.ParametrosIncorrectosException() // No debería de pasar nunca
            };
    }
}
