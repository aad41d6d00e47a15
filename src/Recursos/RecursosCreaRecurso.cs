using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;

using Dalrazo.Planner.Api.CasosDeUso.Abstracciones;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Recursos;

namespace Dalrazo.Planner.Api.Controladores.Recursos;

/// <summary>
/// Recurso de entrada.
/// </summary>
[DataContract(Name = "RecursosCreaRecurso")]
public class RecursosCreaRecurso
{
    /// <summary>
    /// Nombre que recibirá el nuevo recurso.
    /// </summary>
    [Required()]
    [MaxLength(40)]
    public string Nombre { get; set; } = default!;

    /// <summary>
    /// Descripción que recibirá el nuevo recurso, si se proporciona.
    /// </summary>
    [MaxLength(40)]
    public string? Descripcion { get; set; } = default;

    /// <summary>
    /// URL a la imagen que recibirá el nuevo recurso, si se proporciona.
    /// </summary>
    public string? Imagen { get; set; } = default;

    /// <summary>
    /// Código de la categoría que recibirá el nuevo recurso.
    /// </summary>
    [Required()]
    public string Categoria_cod { get; set; } = default!;

    /// <summary>
    /// Datos extra que recibirá el nuevo recurso, si se proporciona.
    /// </summary>
    public Dictionary<string, string>? Datos_extra { get; set; } = default;
}


/// <summary>
/// Extensiones para facilitar la interacción con la entrada de datos.
/// </summary>
public static class RecursosCreaExtensiones
{
    /// <summary>
    /// Proporciona los valores del recurso como parámetros.
    /// </summary>
    public static Task<IRecursosCrea.Recurso> EjecutaAsync(
        this IRecursosCrea p_casoDeUso,
        string p_planificacion_cod,
        RecursosCreaRecurso p_peticion
    )
    {
        // Arguments are passed by position, with the planning code first, and their order must
        // match the use-case signature; swapping two string fields would still compile.
        return p_casoDeUso.EjecutaAsync(
            p_planificacion_cod,
            p_peticion.Nombre,
            p_peticion.Descripcion,
            p_peticion.Imagen,
            p_peticion.Categoria_cod,
            p_peticion.Datos_extra
        );
    }
}
