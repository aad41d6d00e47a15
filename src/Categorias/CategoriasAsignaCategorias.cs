/*
 * Defines the JSON body of a category-assignment request and turns it into a call on the
 * ICategoriasAsigna use case. Model binding fills the request, and its validation attributes limit
 * Nombre to 40 characters. The nested enum travels as the strings "Tarea" or "Recurso" and is
 * mapped to the use case's own type enum. CategoriasAsignaExtensiones.EjecutaAsync then spreads
 * the request's fields into the use case's positional arguments.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.Text.Json.Serialization;

using Microsoft.AspNetCore.Mvc;

using Dalrazo.Mvc.Binders;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Categorias;

namespace Dalrazo.Planner.Api.Controladores.Categorias;

[DataContract(Name = "CategoriasAsignaCategoria")]
public class CategoriasAsignaCategoria
{
    /// <summary>
    /// The 40-character limit is enforced only through model validation, which the controller
    /// checks through ModelState before it calls the use case.
    /// </summary>
    [Required]
    [MaxLength(40)]
    public string Nombre { get; set; }
    [Required]
    public CategoriasAsignaCategoriaTipo Tipo { get; set; }
    [Required]
    public bool Grupal { get; set; }
    /// <summary>
    /// Optional free-form pairs, forwarded to the use case unchanged, including when null.
    /// </summary>
    public Dictionary<string, string>? Datos_extra { get; set; }

    /// <summary>
    /// EnumBinder handles model binding of this enum, and the JSON converter reads and writes the
    /// EnumMember strings rather than the numeric values.
    /// </summary>
    [ModelBinder(typeof(EnumBinder<CategoriasAsignaCategoriaTipo>))]
    [DataContract(Name = "CategoriasAsignaCategoriaCategoriasAsignaCategoriaTipo")]
    [JsonConverter(typeof(JsonStringEnumMemberConverter))]
    public enum CategoriasAsignaCategoriaTipo
    {
        [EnumMember(Value = "Tarea")]
        Tarea,
        [EnumMember(Value = "Recurso")]
        Recurso,
    }
    public class CategoriasAsignaCategoriaTipoExtensiones
    {
        /// <summary>
        /// Any value that is not a named member, such as an integer 5 cast to the enum, throws
        /// ParametrosIncorrectosException instead of passing through.
        /// </summary>
        public static ICategoriasAsigna.CategoriaTipo AModeloDeCasoDeUso(CategoriasAsignaCategoriaTipo p_valor) =>
            p_valor switch
            {
                CategoriasAsignaCategoriaTipo.Tarea => ICategoriasAsigna.CategoriaTipo.Tarea,
                CategoriasAsignaCategoriaTipo.Recurso => ICategoriasAsigna.CategoriaTipo.Recurso,
                _ => throw new Dalrazo.CasosDeUso.Excepciones.ParametrosIncorrectosException()
            };
        /// <summary>
        /// The nullable overload returns null for null and otherwise applies the same mapping and
        /// the same exception.
        /// </summary>
        public static ICategoriasAsigna.CategoriaTipo? AModeloDeCasoDeUso(CategoriasAsignaCategoriaTipo? p_valor)
        {
            if (p_valor is null)
                return null;

            return p_valor.Value switch
            {
                CategoriasAsignaCategoriaTipo.Tarea => ICategoriasAsigna.CategoriaTipo.Tarea,
                CategoriasAsignaCategoriaTipo.Recurso => ICategoriasAsigna.CategoriaTipo.Recurso,
                _ => throw new Dalrazo.CasosDeUso.Excepciones.ParametrosIncorrectosException()
            };
        }
    }
}

public static class CategoriasAsignaExtensiones
{
    /// <summary>
    /// Arguments go in the order categoria code, Nombre, converted Tipo, Grupal, Datos_extra. Tipo
    /// goes through the non-nullable overload, so an unnamed type value fails here before the use
    /// case runs.
    /// </summary>
    public static Task<ICategoriasAsigna.Categoria> EjecutaAsync(this ICategoriasAsigna p_casoDeUso, string p_categoria_cod, CategoriasAsignaCategoria p_peticion)
    {
        return p_casoDeUso.EjecutaAsync
            (
            p_categoria_cod,
            p_peticion.Nombre,
            CategoriasAsignaCategoria.CategoriasAsignaCategoriaTipoExtensiones.AModeloDeCasoDeUso(p_peticion.Tipo),
            p_peticion.Grupal,
            p_peticion.Datos_extra
            );
    }
}
