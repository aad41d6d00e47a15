/*
 * Turns a category returned by ICategoriasAsigna into a response object: AModeloDeRespuesta copies
 * its fields into the primary constructor and maps Tipo through the nested extension class. Tipo
 * is written to JSON as the text Tarea or Recurso. An enum value outside those two members raises
 * ParametrosIncorrectosException instead of producing a response.
 */
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Categorias;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.Text.Json.Serialization;

namespace Dalrazo.Planner.Api.Controladores.Categorias;

[DataContract(Name = "CategoriasAsignaOkCategoria")]
public class CategoriasAsignaOkCategoria(string p_cod, string p_configuracion_cod, string p_nombre,
    CategoriasAsignaOkCategoria.CategoriasAsignaOkCategoriaTipo p_tipo, bool p_grupal,
    Dictionary<string, string>? p_datos_extra)
{
    public static class CategoriasAsignaOkCategoriaTipoExtensiones
    {
        /// <summary>
        /// A value cast from an integer that matches neither named member falls to the discard arm
        /// and throws.
        /// </summary>
        public static CategoriasAsignaOkCategoriaTipo AModeloDeRespuesta(ICategoriasAsigna.Categoria.CategoriaTipo p_valor) => p_valor switch
        {
            ICategoriasAsigna.Categoria.CategoriaTipo.Tarea => CategoriasAsignaOkCategoriaTipo.Tarea,
            ICategoriasAsigna.Categoria.CategoriaTipo.Recurso => CategoriasAsignaOkCategoriaTipo.Recurso,
            _ => throw new Dalrazo.CasosDeUso.Excepciones.ParametrosIncorrectosException()
        };

        /// <summary>
        /// In this nullable variant, null maps to null, so an absent type stays absent instead of
        /// defaulting to Tarea.
        /// </summary>
        public static CategoriasAsignaOkCategoriaTipo? AModeloDeRespuesta(ICategoriasAsigna.Categoria.CategoriaTipo? p_valor) => p_valor switch
        {
            ICategoriasAsigna.Categoria.CategoriaTipo.Tarea => CategoriasAsignaOkCategoriaTipo.Tarea,
            ICategoriasAsigna.Categoria.CategoriaTipo.Recurso => CategoriasAsignaOkCategoriaTipo.Recurso,
            null => null,
            _ => throw new Dalrazo.CasosDeUso.Excepciones.ParametrosIncorrectosException()
        };
    }

    [JsonConverter(typeof(JsonStringEnumMemberConverter))]
    [DataContract(Name = "CategoriasAsignaOkCategoriaCategoriasAsignaOkCategoriaTipo")]
    public enum CategoriasAsignaOkCategoriaTipo 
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
    /// Required and MaxLength(40) only describe the contract. They are enforced when something
    /// validates this object, not by the constructor.
    /// </summary>
    [Required]
    [MaxLength(40)]
    public string Nombre { get; init; } = p_nombre;

    [Required]
    public CategoriasAsignaOkCategoriaTipo Tipo { get; init; } = p_tipo;

    [Required]
    public bool Grupal { get; init; } = p_grupal;

    public Dictionary<string, string>? Datos_extra { get; init; } = p_datos_extra;

    /// <summary>
    /// Arguments are passed positionally in the constructor's order. Datos_extra is assigned as
    /// given, with no copy made here.
    /// </summary>
    public static CategoriasAsignaOkCategoria AModeloDeRespuesta(ICategoriasAsigna.Categoria p_valor)
        => new(p_valor.Cod, p_valor.Configuracion_cod, p_valor.Nombre, CategoriasAsignaOkCategoriaTipoExtensiones.AModeloDeRespuesta(p_valor.Tipo), p_valor.Grupal, p_valor.Datos_extra);
}
