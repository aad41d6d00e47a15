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
using static Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Grupos.IGruposElimina;
using IGruposEliminaMods = Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Grupos.IGruposElimina;

namespace Dalrazo.Planner.Api.Controladores.Grupos;


#region Códigos de respuesta

#region Respuesta HTTP 404: El cliente solicitó la eliminación de un recurso que no existe.
/// <summary>
///     Modelo de respuesta HTTP 404, que informa al cliente que ha solicitado
///     la eliminación de un recurso inexistente.
/// </summary>
[DataContract(Name = "GruposEliminaNoEncontradoRespuesta")]
public class GruposEliminaNoEncontradoRespuesta
{
#region Propiedades

    /// <summary>
    ///     Es una cadena de texto que identifica el tipo de contenido
    ///     que representa el cuerpo de la respuesta desde el punto de
    ///     vista sintáctico y semántico.
    /// </summary>
    public string? Type { get; init; }

    /// <summary>
    ///     Es una cadena de texto que identifica el código de respuesta en
    ///     cuestión en base al protocolo HTTP.
    /// </summary>
    public string? Title { get; init; }

    /// <summary>
    ///     Es un identificador del código de respuesta en cuestión que se
    ///     agrega para la interpretación del mismo por parte de la
    ///     aplicación cliente.
    /// </summary>
    public string? Status { get; init; }

    /// <summary>
    ///     Es un mensaje, que se corresponde con el código de respuesta,
    ///     que se muestra al usuario que visualizará indirectamente el
    ///     resultado de la operación porque diseñamos la aplicación
    ///     cliente de esa forma.
    /// </summary>
    public string? Detail { get; init; }

    /// <summary>
    ///     Es el recurso sobre el que recae la respuesta.
    /// </summary>
    public string? Instance { get; init; }

#endregion

#region Constructor del modelo de respuesta

    /// <param name="p_type">
    ///     Es una cadena de texto que identifica el tipo de contenido que
    ///     representa el cuerpo de la respuesta desde el punto de vista
    ///     sintáctico y semántico.
    /// </param>

    /// <param name="p_title">
    ///     Es una cadena de texto que identifica el código de respuesta en
    ///     cuestión en base al protocolo HTTP.
    /// </param>

    /// <param name="p_status">
    ///     Es un identificador del código de respuesta en cuestión que se
    ///     agrega para la interpretación del mismo por parte de la
    ///     aplicación cliente.
    /// </param>

    /// <param name="p_detail">
    ///     Es un mensaje, que se corresponde con el código de respuesta,
    ///     que se muestra al usuario que visualizará indirectamente el
    ///     resultado de la operación porque diseñamos la aplicación
    ///     cliente de esa forma.
    /// </param>

    /// <param name="p_instance">
    ///     Es el recurso sobre el que recae la respuesta.
    /// </param>
    public GruposEliminaNoEncontradoRespuesta(
        string p_type,
        string p_title,
        string p_status,
        string p_detail,
        string p_instance)
    {
        // All five values are stored as given, with no defaults. Status is a string, not a number,
        // so whatever text the caller passes, for example "404", is what gets serialized. The
        // properties are declared nullable even though the parameters are not.
        this.Type = p_type;
        this.Title = p_title;
        this.Status = p_status;
        this.Detail = p_detail;
        // Instance is copied as passed; nothing here checks that it matches the route that was
        // requested.
        this.Instance = p_instance;
    }
#endregion
}
#endregion

#region Respuesta HTTP 403: Recurso protegido mediante acceso por roles en el mundo REST en el que vivimos.
/// <summary>
///     Modelo de respuesta HTTP 403, que informa al cliente que está
///     intentando acceder a un recurso protegido mediante acceso por roles
///     en el mundo REST en el que vivimos.
/// </summary>
[DataContract(Name = "GruposEliminaProhibidoRespuesta")]
public class GruposEliminaProhibidoRespuesta
{
#region Propiedades

    /// <summary>
    ///     Es una cadena de texto que identifica el tipo de contenido
    ///     que representa el cuerpo de la respuesta desde el punto de
    ///     vista sintáctico y semántico.
    /// </summary>
    public string? Type { get; init; }

    /// <summary>
    ///     Es una cadena de texto que identifica el código de respuesta en
    ///     cuestión en base al protocolo HTTP.
    /// </summary>
    public string? Title { get; init; }

    /// <summary>
    ///     Es un identificador del código de respuesta en cuestión que se
    ///     agrega para la interpretación del mismo por parte de la
    ///     aplicación cliente.
    /// </summary>
    public string? Status { get; init; }

    /// <summary>
    ///     Es un mensaje, que se corresponde con el código de respuesta,
    ///     que se muestra al usuario que visualizará indirectamente el
    ///     resultado de la operación porque diseñamos la aplicación
    ///     cliente de esa forma.
    /// </summary>
    public string? Detail { get; init; }

    /// <summary>
    ///     Es el recurso sobre el que recae la respuesta.
    /// </summary>
    public string? Instance { get; init; }

#endregion

#region Constructor del modelo de respuesta

    /// <param name="p_type">
    ///     Es una cadena de texto que identifica el tipo de contenido que
    ///     representa el cuerpo de la respuesta desde el punto de vista
    ///     sintáctico y semántico.
    /// </param>

    /// <param name="p_title">
    ///     Es una cadena de texto que identifica el código de respuesta en
    ///     cuestión en base al protocolo HTTP.
    /// </param>

    /// <param name="p_status">
    ///     Es un identificador del código de respuesta en cuestión que se
    ///     agrega para la interpretación del mismo por parte de la
    ///     aplicación cliente.
    /// </param>

    /// <param name="p_detail">
    ///     Es un mensaje, que se corresponde con el código de respuesta,
    ///     que se muestra al usuario que visualizará indirectamente el
    ///     resultado de la operación porque diseñamos la aplicación
    ///     cliente de esa forma.
    /// </param>

    /// <param name="p_instance">
    ///     Es el recurso sobre el que recae la respuesta.
    /// </param>
    public GruposEliminaProhibidoRespuesta(
        string p_type,
        string p_title,
        string p_status,
        string p_detail,
        string p_instance)
    {
        // This model has the same five fields and constructor as the not-found model, and they
        // differ only in the DataContract name. A change to the shape of one should be made to the
        // other, or clients that parse both will see different formats.
        this.Type = p_type;
        this.Title = p_title;
        this.Status = p_status;
        this.Detail = p_detail;
        // Like the 404 model, Status holds text such as "403" rather than a number, and null is
        // not rejected even though the parameters are not nullable.
        this.Instance = p_instance;
    }
#endregion
}
#endregion

#endregion
