namespace Dalrazo.Planner.Api.Controladores.Subtareas;

using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Dalrazo.CasosDeUso.Excepciones;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Subtareas;
using System.Text.Json.Serialization;

/// <summary>
/// Respuesta CreadoSubtarea.
/// </summary>
[DataContract(Name = "SubtareasCreaCreadoSubtarea")]
public class SubtareasCreaCreadoSubtarea
{
    /// <summary>
    /// Obtiene el cod del recurso.
    /// </summary>
    [Required]
    public string Cod { get; init; }

    /// <summary>
    /// Obtiene el configuracion_cod del recurso.
    /// </summary>
    [Required]
    public string Configuracion_cod { get; init; }

    /// <summary>
    /// Obtiene el nombre del recurso.
    /// </summary>
    [Required]
    [MaxLength(40)]
    public string Nombre { get; init; }

    /// <summary>
    /// Obtiene el ajustable del recurso.
    /// </summary>
    [Required]
    public bool Ajustable { get; init; }

    /// <summary>
    /// Tipo de respuesta.
    /// </summary>
    [JsonConverter(typeof(JsonStringEnumMemberConverter))]
    [DataContract(Name = "SubtareasCreaCreadoSubtareaSubtareasCreaCreadoSubtareaTipo")]
    public enum SubtareasCreaCreadoSubtareaTipo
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
    /// Maps the use-case kinds of a created subtask onto the outward kinds. Each kind maps by name,
    /// so a kind added on either side needs a case here too.
    /// </summary>
    public static class SubtareasCreaCreadoSubtareaTipoExtensiones
    {
        /// <summary>
        /// Any value outside the three named cases throws ParametrosIncorrectosException.
        /// </summary>
        public static SubtareasCreaCreadoSubtareaTipo AModeloDeRespuesta( ISubtareasCrea.Subtarea.SubtareaTipo p_valor)
        {
            switch (p_valor)
            {
                case ISubtareasCrea.Subtarea.SubtareaTipo.Unica:
                    return SubtareasCreaCreadoSubtareaTipo.Unica;
                case ISubtareasCrea.Subtarea.SubtareaTipo.Inicial:
                    return SubtareasCreaCreadoSubtareaTipo.Inicial;
                case ISubtareasCrea.Subtarea.SubtareaTipo.Diaria:
                    return SubtareasCreaCreadoSubtareaTipo.Diaria;
                default:
                    throw new ParametrosIncorrectosException();
            }
        }

        /// <summary>
        /// The nullable overload passes null through and otherwise maps as the non-nullable one
        /// does.
        /// </summary>
        public static SubtareasCreaCreadoSubtareaTipo? AModeloDeRespuesta(ISubtareasCrea.Subtarea.SubtareaTipo? p_valor)
        {
            if (!p_valor.HasValue)
            {
                return null;
            }
            // This switch repeats the non-nullable mapping, so both must change together.
            switch (p_valor.Value)
            {
                case ISubtareasCrea.Subtarea.SubtareaTipo.Unica:
                    return SubtareasCreaCreadoSubtareaTipo.Unica;
                case ISubtareasCrea.Subtarea.SubtareaTipo.Inicial:
                    return SubtareasCreaCreadoSubtareaTipo.Inicial;
                case ISubtareasCrea.Subtarea.SubtareaTipo.Diaria:
                    return SubtareasCreaCreadoSubtareaTipo.Diaria;
                default:
                    throw new ParametrosIncorrectosException();
            }
        }

        
    }


    /// <summary>
    /// Obtiene el tipo del recurso.
    /// </summary>
    [Required]
    public SubtareasCreaCreadoSubtareaTipo Tipo { get; init; }

    
    /// <summary>
    /// Obtiene el datos_extra del recurso.
    /// </summary>
    
    public Dictionary<String,String> Datos_extra { get; init; }
    

    /// <summary>
    /// Crea respuesta OK.
    /// </summary>
    /// <param name="p_cod">Cod.</param>
    /// <param name="p_configuracion_cod">Configuracion_cod.</param>
    /// <param name="p_nombre">Nombre.</param>
    /// <param name="p_ajustable">Ajustable.</param>
    /// <param name="p_tipo">Tipo.</param>
    /// <param name="p_datos_extra">Datos_extra.</param>
    public SubtareasCreaCreadoSubtarea(string p_cod, string p_configuracion_cod, string p_nombre, bool p_ajustable, SubtareasCreaCreadoSubtareaTipo p_tipo, Dictionary<String,String> p_datos_extra)
    {
        // Assignment only: Required and MaxLength(40) are not checked here, and the dictionary
        // reference is kept as given.
        this.Cod = p_cod;
        this.Configuracion_cod = p_configuracion_cod;
        this.Nombre = p_nombre;
        this.Ajustable = p_ajustable;
        this.Tipo = p_tipo;
        this.Datos_extra = p_datos_extra;
    }

     /// <summary>
    /// Crea respuesta OK según el modelo de caso de usos.
    /// </summary>
    /// <param name="p_valor">Valor.</param>
    public static SubtareasCreaCreadoSubtarea AModeloDeRespuesta(ISubtareasCrea.Subtarea p_valor)
    {
        // The kind goes through the mapping, so an unknown use-case kind throws while this created
        // reply is being built.
        return new SubtareasCreaCreadoSubtarea(p_valor.Cod, p_valor.Configuracion_cod, p_valor.Nombre, p_valor.Ajustable, SubtareasCreaCreadoSubtareaTipoExtensiones.AModeloDeRespuesta(p_valor.Tipo), p_valor.Datos_extra);
    }
}
