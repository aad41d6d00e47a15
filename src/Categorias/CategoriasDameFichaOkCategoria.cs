/*
 * Builds the single-category response for ICategoriasDameFicha. AModeloDeRespuesta reads the
 * use-case object, converts its Tipo via the nested extension class and passes all six values to
 * the primary constructor. The properties are init-only, and Tipo serialises as Tarea or Recurso.
 * An undefined Tipo aborts construction with ParametrosIncorrectosException.
 */
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Categorias;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.Text.Json.Serialization;

namespace Dalrazo.Planner.Api.Controladores.Categorias;

[DataContract(Name = "CategoriasDameFichaOkCategoria")]
public class CategoriasDameFichaOkCategoria(string p_cod, string p_configuracion_cod, string p_nombre,
    CategoriasDameFichaOkCategoria.CategoriasDameFichaOkCategoriaTipo p_tipo, bool p_grupal,
    Dictionary<string, string>? p_datos_extra)
{
    public static class CategoriasDameFichaOkCategoriaTipoExtensiones
    {
        /// <summary>
        /// The two named members map one-to-one; for example, CategoriaTipo.Recurso becomes
        /// CategoriasDameFichaOkCategoriaTipo.Recurso. Any other value, including one cast from an
        /// integer, throws.
        /// </summary>
        public static CategoriasDameFichaOkCategoriaTipo AModeloDeRespuesta(ICategoriasDameFicha.Categoria.CategoriaTipo p_valor) => p_valor switch
        {
            ICategoriasDameFicha.Categoria.CategoriaTipo.Tarea => CategoriasDameFichaOkCategoriaTipo.Tarea,
            ICategoriasDameFicha.Categoria.CategoriaTipo.Recurso => CategoriasDameFichaOkCategoriaTipo.Recurso,
            _ => throw new Dalrazo.CasosDeUso.Excepciones.ParametrosIncorrectosException()
        };

        /// <summary>
        /// This nullable overload lets an optional type pass through as null.
        /// </summary>
        public static CategoriasDameFichaOkCategoriaTipo? AModeloDeRespuesta(ICategoriasDameFicha.Categoria.CategoriaTipo? p_valor) => p_valor switch
        {
            ICategoriasDameFicha.Categoria.CategoriaTipo.Tarea => CategoriasDameFichaOkCategoriaTipo.Tarea,
            ICategoriasDameFicha.Categoria.CategoriaTipo.Recurso => CategoriasDameFichaOkCategoriaTipo.Recurso,
            null => null,
            _ => throw new Dalrazo.CasosDeUso.Excepciones.ParametrosIncorrectosException()
        };
    }

    /// <summary>
    /// The converter writes the EnumMember text, so clients see Tarea or Recurso. Because of this,
    /// renaming a member while keeping its EnumMember value leaves the wire text unchanged.
    /// </summary>
    [JsonConverter(typeof(JsonStringEnumMemberConverter))]
    [DataContract(Name = "CategoriasDameFichaOkCategoriaCategoriasDameFichaOkCategoriaTipo")]
    public enum CategoriasDameFichaOkCategoriaTipo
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

    [Required]
    [MaxLength(40)]
    public string Nombre { get; init; } = p_nombre;

    [Required]
    public CategoriasDameFichaOkCategoriaTipo Tipo { get; init; } = p_tipo;

    [Required]
    public bool Grupal { get; init; } = p_grupal;

    /// <summary>
    /// Optional extra data; null is passed through unchanged.
    /// </summary>
    public Dictionary<string, string>? Datos_extra { get; init; } = p_datos_extra;

    /// <summary>
    /// Cod, Configuracion_cod, Nombre and Grupal are copied as they are; only Tipo is converted.
    /// </summary>
    public static CategoriasDameFichaOkCategoria AModeloDeRespuesta(ICategoriasDameFicha.Categoria p_valor)
        => new(p_valor.Cod, p_valor.Configuracion_cod, p_valor.Nombre, CategoriasDameFichaOkCategoriaTipoExtensiones.AModeloDeRespuesta(p_valor.Tipo), p_valor.Grupal, p_valor.Datos_extra);
}
