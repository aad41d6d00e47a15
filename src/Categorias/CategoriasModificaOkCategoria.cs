/*
 * Builds the response for a category returned by ICategoriasModifica. AModeloDeRespuesta is the
 * single entry point: it converts Tipo with the nested extension class and passes it, with the
 * other five values, to the primary constructor. The result is an init-only object. Tipo appears
 * in JSON as Tarea or Recurso, and an unmapped Tipo throws ParametrosIncorrectosException before
 * any object exists.
 */
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Categorias;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.Text.Json.Serialization;

namespace Dalrazo.Planner.Api.Controladores.Categorias;

[DataContract(Name = "CategoriasModificaOkCategoria")]
public class CategoriasModificaOkCategoria(string p_cod, string p_configuracion_cod, string p_nombre,
    CategoriasModificaOkCategoria.CategoriasModificaOkCategoriaTipo p_tipo, bool p_grupal,
    Dictionary<string, string>? p_datos_extra)
{
    public static class CategoriasModificaOkCategoriaTipoExtensiones
    {
        /// <summary>
        /// Strict mapping of the two named members; every other value goes to the discard arm and
        /// throws.
        /// </summary>
        public static CategoriasModificaOkCategoriaTipo AModeloDeRespuesta(ICategoriasModifica.Categoria.CategoriaTipo p_valor) => p_valor switch
        {
            ICategoriasModifica.Categoria.CategoriaTipo.Tarea => CategoriasModificaOkCategoriaTipo.Tarea,
            ICategoriasModifica.Categoria.CategoriaTipo.Recurso => CategoriasModificaOkCategoriaTipo.Recurso,
            _ => throw new Dalrazo.CasosDeUso.Excepciones.ParametrosIncorrectosException()
        };

        /// <summary>
        /// For a nullable source, null is returned as null instead of throwing.
        /// </summary>
        public static CategoriasModificaOkCategoriaTipo? AModeloDeRespuesta(ICategoriasModifica.Categoria.CategoriaTipo? p_valor) => p_valor switch
        {
            ICategoriasModifica.Categoria.CategoriaTipo.Tarea => CategoriasModificaOkCategoriaTipo.Tarea,
            ICategoriasModifica.Categoria.CategoriaTipo.Recurso => CategoriasModificaOkCategoriaTipo.Recurso,
            null => null,
            _ => throw new Dalrazo.CasosDeUso.Excepciones.ParametrosIncorrectosException()
        };
    }

    [JsonConverter(typeof(JsonStringEnumMemberConverter))]
    [DataContract(Name = "CategoriasModificaOkCategoriaCategoriasModificaOkCategoriaTipo")]
    public enum CategoriasModificaOkCategoriaTipo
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

    /// <summary>
    /// Required cannot fail on a non-nullable enum, so it documents the field rather than rejecting
    /// a default value.
    /// </summary>
    [Required]
    public CategoriasModificaOkCategoriaTipo Tipo { get; init; } = p_tipo;

    [Required]
    public bool Grupal { get; init; } = p_grupal;

    /// <summary>
    /// Optional dictionary with null allowed; the reference is assigned without copying here.
    /// </summary>
    public Dictionary<string, string>? Datos_extra { get; init; } = p_datos_extra;

    public static CategoriasModificaOkCategoria AModeloDeRespuesta(ICategoriasModifica.Categoria p_valor)
        => new(p_valor.Cod, p_valor.Configuracion_cod, p_valor.Nombre, CategoriasModificaOkCategoriaTipoExtensiones.AModeloDeRespuesta(p_valor.Tipo), p_valor.Grupal, p_valor.Datos_extra);
}
