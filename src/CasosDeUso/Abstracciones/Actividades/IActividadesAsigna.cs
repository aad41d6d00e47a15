using System.ComponentModel.DataAnnotations;

namespace Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades;

/// <summary>
/// Asigna los datos de una actividad (y, si vienen, los de su tarea) y devuelve su ficha.
/// </summary>
public interface IActividadesAsigna
{
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.InexistenciaException">La actividad, la previa, la siguiente o la categoría de la tarea no existe.</exception>
    Task<Actividad> EjecutaAsync(string p_actividad_cod, string? p_siguiente_cod, string? p_previa_cod, bool p_subcontratada, bool p_bloqueada, DateTime? p_inicio_min, DateTime? p_inicio_max, DateTime? p_fin_min, DateTime? p_fin_max, ActividadTarea? p_tarea);

    /// <summary>
    /// Datos que se asignan a la tarea de la actividad, con las reglas de la PUT.
    /// </summary>
    public record ActividadTarea([property: Required, MaxLength(40)] string Nombre, [property: MaxLength(40)] string? Descripcion, string? Imagen, [property: Required] string Categoria_cod, DateTime Creacion, DateTime? Plazo, bool Subcontratada, Dictionary<string, string>? Datos_extra);

    /// <summary>
    /// Ficha de una actividad; los datos adicionales que no se piden van a null. Las fichas de los
    /// demás casos de uso de actividades tienen esta misma forma.
    /// </summary>
    public record Actividad(string Cod, string Escenario_cod, string Tarea_cod, string? Siguiente_cod, string? Previa_cod, bool Subcontratada, bool Bloqueada, bool Avisos, bool Avisos_ignorados, DateTime? Plazo, DateTime? Inicio_min, DateTime? Inicio_max, DateTime? Fin_min, DateTime? Fin_max, DateTime? Inicio, DateTime? Fin, decimal Tiempo,
        Actividad.ActividadTarea? Tarea, Actividad.ActividadGrupo[]? Grupos_tareas, Actividad.ActividadGrupo[]? Grupos_recursos, Actividad.ActividadRecurso[]? Recursos, Actividad.ActividadDependencia[]? Dependencias, Actividad.ActividadDependiente[]? Dependientes,
        Actividad.ActividadSubtarea[]? Subtareas, Actividad.ActividadCarga[]? Cargas, Actividad.ActividadConsumo[]? Consumos, Actividad.ActividadProducto[]? Productos)
    {
        public record ActividadTarea(string Cod, string Planificacion_cod, string Nombre, string? Descripcion, string? Imagen, string Categoria_cod, string Categoria_nom, DateTime Creacion, DateTime? Plazo, bool Subcontratada, Dictionary<string, string>? Datos_extra);

        public record ActividadGrupo(string Cod, string Planificacion_cod, string Nombre, string? Descripcion, string? Imagen, string Categoria_cod, string Categoria_nom, Dictionary<string, string>? Datos_extra);

        public record ActividadRecurso(string Tarea_cod, int N_recurso, int N_opcion, string Tipo, string Recurso_cod, string Recurso_nom, decimal Recurso_por, string? Recurso_des, string? Recurso_ima, string Categoria_cod, string Categoria_nom);

        /// <summary>Tarea de la que depende la de la actividad.</summary>
        public record ActividadDependencia(string Cod, string Planificacion_cod, string Nombre, string? Descripcion, string? Imagen, string Categoria_cod, string Categoria_nom, DateTime Creacion, DateTime? Plazo, bool Subcontratada, Dictionary<string, string>? Datos_extra);

        /// <summary>Tarea que depende de la de la actividad.</summary>
        public record ActividadDependiente(string Cod, string Planificacion_cod, string Nombre, string? Descripcion, string? Imagen, string Categoria_cod, string Categoria_nom, DateTime Creacion, DateTime? Plazo, bool Subcontratada, Dictionary<string, string>? Datos_extra);

        public record ActividadSubtarea(string Tarea_cod, string Subtarea_cod, string Subtarea_nom, decimal Tiempo, bool Ajustable, ActividadSubtarea.ActividadSubtareaTipo Tipo)
        {
            public enum ActividadSubtareaTipo
            {
                Unica,
                Inicial,
                Diaria
            }
        }

        public record ActividadCarga(DateTime Inicio, DateTime Fin, decimal Tiempo);

        public record ActividadConsumo(string Articulo_cod, string Articulo_nom, string? Articulo_des, string? Articulo_ima, string Articulo_uni, decimal Cantidad);

        public record ActividadProducto(string Articulo_cod, string Articulo_nom, string? Articulo_des, string? Articulo_ima, string Articulo_uni, decimal Cantidad);
    }
}
