using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Tareas;

namespace Dalrazo.Planner.Api.Controladores.Tareas;

/// <summary>
/// Modelo de la petición del caso de uso de la tarea 'Crea'.
/// </summary>
[DataContract(Name = "TareasCreaTarea")]
public class TareasCreaTarea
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
/// Extender el caso de uso de la tarea 'Crea'.
/// </summary>
public static class TareasCreaExtensiones
{
    /// <summary>
    /// Ejecuta el caso de uso de la tarea 'Crea'.
    /// </summary>
    /// <param name="p_casoDeUso">Caso de uso.</param>
    /// <param name="p_planificacion_cod">Código de la planificación.</param>
    /// <param name="p_peticion">Modelo de la petición</param>
    public static Task<ITareasCrea.Tarea> EjecutaAsync
    (this ITareasCrea p_casoDeUso, string? p_planificacion_cod, TareasCreaTarea p_peticion)
    {
        // Named arguments bind each request property to its parameter. The planning code comes
        // from the caller, not the body, and the request carries no task code because the use case
        // assigns it. Required and MaxLength rules on the request are not rechecked here.
        return p_casoDeUso.EjecutaAsync(
            p_planificacion_cod: p_planificacion_cod,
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
