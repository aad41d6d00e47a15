namespace Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades;

/// <summary>
/// Elige para una necesidad de recurso de la actividad una de las opciones de su tarea y devuelve el recurso.
/// </summary>
public interface IActividadesRecursosAsigna
{
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.InexistenciaException">La actividad, la necesidad de recurso de su tarea o la opción no existe.</exception>
    Task<Recurso> EjecutaAsync(string p_actividad_cod, int p_n_recurso, int p_n_opcion);

    /// <summary>
    /// Necesidad de recurso de la tarea con la opción elegida en la actividad. Los demás casos de
    /// uso de recursos de actividades devuelven esta misma forma.
    /// </summary>
    public record Recurso(string Tarea_cod, int N_recurso, int N_opcion, string Tipo, string Recurso_cod, string Recurso_nom, decimal Recurso_por, string? Recurso_des, string? Recurso_ima, string Categoria_cod, string Categoria_nom);
}
