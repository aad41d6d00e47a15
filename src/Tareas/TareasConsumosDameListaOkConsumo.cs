using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Microsoft.AspNetCore.Mvc;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Tareas;

namespace Dalrazo.Planner.Api.Controladores.Tareas;

/// <summary>
/// Modelo de respuesta 'Ok' del caso de uso de las tareas consumos 'Da lista'.
/// </summary>
[DataContract(Name = "TareasConsumosDameListaOkConsumo")]
public class TareasConsumosDameListaOkConsumo(string p_articulo_cod, string p_articulo_nom, string? p_articulo_des,
                                              string? p_articulo_ima, string p_articulo_uni, decimal p_cantidad)
{
    /// <summary>
    /// Código del artículo.
    /// </summary>
    [Required]
    public string Articulo_cod { get; init; } = p_articulo_cod;

    /// <summary>
    /// Nombre del artículo.
    /// </summary>
    [Required]
    public string Articulo_nom { get; init; } = p_articulo_nom;

    /// <summary>
    /// Descripción del artículo.
    /// </summary>
    [MaxLength(40)]
    public string? Articulo_des { get; init; } = p_articulo_des;

    /// <summary>
    /// Imagen del artículo.
    /// </summary>
    [MaxLength(40)]
    public string? Articulo_ima { get; init; } = p_articulo_ima;

    /// <summary>
    /// Unidad del artículo.
    /// </summary>
    [Required]
    [MaxLength(10)]
    public string Articulo_uni { get; init; } = p_articulo_uni;

    /// <summary>
    /// Cantidad.
    /// </summary>
    [Required]
    public decimal Cantidad { get; init; } = p_cantidad;

    /// <summary>
    /// Deriva el modelo de respuesta del valor del caso de uso de las tareas consumos 'Da lista'.
    /// </summary>
    /// <param name="p_valor">Valor.</param>
    /// <returns>Modelo de respuesta.</returns>
    public static TareasConsumosDameListaOkConsumo AModeloDeRespuesta
    (ITareasConsumosDameLista.Consumo p_valor)
    {
        // Maps article code, name, description, image, unit and quantity in constructor order; the
        // description and image are nullable and pass through unchanged. Quantity is a decimal, so
        // no rounding happens here.
        return new(p_valor.Articulo_cod, p_valor.Articulo_nom, p_valor.Articulo_des, p_valor.Articulo_ima,
            p_valor.Articulo_uni, p_valor.Cantidad);
    }
}
