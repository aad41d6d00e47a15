namespace Dalrazo.Planner.Api.Controladores.Subtareas;


using System;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Dalrazo.CasosDeUso.Excepciones;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Subtareas;
using System.Text.Json.Serialization;

/// <summary>
/// Respuesta NoEncontrado.
/// </summary>
[DataContract(Name = "SubtareasDameFichaNoEncontradoRespuesta")]
public class SubtareasDameFichaNoEncontradoRespuesta
{
    /// <summary>
    /// Obtiene el type del recurso.
    /// </summary>
    
    public string Type { get; init; }

    /// <summary>
    /// Obtiene el title del recurso.
    /// </summary>
    
    public string Title { get; init; }

    /// <summary>
    /// Obtiene el status del recurso.
    /// </summary>
    
    public string Status { get; init; }

    /// <summary>
    /// Obtiene el detail del recurso.
    /// </summary>
    
    public string Detail { get; init; }

    /// <summary>
    /// Obtiene el instance del recurso.
    /// </summary>
    
    public string Instance { get; init; }

    /// <summary>
    /// Reply for a subtask not found. Status is carried as a string, so the caller must set it to
    /// match the HTTP status it sends.
    /// </summary>
    public SubtareasDameFichaNoEncontradoRespuesta(string p_type, string p_title, string p_status, string p_detail, string p_instance)
    {
        Type = p_type;
        Title = p_title;
        Status = p_status;
        Detail = p_detail;
        Instance = p_instance;
    }
}
