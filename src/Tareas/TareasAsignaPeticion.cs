using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Tareas;

namespace Dalrazo.Planner.Api.Controladores.Tareas;

/// <summary>
/// Modelo de la petición del caso de uso de la tarea 'Asigna'.
/// </summary>
[DataContract(Name = "TareasAsignaTarea")]
public class TareasAsignaTarea
{
    /// <summary>
    /// Nombre.
    /// </summary>
    [Required]
    [MaxLength(40)]
    public string? Nombre { get; set; }

    /// <summary>
    /// Descripción.
    /// </summary>
    [MaxLength(40)]
    public string? Descripcion { get; set; }

    /// <summary>
    /// Imagen.
    /// </summary>
    public string? Imagen { get; set; }

    /// <summary>
    /// Código de la categoría.
    /// </summary>
    [Required]
    public string? Categoria_cod { get; set; }

    /// <summary>
    /// Creación.
    /// </summary>
    [Required]
    public DateTime Creacion { get; set; }

    /// <summary>
    /// Plazo.
    /// </summary>
    public DateTime? Plazo { get; set; }

    /// <summary>
    /// Es subcontratada.
    /// </summary>
    [Required]
    public bool Subcontratada { get; set; }

    /// <summary>
    /// Datos extra.
    /// </summary>
    public Dictionary<string, string>? Datos_extra { get; set; }
}

/// <summary>
/// Extender el caso de uso de la tarea 'Asigna'.
/// </summary>
public static class TareasAsignaExtensiones
{
    /// <summary>
    /// Ejecuta el caso de uso de la tarea 'Asigna'.
    /// </summary>
    /// <param name="p_casoDeUso">Caso de uso.</param>
    /// <param name="p_tarea_cod">Código de la tarea.</param>
    /// <param name="p_peticion">Modelo de la petición</param>
    public static Task<ITareasAsigna.Tarea> EjecutaAsync
    (this ITareasAsigna p_casoDeUso, string? p_tarea_cod, TareasAsignaTarea p_peticion)
    {
        // Named arguments tie each request property to its use-case parameter, so reordering the
        // use-case signature cannot swap values. The task code comes from the route rather than
        // the body, and the request carries no planning code or category name. Validation
        // attributes on the request are not rechecked here; a null name or category code reaches
        // the use case as is.
        return p_casoDeUso.EjecutaAsync(
            p_tarea_cod: p_tarea_cod,
            p_nombre: p_peticion.Nombre,
            p_descripcion: p_peticion.Descripcion,
            p_imagen: p_peticion.Imagen,
            p_categoria_cod: p_peticion.Categoria_cod,
            p_creacion: p_peticion.Creacion,
            p_plazo: p_peticion.Plazo,
            p_subcontratada: p_peticion.Subcontratada,
            p_datos_extra: p_peticion.Datos_extra);
    }
}
