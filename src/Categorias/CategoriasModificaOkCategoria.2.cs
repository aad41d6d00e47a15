/*
 * Response model for a categoria after modification. AModeloDeRespuesta copies the fields of the
 * use case's ICategoriasModifica.Categoria and maps its Tipo through the nested extensions, which
 * throw ParametrosIncorrectosException for anything other than Tarea or Recurso. The Tipo enum is
 * written to JSON as its EnumMember string.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.Text.Json.Serialization;
using Dalrazo.CasosDeUso.Excepciones;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Categorias;
namespace Dalrazo.Planner.Api.Controladores.Categorias;
[DataContract(Name = "CategoriasModificaOkCategoria")]
public class CategoriasModificaOkCategoria
{
    /// <summary>
    /// The constructor takes a non-nullable dictionary, although the Datos_extra property is
    /// declared nullable and carries no Required attribute.
    /// </summary>
    public CategoriasModificaOkCategoria(string p_cod, string p_configuracion_cod, string p_nombre, CategoriasModificaOkCategoriaTipo p_tipo, bool p_grupal, Dictionary<string, string> p_datos_extra)
    {
        Cod = p_cod;
        Configuracion_cod = p_configuracion_cod;
        Nombre = p_nombre;
        Tipo = p_tipo;
        Grupal = p_grupal;
        Datos_extra = p_datos_extra;
    }

    [Required]
    public string Cod { get; init; }

    [Required]
    public string Configuracion_cod { get; init; }

    /// <summary>
    /// The MaxLength of 40 is not enforced by the constructor. A longer Nombre from the use case is
    /// stored unchanged.
    /// </summary>
    [Required]
    [MaxLength(40)]
    public string Nombre { get; init; }

    [Required]
    public CategoriasModificaOkCategoriaTipo Tipo { get; init; }

    [Required]
    public bool Grupal { get; init; }

    public Dictionary<string, string>? Datos_extra { get; init; }

    /// <summary>
    /// Every field except Tipo is copied as-is. For example, a categoria with CategoriaTipo.Recurso
    /// becomes CategoriasModificaOkCategoriaTipo.Recurso.
    /// </summary>
    public static CategoriasModificaOkCategoria AModeloDeRespuesta(ICategoriasModifica.Categoria p_valor)
        => new(
            p_cod: p_valor.Cod,
            p_configuracion_cod: p_valor.Configuracion_cod,
            p_nombre: p_valor.Nombre,
            p_tipo: CategoriasModificaOkCategoriaTipoExtensiones.AModeloDeRespuesta(p_valor.Tipo),
            p_grupal: p_valor.Grupal,
            p_datos_extra: p_valor.Datos_extra);

    public static class CategoriasModificaOkCategoriaTipoExtensiones
    {
        /// <summary>
        /// Only the two named members map, and any other value reaching the switch throws.
        /// </summary>
        public static CategoriasModificaOkCategoriaTipo AModeloDeRespuesta(ICategoriasModifica.Categoria.CategoriaTipo p_valor)
            => p_valor switch
            {
                ICategoriasModifica.Categoria.CategoriaTipo.Tarea => CategoriasModificaOkCategoriaTipo.Tarea,
                ICategoriasModifica.Categoria.CategoriaTipo.Recurso => CategoriasModificaOkCategoriaTipo.Recurso,
                _ => throw new ParametrosIncorrectosException()
            };

        /// <summary>
        /// Returns null when no value is present, and otherwise applies the same two-case mapping.
        /// </summary>
        public static CategoriasModificaOkCategoriaTipo? AModeloDeRespuesta(ICategoriasModifica.Categoria.CategoriaTipo? p_valor)
        {
            if(!p_valor.HasValue) return null;
            return p_valor.Value switch
            {
                ICategoriasModifica.Categoria.CategoriaTipo.Tarea => CategoriasModificaOkCategoriaTipo.Tarea,
                ICategoriasModifica.Categoria.CategoriaTipo.Recurso => CategoriasModificaOkCategoriaTipo.Recurso,
                _ => throw new ParametrosIncorrectosException()
            };
        }
    }

    /// <summary>
    /// With the converter, Tarea and Recurso serialise as "Tarea" and "Recurso" and not as 0 and 1.
    /// </summary>
    [JsonConverter(typeof(JsonStringEnumMemberConverter))]
    [DataContract(Name = "CategoriasModificaOkCategoriaCategoriasModificaOkCategoriaTipo")]
    public enum CategoriasModificaOkCategoriaTipo
    {
        [EnumMember(Value = "Tarea")]
        Tarea,

        [EnumMember(Value = "Recurso")]
        Recurso
    }
}
