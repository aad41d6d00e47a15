/*
 * Receives the JSON body of an article assign (PUT) request and flattens it into the arguments of
 * IArticulosAsigna.EjecutaAsync. The controller binds and validates the body first, and its
 * two-argument call then lands on the extension here.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Articulos;

namespace Dalrazo.Planner.Api.Controladores.Articulos;


// Artículo de petición de ArticulosAsigna

public static class ArticulosAsignaExtensiones
{
    /// <summary>
    /// Nombre, Descripcion, Imagen and Unidad are all strings, so this argument order must match
    /// the use case's parameters; a swap would still compile and store fields in the wrong place.
    /// </summary>
    public static Task<IArticulosAsigna.Articulo> EjecutaAsync(this IArticulosAsigna p_casoDeUso, string p_articulo_cod, ArticulosAsignaArticulo p_peticion)
    {
        return p_casoDeUso.EjecutaAsync(p_articulo_cod, p_peticion.Nombre, p_peticion.Descripcion, p_peticion.Imagen, p_peticion.Unidad, p_peticion.Datos_extra );
    }
}

[System.Runtime.Serialization.DataContract( Name = "ArticulosAsignaArticulo" )]
public class ArticulosAsignaArticulo {

    /// <summary>
    /// [Required] rejects a null or empty Nombre, and MaxLength(40) rejects 41 or more characters,
    /// so the controller answers 400 before the use case runs.
    /// </summary>
    [Required]
    [MaxLength(40)]
    public String Nombre { get; set; }
    [MaxLength(40)]
    public String Descripcion { get; set; }
    public String Imagen { get; set; }
    [Required]
    [MaxLength(10)]
    public String Unidad { get; set; }
    public Dictionary<String, String> Datos_extra { get; set; }

}
