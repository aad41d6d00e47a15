using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Microsoft.AspNetCore.Mvc;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Tareas;

namespace Dalrazo.Planner.Api.Controladores.Tareas;

/// <summary>
/// Modelo de respuesta 'Ok' del caso de uso de las tareas productos 'Da lista'.
/// </summary>
[DataContract(Name = "TareasProductosDameListaOkArticulo")]
public class TareasProductosDameListaOkArticulo(string p_cod, string p_nombre, string p_descripcion, string p_imagen,
                                                string p_unidad, decimal p_cantidad)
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
    /// Unidad.
    /// </summary>
    [Required]
    [MaxLength(10)]
    public string Unidad { get; init; } = p_unidad;

    /// <summary>
    /// Cantidad.
    /// </summary>
    [Required]
    public decimal Cantidad { get; init; } = p_cantidad;

    /// <summary>
    /// Deriva el modelo de respuesta del valor del caso de uso de las tareas productos 'Da lista'.
    /// </summary>
    /// <param name="p_valor">Valor.</param>
    /// <returns>Modelo de respuesta.</returns>
    public static TareasProductosDameListaOkArticulo AModeloDeRespuesta
    (ITareasProductosDameLista.Articulo p_valor)
    {
        // Description and image are passed into non-nullable constructor parameters, yet the
        // properties are nullable, so a null from the use case still reaches the response as null.
        // Unit and quantity must stay in this order.
        return new(p_valor.Cod, p_valor.Nombre, p_valor.Descripcion, p_valor.Imagen, p_valor.Unidad, p_valor.Cantidad);
    }
}
