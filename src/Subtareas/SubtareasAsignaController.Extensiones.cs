using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Subtareas;
using static Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Subtareas.ISubtareasAsigna;

namespace Dalrazo.Planner.Api.Controladores.Subtareas;

/// <summary>
/// Splits the request body into the separate arguments the use case takes.
/// </summary>
public static class SubtareasAsignaExtensiones
{
    /// <summary>Ejecuta el caso de uso ISubtareasAsigna.</summary>
    /// <param name="p_subtarea_cod">Código de la subtarea.</param>
    /// <param name="p_peticion">Petición de edición de la subtarea.</param>
    public static Task<Subtarea> EjecutaAsync(this ISubtareasAsigna p_casoDeUso, string p_subtarea_cod, SubtareasAsignaSubtarea p_peticion)
    {
        // Tipo is converted first, so an out-of-range value throws before the use case runs.
        return p_casoDeUso.EjecutaAsync(p_subtarea_cod, p_peticion.Nombre, p_peticion.Ajustable, SubtareasAsignaSubtarea.SubtareasAsignaSubtareaTipoExtensiones.AModeloDeCasoDeUso(p_peticion.Tipo), p_peticion.Datos_extra);
    }
}
