/*
 * Shapes a category returned by ICategoriasCrea for the created response. The static
 * AModeloDeRespuesta builds the object in one step: it translates Tipo through the nested
 * extension class and copies the other five values unchanged. The properties are init-only, so the
 * instance is fixed after construction. In JSON the type appears as Tarea or Recurso through the
 * EnumMember values.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.Text.Json.Serialization;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Categorias;

namespace Dalrazo.Planner.Api.Controladores.Categorias;

[DataContract(Name = "CategoriasCreaCreadoCategoria")]
public class CategoriasCreaCreadoCategoria (string p_cod, string p_configuracion_cod, string p_nombre,
    CategoriasCreaCreadoCategoria.CategoriasCreaCreadoCategoriaTipo p_tipo, bool p_grupal, 
    Dictionary<string, string>? p_datos_extra)
{
    public static class CategoriasCreaCreadoCategoriaTipoExtensiones
    {
        /// <summary>
        /// Only Tarea and Recurso are mapped. Any other underlying value reaches the discard arm
        /// and throws ParametrosIncorrectosException.
        /// </summary>
        public static CategoriasCreaCreadoCategoriaTipo AModeloDeRespuesta(ICategoriasCrea.Categoria.CategoriaTipo p_valor) => p_valor switch
        {
            ICategoriasCrea.Categoria.CategoriaTipo.Tarea => CategoriasCreaCreadoCategoriaTipo.Tarea,
            ICategoriasCrea.Categoria.CategoriaTipo.Recurso => CategoriasCreaCreadoCategoriaTipo.Recurso,
            _ => throw new Dalrazo.CasosDeUso.Excepciones.ParametrosIncorrectosException()
        };

        /// <summary>
        /// Same mapping for a nullable input, returning null for null rather than throwing.
        /// </summary>
        public static CategoriasCreaCreadoCategoriaTipo? AModeloDeRespuesta(ICategoriasCrea.Categoria.CategoriaTipo? p_valor) => p_valor switch
        {
            ICategoriasCrea.Categoria.CategoriaTipo.Tarea => CategoriasCreaCreadoCategoriaTipo.Tarea,
            ICategoriasCrea.Categoria.CategoriaTipo.Recurso => CategoriasCreaCreadoCategoriaTipo.Recurso,
            null => null,
            _ => throw new Dalrazo.CasosDeUso.Excepciones.ParametrosIncorrectosException()
        };
    }

    [JsonConverter(typeof(JsonStringEnumMemberConverter))]
    [DataContract(Name = "CategoriasCreaCreadoCategoriaCategoriasCreaCreadoCategoriaTipo")]
    public enum CategoriasCreaCreadoCategoriaTipo
    {
        [EnumMember(Value = "Tarea")]
        Tarea,
        [EnumMember(Value = "Recurso")]
        Recurso
    }

    [Required]
    public string Cod { get; init; } = p_cod;

    [Required]
    public string Configuracion_cod { get; init; } = p_configuracion_cod;

    /// <summary>
    /// MaxLength(40) caps Nombre at 40 characters for validation. A 41-character name still passes
    /// the constructor and is flagged only if the model is validated.
    /// </summary>
    [Required]
    [MaxLength(40)]
    public string Nombre { get; init; } = p_nombre;

    [Required]
    public CategoriasCreaCreadoCategoriaTipo Tipo { get; init; } = p_tipo;

    [Required]
    public bool Grupal { get; init; } = p_grupal;

    /// <summary>
    /// Nullable: null is kept as is, and no empty dictionary is substituted.
    /// </summary>
    public Dictionary<string, string>? Datos_extra { get; init; } = p_datos_extra;

    public static CategoriasCreaCreadoCategoria AModeloDeRespuesta(ICategoriasCrea.Categoria p_valor)
        => new(p_valor.Cod, p_valor.Configuracion_cod, p_valor.Nombre, CategoriasCreaCreadoCategoriaTipoExtensiones.AModeloDeRespuesta(p_valor.Tipo), p_valor.Grupal, p_valor.Datos_extra);
}
