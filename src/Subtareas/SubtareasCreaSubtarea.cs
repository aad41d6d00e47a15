/*
 * Defines the request body for creating a subtask: a name of at most 40 characters, an adjustable
 * flag, a required type and an optional map of extra string data. The type arrives as one of the
 * strings Unica, Inicial or Diaria, read through the JSON string-enum converter or the EnumBinder
 * model binder. The nested converter class turns it into the use case's own type enum, which
 * SubtareasCreaExtensiones does before calling the use case.
 */
namespace Dalrazo.Planner.Api.Controladores.Subtareas;


using System;
using System.Collections.Generic;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Dalrazo.CasosDeUso.Excepciones;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Subtareas;
using Dalrazo.Mvc.Binders;  
using System.Text.Json.Serialization;

/// <summary>
/// Info. de petición para crear subtarea.
/// </summary>
[DataContract(Name = "SubtareasCreaSubtarea")]
public class SubtareasCreaSubtarea
{
   

    /// <summary>
    /// Obtiene o inicializa el nombre del recurso.
    /// </summary>
    [Required]
    [MaxLength(40)]
    
    public string Nombre { get; set; }

    /// <summary>
    /// Obtiene o inicializa el ajustable del recurso.
    /// </summary>
    [Required]
    
    public bool Ajustable { get; set; }

    /// <summary>
    /// Tipo de respuesta.
    /// </summary>
    [ModelBinder(typeof(EnumBinder<SubtareasCreaSubtareaTipo>))]
    [JsonConverter(typeof(JsonStringEnumMemberConverter))]
    [DataContract(Name = "SubtareasCreaSubtareaSubtareasCreaSubtareaTipo")]
    public enum SubtareasCreaSubtareaTipo
    {
        /// <summary>
        /// Unica.
        /// </summary>
        [EnumMember(Value = "Unica")]
        Unica,

        /// <summary>
        /// Inicial.
        /// </summary>
        [EnumMember(Value = "Inicial")]
        Inicial,

        /// <summary>
        /// Diaria.
        /// </summary>
        [EnumMember(Value = "Diaria")]
        Diaria,    
    }

    /// <summary>
    /// Holds both overloads of the request-to-use-case type mapping; SubtareasCreaExtensiones calls
    /// the non-nullable one with the request's Tipo.
    /// </summary>
    public class SubtareasCreaSubtareaTipoExtensiones
    {
    
        /// <summary>
        /// Maps each request value to the use-case value of the same name; a numeric value outside
        /// the three members, e.g. (SubtareasCreaSubtareaTipo)7, falls to default and throws
        /// ParametrosIncorrectosException.
        /// </summary>
        public static ISubtareasCrea.SubtareaTipo AModeloDeCasoDeUso(SubtareasCreaSubtareaTipo p_valor)
        {
            switch (p_valor)
            {
                case SubtareasCreaSubtareaTipo.Unica:
                    return ISubtareasCrea.SubtareaTipo.Unica;
                case SubtareasCreaSubtareaTipo.Inicial:
                    return ISubtareasCrea.SubtareaTipo.Inicial;
                case SubtareasCreaSubtareaTipo.Diaria:
                    return ISubtareasCrea.SubtareaTipo.Diaria;
                default:
                    throw new ParametrosIncorrectosException();
            }
        }

        /// <summary>
        /// Nullable overload for optional type fields: null maps to null instead of throwing, and a
        /// present value follows the same mapping and error rule as the non-nullable overload.
        /// </summary>
        public static ISubtareasCrea.SubtareaTipo? AModeloDeCasoDeUso(SubtareasCreaSubtareaTipo? p_valor)
        {
            // Checked before reading Value, because Value on an empty nullable throws
            // InvalidOperationException.
            if (!p_valor.HasValue)
            {
                return null;
            }
            switch (p_valor.Value)
            {
                case SubtareasCreaSubtareaTipo.Unica:
                    return ISubtareasCrea.SubtareaTipo.Unica;
                case SubtareasCreaSubtareaTipo.Inicial:
                    return ISubtareasCrea.SubtareaTipo.Inicial;
                case SubtareasCreaSubtareaTipo.Diaria:
                    return ISubtareasCrea.SubtareaTipo.Diaria;
                default:
                    throw new ParametrosIncorrectosException();
            }
        }
    }

    /// <summary>
    /// Obtiene el tipo del recurso.
    /// </summary>
    [Required]
    
    public SubtareasCreaSubtareaTipo Tipo { get; set; }

    
    /// <summary>
    /// Obtiene o inicializa el datos_extra del recurso.
    /// </summary>
    
    public Dictionary<String,String>? Datos_extra { get; set; }
    
}
