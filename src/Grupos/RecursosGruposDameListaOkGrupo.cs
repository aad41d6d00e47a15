using System.ComponentModel.DataAnnotations;
using System.Linq.Expressions;
using Macross.Json.Extensions;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;
using Microsoft.Extensions.Primitives;
using Microsoft.Net.Http.Headers;
using System.Runtime.Serialization;
using System.Text.Json;
using System.Text.Json.Serialization;
using Microsoft.Extensions.Logging;
using static Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Grupos.IRecursosGruposDameLista;
using IRecursosGruposDameListaMods = Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Grupos.IRecursosGruposDameLista;

namespace Dalrazo.Planner.Api.Controladores.Grupos;


#region Códigos de respuesta

#region Respuesta HTTP 200: La operación terminó satisfactoriamente.
/// <summary>
///     Modelo de respuesta HTTP 200, que señala que la operación  terminó satisfactoriamente..
/// </summary>
[DataContract(Name = "RecursosGruposDameListaOkGrupo")]
public class RecursosGruposDameListaOkGrupo
{
#region Propiedades

    /// <summary>
    ///     Clave del grupo.
    /// </summary>
    [Required]
    public string Cod { get; init; }

    /// <summary>
    ///     Clave de la planificación a la que pertenece.
    /// </summary>
    [Required]
    public string Planificacion_cod { get; init; }

    /// <summary>
    ///     Nombre del grupo.
    /// </summary>
    [Required]
    [MaxLength(40)]
    public string Nombre { get; init; }

    /// <summary>
    ///     Descripción del grupo.
    /// </summary>
    [MaxLength(40)]
    public string Descripcion { get; init; }

    /// <summary>
    ///     Url de la imagen del grupo.
    /// </summary>
    public string Imagen { get; init; }

    /// <summary>
    ///     Clave de la categoría.
    /// </summary>
    [Required]
    public string Categoria_cod { get; init; }

    /// <summary>
    ///     Nombre de la categoría.
    /// </summary>
    [Required]
    public string Categoria_nom { get; init; }

    /// <summary>
    ///     Diccionario formado por pares clave-valor (ambos de tipo
    ///     cadena de texto) con los datos extra del grupo.
    /// </summary>
    public Dictionary<string, string> Datos_extra { get; init; }

#endregion

#region Constructores del objeto

    /// <param name="p_cod">
    ///     Clave del grupo.
    /// </param>

    /// <param name="p_planificacion_cod">
    ///     Clave de la planificación a la que pertenece.
    /// </param>

    /// <param name="p_nombre">
    ///     Nombre del grupo.
    /// </param>

    /// <param name="p_descripcion">
    ///     Descripción del grupo.
    /// </param>

    /// <param name="p_imagen">
    ///     Url de la imagen del grupo.
    /// </param>

    /// <param name="p_categoria_cod">
    ///     Clave de la categoría.
    /// </param>

    /// <param name="p_categoria_nom">
    ///     Nombre de la categoría.
    /// </param>

    /// <param name="p_datos_extra">
    ///     Diccionario formado por pares clave-valor (ambos de tipo
    ///     cadena de texto) con los datos extra del grupo.
    /// </param>
    public RecursosGruposDameListaOkGrupo(
        string p_cod,
        string p_planificacion_cod,
        string p_nombre,
        string p_descripcion,
        string p_imagen,
        string p_categoria_cod,
        string p_categoria_nom,
        Dictionary<string, string> p_datos_extra)
    {
        // The arguments are copied without checks, so [Required] and [MaxLength(40)] on Nombre and
        // Descripcion do not stop invalid values from being stored through this constructor.
        this.Cod = p_cod;
        this.Planificacion_cod = p_planificacion_cod;
        this.Nombre = p_nombre;
        this.Descripcion = p_descripcion;
        this.Imagen = p_imagen;
        this.Categoria_cod = p_categoria_cod;
        this.Categoria_nom = p_categoria_nom;
        // The dictionary is assigned by reference and shared with the use-case object; changes to
        // either side affect both. Null is kept as null.
        this.Datos_extra = p_datos_extra;
    }

#endregion

#region Métodos de clase

    /// <summary>
    ///     Genera una instancia del modelo de datos a atribuir al código
    ///     de respuesta a partir de su homólogo del resultado del caso
    ///     de uso.
    /// </summary>
    /// 
    /// <param name="p_valor">
    ///     Instancia del modelo de datos de la respuesta del caso de
    ///     uso que contiene los datos relacionados con el código de
    ///     respuesta correspondiente.
    /// </param>
    public static RecursosGruposDameListaOkGrupo AModeloDeRespuesta(
        IRecursosGruposDameListaMods.Grupo p_valor)
    {
        // This is a direct one-to-one copy from the resource list's Grupo. A null p_valor causes a
        // NullReferenceException. Adding a field to Grupo requires updating this call and the
        // constructor, otherwise the field is silently left out.
        return new RecursosGruposDameListaOkGrupo(
            p_cod: p_valor.Cod,
            p_planificacion_cod: p_valor.Planificacion_cod,
            p_nombre: p_valor.Nombre,
            p_descripcion: p_valor.Descripcion,
            p_imagen: p_valor.Imagen,
            p_categoria_cod: p_valor.Categoria_cod,
            p_categoria_nom: p_valor.Categoria_nom,
            p_datos_extra: p_valor.Datos_extra);
    }

#endregion
}
#endregion

#endregion
