using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Microsoft.AspNetCore.Mvc;
using Dalrazo.Core.Mvc;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Tareas;

namespace Dalrazo.Planner.Api.Controladores.Tareas;

/// <summary>
/// Modelo de respuesta 'Ok' del caso de uso de las tareas recursos opciones 'Da lista'.
/// </summary>
[DataContract(Name = "TareasRecursosOpcionesDameListaOkOpcion")]
public class TareasRecursosOpcionesDameListaOkOpcion(string p_cod, string p_nombre, string? p_descripcion, string? p_imagen)
{
    /// <summary>
    /// Código.
    /// </summary>
    [Required]
    public string Cod { get; init; } = p_cod;

    /// <summary>
    /// Nombre.
    /// </summary>
    [Required]
    [MaxLength(40)]
    public string Nombre { get; init; } = p_nombre;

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
    /// Deriva el modelo de respuesta del valor del caso de uso de las tareas recursos opciones 'Da lista'.
    /// </summary>
    /// <param name="p_valor">Valor.</param>
    /// <returns>Modelo de respuesta.</returns>
    public static TareasRecursosOpcionesDameListaOkOpcion AModeloDeRespuesta
    (ITareasRecursosOpcionesDameLista.Opcion p_valor)
    {
        // Same shape as the resource mapper: code, name, description and image in that order, with
        // description and image allowed to be null.
        return new(p_valor.Cod, p_valor.Nombre, p_valor.Descripcion, p_valor.Imagen);
    }
}
