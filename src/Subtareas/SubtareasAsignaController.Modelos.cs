using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;
using Dalrazo.Mvc.Binders;
using Dalrazo.CasosDeUso.Excepciones;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Subtareas;
using Microsoft.AspNetCore.Mvc;
using static Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Subtareas.ISubtareasAsigna;

namespace Dalrazo.Planner.Api.Controladores.Subtareas;

/// <summary>
/// Request body for the PUT that replaces a subtask; the Required and MaxLength checks run during
/// model validation before the action body.
/// </summary>
[DataContract(Name = "SubtareasAsignaSubtarea")]
public class SubtareasAsignaSubtarea
{
    /// <summary>Nombre de la subtarea (máximo 40 caracteres).</summary>
    [Required]
    [MaxLength(40)]
    public string Nombre { get; set; }

    /// <summary>Si se permitirá editar el tiempo dentro de la planificación.</summary>
    [Required]
    public bool Ajustable { get; set; }

    /// <summary>Tipo de subtarea.</summary>
    [Required]
    public SubtareasAsignaSubtareaTipo Tipo { get; set; }

    /// <summary>Datos adicionales.</summary>
    public Dictionary<string, string>? Datos_extra { get; set; }

    /// <summary>
    /// Maps the API enum to the use-case enum, so the two can change their numbering separately.
    /// </summary>
    public class SubtareasAsignaSubtareaTipoExtensiones
    {
        /// <summary>Convierte el tipo al tipo del caso de uso que se utiliza por parámetro en la ejecución del caso.</summary>
        /// <param name="p_valor">Valor que se desea convertir.</param>
        /// <returns>Valor convertido.</returns>
        public static SubtareaTipo AModeloDeCasoDeUso(SubtareasAsignaSubtarea.SubtareasAsignaSubtareaTipo p_valor)
        {
            switch (p_valor)
            {
                case SubtareasAsignaSubtarea.SubtareasAsignaSubtareaTipo.Unica:
                    return SubtareaTipo.Unica;
                case SubtareasAsignaSubtarea.SubtareasAsignaSubtareaTipo.Inicial:
                    return SubtareaTipo.Inicial;
                case SubtareasAsignaSubtarea.SubtareasAsignaSubtareaTipo.Diaria:
                    return SubtareaTipo.Diaria;
                // A value outside the three named members, such as a numeric cast of 7, is
                // rejected as wrong parameters instead of being passed through.
                default:
                    throw new ParametrosIncorrectosException();
            }
        }

        /// <summary>Convierte el tipo al tipo del caso de uso que se utiliza por parámetro en la ejecución del caso.</summary>
        /// <param name="p_valor">Valor que se desea convertir.</param>
        /// <returns>Valor convertido.</returns>
        public static SubtareaTipo? AModeloDeCasoDeUso(SubtareasAsignaSubtarea.SubtareasAsignaSubtareaTipo? p_valor)
        {
            // Null stays null, so an optional type reaches the use case as absent instead of
            // failing.
            if (p_valor == null)
                return null;

            return AModeloDeCasoDeUso((SubtareasAsignaSubtarea.SubtareasAsignaSubtareaTipo)p_valor);
        }
    }

    /// <summary>Posibles opciones del tipo de subtarea.</summary>
    [ModelBinder(typeof(EnumBinder<SubtareasAsignaSubtareaTipo>))]
    [JsonConverter(typeof(JsonStringEnumMemberConverter))]
    [DataContract(Name = "SubtareasAsignaSubtareaSubtareasAsignaSubtareaTipo")]
    public enum SubtareasAsignaSubtareaTipo
    {
        /// <summary>
        /// The wire names are set by EnumMember, so renaming a C# member does not change the JSON,
        /// but changing one of these values does.
        /// </summary>
        [EnumMember(Value = "Unica")]
        Unica = 0,
        [EnumMember(Value = "Inicial")]
        Inicial = 1,
        [EnumMember(Value = "Diaria")]
        Diaria = 2
    }
}
