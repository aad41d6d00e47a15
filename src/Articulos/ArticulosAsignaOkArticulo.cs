/*
 * Maps use-case results for the article endpoints into response models. Extensiones adds one
 * AModeloDeRespuesta extension per use-case result type, and each delegates to the static factory
 * of the matching response class. The controller can then write result.AModeloDeRespuesta() and
 * let the compiler pick the target from the result's static type. ArticulosAsignaOkArticulo is the
 * 200 body of the assign endpoint, and its factory copies every field one for one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Articulos;

namespace Dalrazo.Planner.Api.Controladores.Articulos;

/// <summary>
/// The four overloads differ only in parameter type, so a new use-case result type needs its own
/// overload here, or the controller's AModeloDeRespuesta call on it will not compile.
/// </summary>
public static class Extensiones
{
    // AModeloResultado. Método de extensión para valores de retorno de
    // ejecución de caso de uso.

    public static ArticulosAsignaOkArticulo AModeloDeRespuesta
        ( this IArticulosAsigna.Articulo p_valor )
    {
        return ArticulosAsignaOkArticulo.AModeloDeRespuesta( p_valor );
    }

    public static ArticulosCreaCreadoArticulo AModeloDeRespuesta
        ( this IArticulosCrea.Articulo p_valor )
    {
        return ArticulosCreaCreadoArticulo.AModeloDeRespuesta( p_valor );
    }

    public static ArticulosDameFichaOkArticulo AModeloDeRespuesta
        ( this IArticulosDameFicha.Articulo p_valor )
    {
        return ArticulosDameFichaOkArticulo.AModeloDeRespuesta( p_valor );
    }

    public static ArticulosDameListaOkArticulo AModeloDeRespuesta
        ( this IArticulosDameLista.Articulo p_valor )
    {
        return ArticulosDameListaOkArticulo.AModeloDeRespuesta( p_valor );
    }
}

// Articulo de respuesta correcta de ArticulosAsigna

[System.Runtime.Serialization.DataContract( Name = "ArticulosAsignaOkArticulo" )]
public class ArticulosAsignaOkArticulo {

    /// <summary>
    /// On this output model the validation attributes only describe the contract. The constructor
    /// assigns values as given, so a null or over-long Nombre from the use case passes through
    /// unchecked.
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

    public ArticulosAsignaOkArticulo( string p_cod, string p_planificacion_cod, string p_nombre, string p_descripcion, string p_imagen, string p_unidad, Dictionary<string, string> p_datos_extra )
    {
        Cod = p_cod;
        Planificacion_cod = p_planificacion_cod;
        Nombre = p_nombre;
        Descripcion = p_descripcion;
        Imagen = p_imagen;
        Unidad = p_unidad;
        // Stores the same dictionary instance, not a copy, so it stays shared with the use-case
        // result until serialization.
        Datos_extra = p_datos_extra;
    }

    // AModeloDeRespuesta. Método para convertir el valor de respuesta del
    // caso de uso a la respuesta.

    public static ArticulosAsignaOkArticulo AModeloDeRespuesta
        ( IArticulosAsigna.Articulo p_valor )
    {
        // Arguments are passed by name, which keeps the six string fields from being matched by
        // position.
        return new ArticulosAsignaOkArticulo(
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
