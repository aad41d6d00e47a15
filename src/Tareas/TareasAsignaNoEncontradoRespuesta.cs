using System.Runtime.Serialization;

namespace Dalrazo.Planner.Api.Controladores.Tareas;

/// <summary>
/// Modelo de la respuesta 'No encontrado' del caso de uso de la tarea 'Asigna'.
/// </summary>
[DataContract(Name = "TareasAsignaNoEncontradoRespuesta")]
public class TareasAsignaNoEncontradoRespuesta(string p_type, string p_title, string p_status, string p_detail,
                                               string p_instance)
{
    /// <summary>
    /// Tipo del detalle del problema.
    /// </summary>
    public string Type { get; init; } = p_type;

    /// <summary>
    /// Título del problema.
    /// </summary>
    public string Title { get; init; } = p_title;

    /// <summary>
    /// Estado HTTP del problema.
    /// </summary>
    public string Status { get; init; } = p_status;

    /// <summary>
    /// Descripción detallada del problema.
    /// </summary>
    public string Detail { get; init; } = p_detail;

    /// <summary>
    /// URI del problema.
    /// </summary>
    public string Instance { get; init; } = p_instance;
}
