using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Microsoft.AspNetCore.Mvc;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Tareas;

namespace Dalrazo.Planner.Api.Controladores.Tareas;

/// <summary>
/// Modelo de respuesta 'Ok' del caso de uso de la tarea 'Asigna'.
/// </summary>
[DataContract(Name = "TareasAsignaOkTarea")]
public class TareasAsignaOkTarea(string p_cod, string p_planificacion_cod, string p_nombre, string? p_descripcion,
                                 string? p_imagen, string p_categoria_cod, string p_categoria_nom, DateTime p_creacion,
                                 DateTime? p_plazo, bool p_subcontratada, Dictionary<string, string>? p_datos_extra)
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
    /// Deriva el modelo de respuesta del valor del caso de uso de la tarea 'Asigna'.
    /// </summary>
    /// <param name="p_valor">Valor.</param>
    /// <returns>Modelo de respuesta.</returns>
    public static TareasAsignaOkTarea AModeloDeRespuesta
    (ITareasAsigna.Tarea p_valor)
    {
        // Positional arguments must follow the constructor order exactly; swapping the two
        // category strings or the two nullable strings would compile and mislabel fields. The
        // extra-data dictionary is shared by reference with the use-case value.
        return new(p_valor.Cod, p_valor.Planificacion_cod, p_valor.Nombre, p_valor.Descripcion, p_valor.Imagen,
            p_valor.Categoria_cod, p_valor.Categoria_nom, p_valor.Creacion, p_valor.Plazo, p_valor.Subcontratada,
            p_valor.Datos_extra);
    }
}
