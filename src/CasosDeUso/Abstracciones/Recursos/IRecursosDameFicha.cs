namespace Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Recursos;

/// <summary>
/// Devuelve la ficha de un recurso; extras (o extras_grupos, extras_capacidades) añade sus grupos
/// (por la carga) y capacidades.
/// </summary>
public interface IRecursosDameFicha
{
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.InexistenciaException">El recurso no existe.</exception>
    Task<Recurso> EjecutaAsync(string p_recurso_cod, bool? p_extras, bool? p_extras_grupos, bool? p_extras_capacidades);

    public record Recurso(string Cod, string Planificacion_cod, string Nombre, string? Descripcion, string? Imagen, string Categoria_cod, string Categoria_nom, DateTime? Inicio, DateTime? Fin, decimal Tiempo, Dictionary<string, string>? Datos_extra, Recurso.RecursoGrupo[]? Grupos, Recurso.RecursoCapacidad[]? Capacidades)
    {
        public record RecursoGrupo(string Cod, string Planificacion_cod, string Nombre, string? Descripcion, string? Imagen, string Categoria_cod, string Categoria_nom, Dictionary<string, string>? Datos_extra);

        public record RecursoCapacidad(DateTime Inicio, DateTime Fin, decimal Tiempo);
    }
}
