using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;

using Dalrazo.Planner.Api.CasosDeUso.Abstracciones;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Recursos;

namespace Dalrazo.Planner.Api.Controladores.Recursos;

/// <summary>
/// Recurso de entrada.
/// </summary>
[DataContract(Name = "RecursosAsignaRecurso")]
public class RecursosAsignaRecurso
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
public static class RecursosAsignaExtensiones
{
    /// <summary>
    /// Proporciona los valores del recurso como parámetros.
    /// </summary>
    public static Task<IRecursosAsigna.Recurso> EjecutaAsync(
        this IRecursosAsigna p_casoDeUso,
        string p_recurso_cod,
        RecursosAsignaRecurso p_peticion
    )
    {
        // Arguments are passed by position, so their order must match the use-case signature:
        // resource code first, then name, description, image, category code and extra data.
        // Swapping two string fields would still compile.
        return p_casoDeUso.EjecutaAsync(
            p_recurso_cod,
            p_peticion.Nombre,
            p_peticion.Descripcion,
            p_peticion.Imagen,
            p_peticion.Categoria_cod,
            p_peticion.Datos_extra
        );
    }
}
