/*
 * Defines the shape of one element in the 200 array returned by the article list. The controller's
 * Select calls the matching extension for each use-case element, which lands in the static
 * AModeloDeRespuesta here to copy the fields by name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Articulos;

namespace Dalrazo.Planner.Api.Controladores.Articulos;

// Articulo de respuesta correcta de ArticulosDameLista

[System.Runtime.Serialization.DataContract( Name = "ArticulosDameListaOkArticulo" )]
public class ArticulosDameListaOkArticulo {

    /// <summary>
    /// The attributes document the contract for each list element; nothing here enforces them, so
    /// values pass through unchecked.
    /// </summary>
    [Required]
    public String Cod { get; init; }
    [Required]
    public String Planificacion_cod { get; init; }
    [Required]
    [MaxLength(40)]
    public String Nombre { get; init; }
    [MaxLength(40)]
    public String Descripcion { get; init; }
    public String Imagen { get; init; }
    [Required]
    [MaxLength(10)]
    public String Unidad { get; init; }
    public Dictionary<String, String> Datos_extra { get; init; }

    /// <summary>
    /// Each element keeps its own Planificacion_cod copied from the use case, not the route value
    /// of the request.
    /// </summary>
    public ArticulosDameListaOkArticulo( string p_cod, string p_planificacion_cod, string p_nombre, string p_descripcion, string p_imagen, string p_unidad, Dictionary<string, string> p_datos_extra )
    {
        Cod = p_cod;
        Planificacion_cod = p_planificacion_cod;
        Nombre = p_nombre;
        Descripcion = p_descripcion;
        Imagen = p_imagen;
        Unidad = p_unidad;
        // Each element shares its dictionary instance with the matching use-case element.
        Datos_extra = p_datos_extra;
    }

    // AModeloDeRespuesta. Método para convertir el valor de respuesta del
    // caso de uso a la respuesta.

    public static ArticulosDameListaOkArticulo AModeloDeRespuesta
        ( IArticulosDameLista.Articulo p_valor )
    {
        return new ArticulosDameListaOkArticulo(
            p_cod: p_valor.Cod,
            p_planificacion_cod: p_valor.Planificacion_cod,
            p_nombre: p_valor.Nombre,
            p_descripcion: p_valor.Descripcion,
            p_imagen: p_valor.Imagen,
            p_unidad: p_valor.Unidad,
            p_datos_extra: p_valor.Datos_extra
        );
    }

}
