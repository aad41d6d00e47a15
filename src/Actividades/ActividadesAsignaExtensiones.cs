using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades;

namespace Dalrazo.Planner.Api.Controladores.Actividades;

/// <summary>
/// Esta clase implementa un conjunto de métodos de extensión que faciliten
/// la ejecución del caso de uso <see cref="IActividadesAsigna"/>.
/// </summary>
public static class ActividadesAsignaExtensiones
{
    #region METODOS PUBLICOS ESTATICOS
    /// <summary>
    /// Ejecuta el caso de uso <see cref="IActividadesAsigna"/>.
    /// </summary>
    /// <param name="p_casoDeUso">Instancia del caso de uso.</param>
    /// <param name="p_actividad_cod">
    /// Identificador único textual de la actividad que será asignada a la
    /// tarea indicada.
    /// </param>
    /// <param name="p_peticion">
    /// Instancia del contrato de datos <see cref="ActividadesAsignaActividad"/>.
    /// </param>
    /// <returns>
    /// Una tarea que contiene la ejecución del caso de uso. El resultado
    /// de la tarea será una nueva instancia de <see cref="IActividadesAsigna.Actividad"/>
    /// con los datos recopilados tras realizar la asignación o lanzará una
    /// excepción en caso de no realizar la actualización.
    /// </returns>
    public static Task<IActividadesAsigna.Actividad> EjecutaAsync (
        this IActividadesAsigna p_casoDeUso,
        string p_actividad_cod,
        ActividadesAsignaActividad p_peticion
    ) => p_casoDeUso.EjecutaAsync (
        p_actividad_cod,
        p_peticion.Siguiente_cod,
        p_peticion.Previa_cod,
        p_peticion.Subcontratada,
        p_peticion.Bloqueada,
        p_peticion.Inicio_min,
        p_peticion.Inicio_max,
        p_peticion.Fin_min,
        p_peticion.Fin_max,
        ActividadesAsignaActividad.ActividadesAsignaActividadTarea.AModeloDeCasoDeUso (p_peticion.Tarea)
    );
    #endregion
}
