/*
 * Receives the JSON body of an article create (POST) request and flattens it into the arguments of
 * IArticulosCrea.EjecutaAsync once the controller has bound and validated it. The body carries no
 * article code.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Articulos;

namespace Dalrazo.Planner.Api.Controladores.Articulos;


// Artículo de petición de ArticulosCrea

public static class ArticulosCreaExtensiones
{
    public static Task<IArticulosCrea.Articulo> EjecutaAsync(this IArticulosCrea p_casoDeUso, string p_planificacion_cod, ArticulosCreaArticulo p_peticion)
    {
        // The planning code from the route goes first, then the body fields in the use case's
        // order; four of them are strings, so a swap would still compile.
        return p_casoDeUso.EjecutaAsync(p_planificacion_cod, p_peticion.Nombre, p_peticion.Descripcion, p_peticion.Imagen, p_peticion.Unidad, p_peticion.Datos_extra );
    }
}

[System.Runtime.Serialization.DataContract( Name = "ArticulosCreaArticulo" )]
public class ArticulosCreaArticulo {

    [Required]
    [MaxLength(40)]
    public String Nombre { get; set; }
    [MaxLength(40)]
    public String Descripcion { get; set; }
    public String Imagen { get; set; }
    /// <summary>
    /// Unidad allows at most 10 characters: an 11-character unit fails validation and the
    /// controller answers 400.
    /// </summary>
    [Required]
    [MaxLength(10)]
    public String Unidad { get; set; }
    public Dictionary<String, String> Datos_extra { get; set; }

}
