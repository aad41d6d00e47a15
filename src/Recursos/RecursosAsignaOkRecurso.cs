using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;

using Dalrazo.Planner.Api.CasosDeUso.Abstracciones;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Recursos;

namespace Dalrazo.Planner.Api.Controladores.Recursos;

/// <summary>
/// Recurso de salida.
/// </summary>
[DataContract(Name = "RecursosAsignaOkRecurso")]
public class RecursosAsignaOkRecurso(
    string p_cod,
    string p_planificacion_cod,
    string p_nombre,
    string? p_descripcion,
    string? p_imagen,
    string p_categoria_cod,
    string p_categoria_nom,
    DateTime? p_inicio,
    DateTime? p_fin,
    decimal p_tiempo,
    Dictionary<string, string>? p_datos_extra,
    RecursosAsignaOkRecurso.RecursosAsignaOkRecursoGrupo[]? p_grupos,
    RecursosAsignaOkRecurso.RecursosAsignaOkRecursoCapacidad[]? p_capacidades
)
{
    /// <summary>
    /// Código interno con el que se identificará este recurso en el sistema.
    /// </summary>
    [Required()]
    public string Cod { get; init; } = p_cod;

    /// <summary>
    /// Planificación a o que se le asigna este recurso.
    /// </summary>
    [Required]
    public string Planificacion_cod { get; init; } = p_planificacion_cod;

    /// <summary>
    /// Nombre que se le ha asignado a este recurso.
    /// </summary>
    [Required()]
    [MaxLength(40)]
    public string Nombre { get; init; } = p_nombre;

    /// <summary>
    /// Descripción que se le ha asignado a este recurso.
    /// </summary>
    [MaxLength(40)]
    public string? Descripcion { get; init; } = p_descripcion;

    /// <summary>
    /// URL a la imagen que se le ha asignado a este recurso.
    /// </summary>
    public string? Imagen { get; init; } = p_imagen;

    /// <summary>
    /// Código de la categoría a la que pertenece este recurso.
    /// </summary>
    [Required()]
    public string Categoria_cod { get; init; } = p_categoria_cod;

    /// <summary>
    /// Nombre de la categoría a la que pertenece este recurso.
    /// </summary>
    [Required()]
    public string Categoria_nom { get; init; } = p_categoria_nom;

    /// <summary>
    /// Fecha más temprana en la que este recurso se encuentra ocupado.
    /// </summary>
    public DateTime? Inicio { get; init; } = p_inicio;

    /// <summary>
    /// Fecha más tardía en la que este recurso se encuentra ocupado.
    /// </summary>
    public DateTime? Fin { get; init; } = p_fin;

    /// <summary>
    /// Tiempo total en el que este recurso se ha encontrado ocupado.
    /// </summary>
    [Required()]
    public decimal Tiempo { get; init; } = p_tiempo;

    /// <summary>
    /// Datos extra que se le han asignado a este recurso.
    /// </summary>
    public Dictionary<string, string>? Datos_extra { get; init; } = p_datos_extra;

    /// <summary>
    /// Grupos a los que pertenece este recurso.
    /// </summary>
    public RecursosAsignaOkRecurso.RecursosAsignaOkRecursoGrupo[]? Grupos { get; init; } = p_grupos;

    /// <summary>
    /// Capacidades ocupadas este recurso.
    /// </summary>
    public RecursosAsignaOkRecurso.RecursosAsignaOkRecursoCapacidad[]? Capacidades { get; init; } = p_capacidades;

    /// <summary>
    /// Convierte un modelo de ejecución de caso de uso en un modelo de salida de un caso de uso.
    /// <br/>
    /// NOTA: No se puede utilizar AutoMapper porque no puede convertir entre colecciones.
    /// </summary>
    public static RecursosAsignaOkRecurso AModeloDeRespuesta(IRecursosAsigna.Recurso p_valor)
    {
        // Grupos and Capacidades use ?. so a null collection stays null in the response, while an
        // empty one becomes an empty array. Each element goes through its nested converter, one
        // response element per source element, in the same order.
        return new RecursosAsignaOkRecurso(
            p_cod: p_valor.Cod,
            p_planificacion_cod: p_valor.Planificacion_cod,
            p_nombre: p_valor.Nombre,
            p_descripcion: p_valor.Descripcion,
            p_imagen: p_valor.Imagen,
            p_categoria_cod: p_valor.Categoria_cod,
            p_categoria_nom: p_valor.Categoria_nom,
            p_inicio: p_valor.Inicio,
            p_fin: p_valor.Fin,
            p_tiempo: p_valor.Tiempo,
            p_datos_extra: p_valor.Datos_extra,
            p_grupos: p_valor.Grupos?.Select(p_valor_Grupos_sub => RecursosAsignaOkRecurso.RecursosAsignaOkRecursoGrupo.AModeloDeRespuesta(p_valor_Grupos_sub)).ToArray(),
            p_capacidades: p_valor.Capacidades?.Select(p_valor_Capacidades_sub => RecursosAsignaOkRecurso.RecursosAsignaOkRecursoCapacidad.AModeloDeRespuesta(p_valor_Capacidades_sub)).ToArray()
        );
    }

    /// <summary>
    /// Recurso de salida.
    /// </summary>
    [DataContract(Name = "RecursosAsignaOkRecursoRecursosAsignaOkRecursoGrupo")]
    public class RecursosAsignaOkRecursoGrupo(
        string p_cod,
        string p_planificacion_cod,
        string p_nombre,
        string? p_descripcion,
        string? p_imagen,
        string p_categoria_cod,
        string p_categoria_nom,
        Dictionary<string, string>? p_datos_extra
    )
    {
        /// <summary>
        /// Código interno con el que se identificará este grupo en el sistema.
        /// </summary>
        [Required()]
        public string Cod { get; init; } = p_cod;

        /// <summary>
        /// Planificación a o que se le asigna este grupo.
        /// </summary>
        [Required()]
        public string Planificacion_cod { get; init; } = p_planificacion_cod;

        /// <summary>
        /// Nombre que se le ha asignado a este grupo.
        /// </summary>
        [Required()]
        [MaxLength(40)]
        public string Nombre { get; init; } = p_nombre;

        /// <summary>
        /// Descripción que se le ha asignado a este grupo.
        /// </summary>
        [MaxLength(40)]
        public string? Descripcion { get; init; } = p_descripcion;

        /// <summary>
        /// URL a la imagen que se le ha asignado a este grupo.
        /// </summary>
        public string? Imagen { get; init; } = p_imagen;

        /// <summary>
        /// Código de la categoría a la que pertenece este grupo.
        /// </summary>
        [Required()]
        public string Categoria_cod { get; init; } = p_categoria_cod;

        /// <summary>
        /// Nombre de la categoría a la que pertenece este grupo.
        /// </summary>
        [Required()]
        public string Categoria_nom { get; init; } = p_categoria_nom;

        /// <summary>
        /// Datos extra que se le han asignado a este grupo.
        /// </summary>
        public Dictionary<string, string>? Datos_extra { get; init; } = p_datos_extra;

        /// <summary>
        /// Convierte un modelo de ejecución de caso de uso en un modelo de salida de un caso de uso.
        /// <br/>
        /// NOTA: No se puede utilizar AutoMapper porque no puede convertir entre colecciones.
        /// </summary>
        public static RecursosAsignaOkRecurso.RecursosAsignaOkRecursoGrupo AModeloDeRespuesta(IRecursosAsigna.Recurso.RecursoGrupo p_valor)
        {
            // Groups are mapped field by field without their own capacities or nested groups, so
            // the response never nests deeper than one level of groups.
            return new RecursosAsignaOkRecurso.RecursosAsignaOkRecursoGrupo(
                p_cod: p_valor.Cod,
                p_planificacion_cod: p_valor.Planificacion_cod,
                p_nombre: p_valor.Nombre,
                p_descripcion: p_valor.Descripcion,
                p_imagen: p_valor.Imagen,
                p_categoria_cod: p_valor.Categoria_cod,
                p_categoria_nom: p_valor.Categoria_nom,
                p_datos_extra: p_valor.Datos_extra
            );
        }
    }

    /// <summary>
    /// Recurso de salida.
    /// </summary>
    [DataContract(Name = "RecursosAsignaOkRecursoRecursosAsignaOkRecursoCapacidad")]
    public class RecursosAsignaOkRecursoCapacidad(
        DateTime p_inicio,
        DateTime p_fin,
        decimal p_tiempo
    )
    {
        /// <summary>
        /// Fecha más temprana en la que este recurso se encuentra ocupado.
        /// </summary>
        [Required()]
        public DateTime Inicio { get; init; } = p_inicio;

        /// <summary>
        /// Fecha más tardía en la que este recurso se encuentra ocupado.
        /// </summary>
        [Required()]
        public DateTime Fin { get; init; } = p_fin;

        /// <summary>
        /// Tiempo total en el que este recurso se ha encontrado ocupado.
        /// </summary>
        [Required()]
        public decimal Tiempo { get; init; } = p_tiempo;

        /// <summary>
        /// Convierte un modelo de ejecución de caso de uso en un modelo de salida de un caso de uso.
        /// <br/>
        /// NOTA: No se puede utilizar AutoMapper porque no puede convertir entre colecciones.
        /// </summary>
        public static RecursosAsignaOkRecurso.RecursosAsignaOkRecursoCapacidad AModeloDeRespuesta(IRecursosAsigna.Recurso.RecursoCapacidad p_valor)
        {
            // Inicio and Fin are copied as they are, with their DateTime kind unchanged; any
            // time-zone handling must happen in the use case or the serializer.
            return new RecursosAsignaOkRecurso.RecursosAsignaOkRecursoCapacidad(
                p_inicio: p_valor.Inicio,
                p_fin: p_valor.Fin,
                p_tiempo: p_valor.Tiempo
            );
        }
    }
}
