/*
 * Request body for creating a category, read by MVC model binding and handed to the use case
 * through CategoriasCreaExtensiones, which maps Tipo with AModeloDeCasoDeUso. Omitted fields keep
 * their initializers: Tipo becomes Tarea, Grupal false and Datos_extra null.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.Text.Json.Serialization;
using Dalrazo.Mvc.Binders;
using Microsoft.AspNetCore.Mvc;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Categorias;

namespace Dalrazo.Planner.Api.Controladores.Categorias;

[DataContract(Name = "CategoriasCreaCategoria")]
public class CategoriasCreaCategoria
{
    public class CategoriasCreaCategoriaTipoExtensiones
    {
        /// <summary>
        /// Maps the request enum to the use-case enum. An undefined numeric value throws
        /// ParametrosIncorrectosException.
        /// </summary>
        public static ICategoriasCrea.CategoriaTipo AModeloDeCasoDeUso(CategoriasCreaCategoriaTipo p_valor) => p_valor switch
        {
            CategoriasCreaCategoriaTipo.Tarea => ICategoriasCrea.CategoriaTipo.Tarea,
            CategoriasCreaCategoriaTipo.Recurso => ICategoriasCrea.CategoriaTipo.Recurso,
            _ => throw new Dalrazo.CasosDeUso.Excepciones.ParametrosIncorrectosException()
        };

        public static ICategoriasCrea.CategoriaTipo? AModeloDeCasoDeUso(CategoriasCreaCategoriaTipo? p_valor) => p_valor switch
        {
            CategoriasCreaCategoriaTipo.Tarea => ICategoriasCrea.CategoriaTipo.Tarea,
            CategoriasCreaCategoriaTipo.Recurso => ICategoriasCrea.CategoriaTipo.Recurso,
            null => null,
            _ => throw new Dalrazo.CasosDeUso.Excepciones.ParametrosIncorrectosException()
        };
    }

    /// <summary>
    /// EnumBinder applies when Tipo is model-bound outside a JSON body, while the JSON converter
    /// reads it from a body as the text Tarea or Recurso.
    /// </summary>
    [ModelBinder(typeof(EnumBinder<CategoriasCreaCategoriaTipo>))]
    [JsonConverter(typeof(JsonStringEnumMemberConverter))]
    [DataContract(Name = "CategoriasCreaCategoriaCategoriasCreaCategoriaTipo")]
    public enum CategoriasCreaCategoriaTipo
    {
        [EnumMember(Value = "Tarea")]
        Tarea,
        [EnumMember(Value = "Recurso")]
        Recurso
    }

    [Required]
    [MaxLength(40)]
    public string Nombre { get; set; }

    /// <summary>
    /// Required never fails on this non-nullable enum, so a missing value silently yields the Tarea
    /// default.
    /// </summary>
    [Required]
    public CategoriasCreaCategoriaTipo Tipo { get; set; } = CategoriasCreaCategoriaTipo.Tarea;

    [Required]
    public bool Grupal { get; set; } = false;

    public Dictionary<string, string>? Datos_extra { get; set; } = null;
}
