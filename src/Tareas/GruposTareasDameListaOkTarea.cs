using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Microsoft.AspNetCore.Mvc;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Tareas;

namespace Dalrazo.Planner.Api.Controladores.Tareas;

/// <summary>
/// Modelo de respuesta 'Ok' del caso de uso del grupo de tareas 'Da lista'.
/// </summary>
[DataContract(Name = "GruposTareasDameListaOkTarea")]
public class GruposTareasDameListaOkTarea(string p_cod, string p_planificacion_cod, string p_nombre,
                                          string? p_descripcion, string? p_imagen, string p_categoria_cod,
                                          string p_categoria_nom, DateTime p_creacion, DateTime? p_plazo,
                                          bool p_subcontratada, Dictionary<string, string>? p_datos_extra)
{
    /// <summary>
    /// Código.
    /// </summary>
    [Required]
    public string? Cod { get; init; } = p_cod;

    /// <summary>
    /// Código de la planificación.
    /// </summary>
    [Required]
    public string? Planificacion_cod { get; init; } = p_planificacion_cod;

    /// <summary>
    /// Nombre.
    /// </summary>
    [Required]
    [MaxLength(40)]
    public string? Nombre { get; init; } = p_nombre;

    /// <summary>
    /// Descripción.
    /// </summary>
    [MaxLength(40)]
    public string? Descripcion { get; init; } = p_descripcion;

    /// <summary>
    /// Imagen.
    /// </summary>
    public string? Imagen { get; init; } = p_imagen;

    /// <summary>
    /// Código de la categoría.
    /// </summary>
    [Required]
    public string? Categoria_cod { get; init; } = p_categoria_cod;

    /// <summary>
    /// Nombre de la categoría.
    /// </summary>
    [Required]
    public string? Categoria_nom { get; init; } = p_categoria_nom;

    /// <summary>
    /// Creación.
    /// </summary>
    [Required]
    public DateTime Creacion { get; init; } = p_creacion;

    /// <summary>
    /// Plazo.
    /// </summary>
    public DateTime? Plazo { get; init; } = p_plazo;

    /// <summary>
    /// Es subcontratada.
    /// </summary>
    [Required]
    public bool Subcontratada { get; init; } = p_subcontratada;

    /// <summary>
    /// Datos extra.
    /// </summary>
    public Dictionary<string, string>? Datos_extra { get; init; } = p_datos_extra;

    /// <summary>
    /// Deriva el modelo de respuesta del valor del caso de uso del grupo de tareas 'Da lista'.
    /// </summary>
    /// <param name="p_valor">Valor.</param>
    /// <returns>Modelo de respuesta.</returns>
    public static GruposTareasDameListaOkTarea AModeloDeRespuesta
    (IGruposTareasDameLista.Tarea p_valor)
    {
        // Arguments are passed by position, so their order must match the primary constructor
        // exactly: code, planning code, name, description, image, category code, category name,
        // creation, deadline, subcontracted flag, extra data. Swapping two string arguments still
        // compiles but silently exchanges fields in the response. The extra-data dictionary is
        // handed over as the same reference, not copied, and a null value stays null in the
        // response.
        return new(p_valor.Cod, p_valor.Planificacion_cod, p_valor.Nombre, p_valor.Descripcion, p_valor.Imagen,
            p_valor.Categoria_cod, p_valor.Categoria_nom, p_valor.Creacion, p_valor.Plazo, p_valor.Subcontratada,
            p_valor.Datos_extra);
    }
}
