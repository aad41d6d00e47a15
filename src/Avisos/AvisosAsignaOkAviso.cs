/*
 * Response model for the aviso returned after an assignment. AModeloDeRespuesta copies each field
 * of the use case's IAvisosAsigna.Aviso into the constructor and translates Tipo through the
 * nested extensions class. That class's switch throws ParametrosIncorrectosException for any value
 * outside the five named members. The top-level Extensiones class gives the assign, detail, list
 * and modify result types each an AModeloDeRespuesta extension that delegates to the matching
 * response class, and this is how the controller converts every use-case result.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.Text.Json.Serialization;
using Dalrazo.CasosDeUso.Excepciones;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Avisos;
namespace Dalrazo.Planner.Api.Controladores.Avisos;
[DataContract(Name = "AvisosAsignaOkAviso")]
public class AvisosAsignaOkAviso
{
    /// <summary>
    /// Each parameter maps one-to-one onto an init property. The nullable ones (tarea code and
    /// name, recurso, articulo) accept null and store it unchanged.
    /// </summary>
    public AvisosAsignaOkAviso(string p_cod, string p_escenario_cod, string? p_tarea_cod, string? p_tarea_nom, string p_titulo, string p_subtitulo, AvisosAsignaOkAvisoTipo p_tipo, string? p_recurso_cod, string? p_articulo_cod, DateTime p_fecha, string p_descripcion, string p_solucion, bool p_ignorado)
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
    /// The Required and MaxLength attributes here describe the output contract only. The
    /// constructor does not check them, so whatever the use case supplies, including a Titulo
    /// longer than 100 characters, is stored as given.
    /// </summary>
    [Required]
    public string Cod { get; init; }

    [Required]
    public string Escenario_cod { get; init; }

    /// <summary>
    /// Nullable and without Required, so a response may carry no task code. The same holds for
    /// Tarea_nom, Recurso_cod and Articulo_cod.
    /// </summary>
    public string? Tarea_cod { get; init; }

    public string? Tarea_nom { get; init; }

    [Required]
    [MaxLength(100)]
    public string Titulo { get; init; }

    [Required]
    [MaxLength(100)]
    public string Subtitulo { get; init; }

    [Required]
    public AvisosAsignaOkAvisoTipo Tipo { get; init; }

    public string? Recurso_cod { get; init; }

    public string? Articulo_cod { get; init; }

    [Required]
    public DateTime Fecha { get; init; }

    [Required]
    [MaxLength(500)]
    public string Descripcion { get; init; }

    [Required]
    [MaxLength(500)]
    public string Solucion { get; init; }

    [Required]
    public bool Ignorado { get; init; }

    /// <summary>
    /// All fields are copied directly except Tipo. For example, an aviso whose Tipo is
    /// AvisoTipo.Dependencia yields AvisosAsignaOkAvisoTipo.Dependencia, while an out-of-range
    /// value cast into AvisoTipo throws before any object is built.
    /// </summary>
    public static AvisosAsignaOkAviso AModeloDeRespuesta(IAvisosAsigna.Aviso p_valor)
        => new(
            p_cod: p_valor.Cod,
            p_escenario_cod: p_valor.Escenario_cod,
            p_tarea_cod: p_valor.Tarea_cod,
            p_tarea_nom: p_valor.Tarea_nom,
            p_titulo: p_valor.Titulo,
            p_subtitulo: p_valor.Subtitulo,
            p_tipo: AvisosAsignaOkAvisoTipoExtensiones.AModeloDeRespuesta(p_valor.Tipo),
            p_recurso_cod: p_valor.Recurso_cod,
            p_articulo_cod: p_valor.Articulo_cod,
            p_fecha: p_valor.Fecha,
            p_descripcion: p_valor.Descripcion,
            p_solucion: p_valor.Solucion,
            p_ignorado: p_valor.Ignorado);

    /// <summary>
    /// Two overloads share one mapping. The plain one converts a required value, and the nullable
    /// one passes null through for optional fields.
    /// </summary>
    public static class AvisosAsignaOkAvisoTipoExtensiones
    {
        public static AvisosAsignaOkAvisoTipo AModeloDeRespuesta(IAvisosAsigna.Aviso.AvisoTipo p_valor)
            => p_valor switch
            {
                IAvisosAsigna.Aviso.AvisoTipo.Incapacidad => AvisosAsignaOkAvisoTipo.Incapacidad,
                IAvisosAsigna.Aviso.AvisoTipo.Retraso => AvisosAsignaOkAvisoTipo.Retraso,
                IAvisosAsigna.Aviso.AvisoTipo.Sobrecarga => AvisosAsignaOkAvisoTipo.Sobrecarga,
                IAvisosAsigna.Aviso.AvisoTipo.Carencia => AvisosAsignaOkAvisoTipo.Carencia,
                IAvisosAsigna.Aviso.AvisoTipo.Dependencia => AvisosAsignaOkAvisoTipo.Dependencia,
                _ => throw new ParametrosIncorrectosException()
            };

        /// <summary>
        /// A missing value returns null instead of throwing. Any present value goes through the
        /// same five cases, and anything else still raises ParametrosIncorrectosException.
        /// </summary>
        public static AvisosAsignaOkAvisoTipo? AModeloDeRespuesta(IAvisosAsigna.Aviso.AvisoTipo? p_valor)
        {
            if(!p_valor.HasValue) return null;
            return p_valor.Value switch
            {
                IAvisosAsigna.Aviso.AvisoTipo.Incapacidad => AvisosAsignaOkAvisoTipo.Incapacidad,
                IAvisosAsigna.Aviso.AvisoTipo.Retraso => AvisosAsignaOkAvisoTipo.Retraso,
                IAvisosAsigna.Aviso.AvisoTipo.Sobrecarga => AvisosAsignaOkAvisoTipo.Sobrecarga,
                IAvisosAsigna.Aviso.AvisoTipo.Carencia => AvisosAsignaOkAvisoTipo.Carencia,
                IAvisosAsigna.Aviso.AvisoTipo.Dependencia => AvisosAsignaOkAvisoTipo.Dependencia,
                _ => throw new ParametrosIncorrectosException()
            };
        }
    }

    /// <summary>
    /// The converter writes members as their EnumMember strings. Sobrecarga therefore appears in
    /// JSON as "Sobrecarga" and not as its underlying integer 2.
    /// </summary>
    [JsonConverter(typeof(JsonStringEnumMemberConverter))]
    [DataContract(Name = "AvisosAsignaOkAvisoAvisosAsignaOkAvisoTipo")]
    public enum AvisosAsignaOkAvisoTipo
    {
        [EnumMember(Value = "Incapacidad")]
        Incapacidad,

        [EnumMember(Value = "Retraso")]
        Retraso,

        [EnumMember(Value = "Sobrecarga")]
        Sobrecarga,

        [EnumMember(Value = "Carencia")]
        Carencia,

        [EnumMember(Value = "Dependencia")]
        Dependencia
    }
}
/// <summary>
/// The overloads differ only in the receiver's static type, so calling v.AModeloDeRespuesta() on a
/// use-case aviso picks the right response class at compile time.
/// </summary>
public static class Extensiones
{
    public static AvisosAsignaOkAviso AModeloDeRespuesta(this IAvisosAsigna.Aviso p_valor)
        => AvisosAsignaOkAviso.AModeloDeRespuesta(p_valor);

    public static AvisosDameFichaOkAviso AModeloDeRespuesta(this IAvisosDameFicha.Aviso p_valor)
        => AvisosDameFichaOkAviso.AModeloDeRespuesta(p_valor);

    public static AvisosDameListaOkAviso AModeloDeRespuesta(this IAvisosDameLista.Aviso p_valor)
        => AvisosDameListaOkAviso.AModeloDeRespuesta(p_valor);

    public static AvisosModificaOkAviso AModeloDeRespuesta(this IAvisosModifica.Aviso p_valor)
        => AvisosModificaOkAviso.AModeloDeRespuesta(p_valor);
}
