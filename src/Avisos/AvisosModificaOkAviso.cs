/*
 * Gives the response form of one warning returned by the IAvisosModifica use case and converts
 * that use case's Aviso into it. AModeloDeRespuesta reads each field, maps Tipo through the nested
 * switch, and calls the constructor positionally with thirteen values. The properties are
 * init-only, and the Tipo enum is written as its EnumMember text.
 */
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Avisos;
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.Text.Json.Serialization;

namespace Dalrazo.Planner.Api.Controladores.Avisos;

[DataContract( Name = "AvisosModificaOkAviso" )]
public class AvisosModificaOkAviso
{
    /// <summary>
    /// The contract name embeds the outer class name, so this enum stays distinct from the
    /// same-named enums of the other warning responses.
    /// </summary>
    [DataContract( Name = "AvisosModificaOkAvisoAvisosModificaOkAvisoTipo" )]
    [JsonConverter( typeof( JsonStringEnumMemberConverter ) )]
    public enum AvisosModificaOkAvisoTipo
    {
        /// <summary>
        /// The string in each EnumMember is what goes out on the wire, independent of the member's
        /// position.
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
    /// Tarea_cod and Tarea_nom lack Required, unlike the codes above, so the warning may have no
    /// task.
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
    public AvisosModificaOkAvisoTipo Tipo { get; init; }
    /// <summary>
    /// Recurso_cod and Articulo_cod are optional in the same way.
    /// </summary>
    public string Recurso_cod { get; init; }
    public string Articulo_cod { get; init; }
    [Required]
    public DateTime Fecha { get; init; }
    /// <summary>
    /// The length limits on Descripcion and Solucion only apply where DataAnnotations validation
    /// runs, because the constructor performs no check.
    /// </summary>
    [Required]
    [MaxLength( 500 )]
    public string Descripcion { get; init; }
    [Required]
    [MaxLength( 500 )]
    public string Solucion { get; init; }
    [Required]
    public bool Ignorado { get; init; }

    /// <summary>
    /// Assigns each argument to its property without validation. The parameter order must match the
    /// positional call in AModeloDeRespuesta.
    /// </summary>
    public AvisosModificaOkAviso( string p_cod, string p_escenario_cod, string p_tarea_cod, string p_tarea_nom, string p_titulo, string p_subtitulo, AvisosModificaOkAvisoTipo p_tipo, string p_recurso_cod, string p_articulo_cod, DateTime p_fecha, string p_descripcion, string p_solucion, bool p_ignorado )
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
    /// Only Tipo is converted. A kind the switch does not know throws before construction.
    /// </summary>
    public static AvisosModificaOkAviso AModeloDeRespuesta( IAvisosModifica.Aviso p_valor ) => new(p_valor.Cod, p_valor.Escenario_cod, p_valor.Tarea_cod, p_valor.Tarea_nom, p_valor.Titulo, p_valor.Subtitulo, AvisosModificaOkAvisoTipoExtensiones.AModeloDeRespuesta( p_valor.Tipo ), p_valor.Recurso_cod, p_valor.Articulo_cod, p_valor.Fecha, p_valor.Descripcion, p_valor.Solucion, p_valor.Ignorado);

    public static class AvisosModificaOkAvisoTipoExtensiones
    {
        /// <summary>
        /// The switch compares names, not numbers, so the enums may number their members
        /// differently. An out-of-range value, for example one cast from 9, hits the discard arm
        /// and throws.
        /// </summary>
        public static AvisosModificaOkAvisoTipo AModeloDeRespuesta( IAvisosModifica.Aviso.AvisoTipo p_valor ) => p_valor switch
        {
            IAvisosModifica.Aviso.AvisoTipo.Incapacidad => AvisosModificaOkAvisoTipo.Incapacidad,
            IAvisosModifica.Aviso.AvisoTipo.Retraso => AvisosModificaOkAvisoTipo.Retraso,
            IAvisosModifica.Aviso.AvisoTipo.Sobrecarga => AvisosModificaOkAvisoTipo.Sobrecarga,
            IAvisosModifica.Aviso.AvisoTipo.Carencia => AvisosModificaOkAvisoTipo.Carencia,
            IAvisosModifica.Aviso.AvisoTipo.Dependencia => AvisosModificaOkAvisoTipo.Dependencia,
            _ => throw new Dalrazo.CasosDeUso.Excepciones.ParametrosIncorrectosException() // No debería de pasar nunca
        };
        /// <summary>
        /// Returns null for null and otherwise repeats the five arms above, so both overloads must
        /// gain any new kind together.
        /// </summary>
        public static AvisosModificaOkAvisoTipo? AModeloDeRespuesta( IAvisosModifica.Aviso.AvisoTipo? p_valor ) => p_valor == null
            ? null
            : p_valor.Value switch
            {
                IAvisosModifica.Aviso.AvisoTipo.Incapacidad => AvisosModificaOkAvisoTipo.Incapacidad,
                IAvisosModifica.Aviso.AvisoTipo.Retraso => AvisosModificaOkAvisoTipo.Retraso,
                IAvisosModifica.Aviso.AvisoTipo.Sobrecarga => AvisosModificaOkAvisoTipo.Sobrecarga,
                IAvisosModifica.Aviso.AvisoTipo.Carencia => AvisosModificaOkAvisoTipo.Carencia,
                IAvisosModifica.Aviso.AvisoTipo.Dependencia => AvisosModificaOkAvisoTipo.Dependencia,
                _ => throw new Dalrazo.CasosDeUso.Excepciones.ParametrosIncorrectosException() // No debería de pasar nunca
            };
    }
}
