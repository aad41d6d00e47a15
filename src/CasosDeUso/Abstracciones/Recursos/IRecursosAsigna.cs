namespace Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Recursos;

/// <summary>
/// Sustituye los datos de un recurso.
/// </summary>
public interface IRecursosAsigna
{
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.InexistenciaException">El recurso o la categoría (en la configuración de su planificación) no existe.</exception>
    Task<Recurso> EjecutaAsync(string p_recurso_cod, string p_nombre, string? p_descripcion, string? p_imagen, string p_categoria_cod, Dictionary<string, string>? p_datos_extra);

    public record Recurso(string Cod, string Planificacion_cod, string Nombre, string? Descripcion, string? Imagen, string Categoria_cod, string Categoria_nom, DateTime? Inicio, DateTime? Fin, decimal Tiempo, Dictionary<string, string>? Datos_extra, Recurso.RecursoGrupo[]? Grupos, Recurso.RecursoCapacidad[]? Capacidades)
    {
        public record RecursoGrupo(string Cod, string Planificacion_cod, string Nombre, string? Descripcion, string? Imagen, string Categoria_cod, string Categoria_nom, Dictionary<string, string>? Datos_extra);

        public record RecursoCapacidad(DateTime Inicio, DateTime Fin, decimal Tiempo);
    }
}
