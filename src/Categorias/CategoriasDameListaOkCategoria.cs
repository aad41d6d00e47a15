/*
 * Response item for categories returned by ICategoriasDameLista. AModeloDeRespuesta maps one
 * use-case category, converting Tipo through the nested extension class and copying the remaining
 * fields. Extensiones exposes the same conversion as an extension method on
 * ICategoriasDameLista.Categoria. Tipo is written as Tarea or Recurso, and an undefined value
 * throws ParametrosIncorrectosException.
 */
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Categorias;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.Text.Json.Serialization;

namespace Dalrazo.Planner.Api.Controladores.Categorias;

[DataContract(Name = "CategoriasDameListaOkCategoria")]
public class CategoriasDameListaOkCategoria(string p_cod, string p_configuracion_cod, string p_nombre,
    CategoriasDameListaOkCategoria.CategoriasDameListaOkCategoriaTipo p_tipo, bool p_grupal,
    Dictionary<string, string>? p_datos_extra)
{
    public static class CategoriasDameListaOkCategoriaTipoExtensiones
    {
        /// <summary>
        /// The discard arm makes the mapping strict: a value other than Tarea or Recurso throws
        /// rather than being cast across.
        /// </summary>
        public static CategoriasDameListaOkCategoriaTipo AModeloDeRespuesta(ICategoriasDameLista.Categoria.CategoriaTipo p_valor) => p_valor switch
        {
            ICategoriasDameLista.Categoria.CategoriaTipo.Tarea => CategoriasDameListaOkCategoriaTipo.Tarea,
            ICategoriasDameLista.Categoria.CategoriaTipo.Recurso => CategoriasDameListaOkCategoriaTipo.Recurso,
            _ => throw new Dalrazo.CasosDeUso.Excepciones.ParametrosIncorrectosException()
        };

        /// <summary>
        /// Nullable version: null in, null out, with the other cases handled as in the overload
        /// above.
        /// </summary>
        public static CategoriasDameListaOkCategoriaTipo? AModeloDeRespuesta(ICategoriasDameLista.Categoria.CategoriaTipo? p_valor) => p_valor switch
        {
            ICategoriasDameLista.Categoria.CategoriaTipo.Tarea => CategoriasDameListaOkCategoriaTipo.Tarea,
            ICategoriasDameLista.Categoria.CategoriaTipo.Recurso => CategoriasDameListaOkCategoriaTipo.Recurso,
            null => null,
            _ => throw new Dalrazo.CasosDeUso.Excepciones.ParametrosIncorrectosException()
        };
    }

    [JsonConverter(typeof(JsonStringEnumMemberConverter))]
    [DataContract(Name = "CategoriasDameListaOkCategoriaCategoriasDameListaOkCategoriaTipo")]
    public enum CategoriasDameListaOkCategoriaTipo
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
    /// With Required and MaxLength(40), a 40-character name is valid and a 41-character one is not,
    /// whenever validation runs.
    /// </summary>
    [Required]
    [MaxLength(40)]
    public string Nombre { get; init; } = p_nombre;

    [Required]
    public CategoriasDameListaOkCategoriaTipo Tipo { get; init; } = p_tipo;

    [Required]
    public bool Grupal { get; init; } = p_grupal;

    public Dictionary<string, string>? Datos_extra { get; init; } = p_datos_extra;

    /// <summary>
    /// Constructor arguments follow the primary constructor's order. Datos_extra may be null and is
    /// handed over as is.
    /// </summary>
    public static CategoriasDameListaOkCategoria AModeloDeRespuesta(ICategoriasDameLista.Categoria p_valor)
        => new(p_valor.Cod, p_valor.Configuracion_cod, p_valor.Nombre, CategoriasDameListaOkCategoriaTipoExtensiones.AModeloDeRespuesta(p_valor.Tipo), p_valor.Grupal, p_valor.Datos_extra);
}
