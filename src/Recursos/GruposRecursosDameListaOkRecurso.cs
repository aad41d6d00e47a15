/*
 * Builds the JSON response model for one resource returned when a group's resources are listed,
 * copying each field from the use case's IGruposRecursosDameLista.Recurso. AModeloDeRespuesta is
 * the entry point. It passes the scalar fields and the extra-data dictionary straight to the
 * constructor. It turns the optional Grupos and Capacidades sequences into arrays by calling the
 * nested classes' own AModeloDeRespuesta on each element. The constructors do no checks, so a null
 * Cod or a Nombre longer than 40 characters is stored as given despite the validation attributes.
 */
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Recursos;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace Dalrazo.Planner.Api.Controladores.Recursos;

/// <summary>
/// Name fixes the data-contract name on its own, separate from the CLR namespace.
/// </summary>
[DataContract(Name = "GruposRecursosDameListaOkRecurso")]
public class GruposRecursosDameListaOkRecurso
{
    [Required]
    public string? Cod { get; init; }
    [Required]
    public string? Planificacion_cod { get; init; }
    [Required, MaxLength(40)]
    public string? Nombre { get; init; }
    [MaxLength(40)]
    public string? Descripcion { get; init; }
    public string? Imagen { get; init; }
    [Required]
    public string? Categoria_cod { get; init; }
    [Required]
    public string? Categoria_nom { get; init; }
    /// <summary>
    /// Inicio and Fin are nullable here, but each capacity's Inicio and Fin are not. A resource may
    /// therefore lack its own period, while every capacity entry has one.
    /// </summary>
    public DateTime? Inicio { get; init; }
    public DateTime? Fin { get; init; }
    /// <summary>
    /// A non-nullable decimal always has a value, so Required can never fail on it; the source's
    /// value, 0 included, is copied as is.
    /// </summary>
    [Required]
    public decimal Tiempo { get; init; }
    /// <summary>
    /// Keys map to optional strings; the same dictionary instance is passed in from the source, not
    /// a copy.
    /// </summary>
    public Dictionary<string, string?>? Datos_extra { get; init; }
    /// <summary>
    /// Null when the source has no group sequence at all, but an empty array when the source
    /// sequence exists with no elements.
    /// </summary>
    public GruposRecursosDameListaOkRecursoGrupo[]? Grupos { get; init; }
    public GruposRecursosDameListaOkRecursoCapacidad[]? Capacidades { get; init; }

    /// <summary>
    /// Assigns each parameter to the property of the same name with no conversion; the init-only
    /// properties then stay fixed once the object is built.
    /// </summary>
    public GruposRecursosDameListaOkRecurso(
        string? p_cod,
        string? p_planificacion_cod,
        string? p_nombre,
        string? p_descripcion,
        string? p_imagen,
        string? p_categoria_cod,
        string? p_categoria_nom,
        DateTime? p_inicio,
        DateTime? p_fin,
        decimal p_tiempo,
        Dictionary<string, string?>? p_datos_extra,
        GruposRecursosDameListaOkRecursoGrupo[]? p_grupos,
        GruposRecursosDameListaOkRecursoCapacidad[]? p_capacidades)
    {
        Cod = p_cod;
        Planificacion_cod = p_planificacion_cod;
        Nombre = p_nombre;
        Descripcion = p_descripcion;
        Imagen = p_imagen;
        Categoria_cod = p_categoria_cod;
        Categoria_nom = p_categoria_nom;
        Inicio = p_inicio;
        Fin = p_fin;
        Tiempo = p_tiempo;
        Datos_extra = p_datos_extra;
        Grupos = p_grupos;
        Capacidades = p_capacidades;
    }

    /// <summary>
    /// Maps one use-case resource. For example, a source whose Grupos holds two entries and whose
    /// Capacidades is null yields Grupos of length 2 and Capacidades null.
    /// </summary>
    public static GruposRecursosDameListaOkRecurso AModeloDeRespuesta(IGruposRecursosDameLista.Recurso p_valor)
    {
        // The ?. operator skips Select and ToArray when a sequence is null, so the property stays
        // null instead of throwing.
        return new GruposRecursosDameListaOkRecurso(
            p_valor.Cod,
            p_valor.Planificacion_cod,
            p_valor.Nombre,
            p_valor.Descripcion,
            p_valor.Imagen,
            p_valor.Categoria_cod,
            p_valor.Categoria_nom,
            p_valor.Inicio,
            p_valor.Fin,
            p_valor.Tiempo,
            p_valor.Datos_extra,
            p_valor.Grupos?.
                Select(p_valor_Grupos_sub => GruposRecursosDameListaOkRecursoGrupo.AModeloDeRespuesta(p_valor_Grupos_sub)).
                ToArray(),
            p_valor.Capacidades?.
                Select(p_valor_Capacidades_sub => GruposRecursosDameListaOkRecursoCapacidad.AModeloDeRespuesta(p_valor_Capacidades_sub)).
                ToArray());
    }

    /// <summary>
    /// A group the resource belongs to: the same identification fields as the resource, without
    /// period, time or nested lists. The contract name joins the outer and inner class names.
    /// </summary>
    [DataContract(Name = "GruposRecursosDameListaOkRecursoGruposRecursosDameListaOkRecursoGrupo")]
    public class GruposRecursosDameListaOkRecursoGrupo
    {
        [Required]
        public string? Cod { get; init; }
        [Required]
        public string? Planificacion_cod { get; init; }
        [Required, MaxLength(40)]
        public string? Nombre { get; init; }
        [MaxLength(40)]
        public string? Descripcion { get; init; }
        public string? Imagen { get; init; }
        [Required]
        public string? Categoria_cod { get; init; }
        [Required]
        public string? Categoria_nom { get; init; }
        public Dictionary<string, string?>? Datos_extra { get; init; }

        public GruposRecursosDameListaOkRecursoGrupo(
            string? p_cod,
            string? p_planificacion_cod,
            string? p_nombre,
            string? p_descripcion,
            string? p_imagen,
            string? p_categoria_cod,
            string? p_categoria_nom,
            Dictionary<string, string?>? p_datos_extra)
        {
            Cod = p_cod;
            Planificacion_cod = p_planificacion_cod;
            Nombre = p_nombre;
            Descripcion = p_descripcion;
            Imagen = p_imagen;
            Categoria_cod = p_categoria_cod;
            Categoria_nom = p_categoria_nom;
            Datos_extra = p_datos_extra;
        }

        /// <summary>
        /// Copies the eight group fields one to one; p_valor must not be null, since its members
        /// are read directly.
        /// </summary>
        public static GruposRecursosDameListaOkRecursoGrupo AModeloDeRespuesta(IGruposRecursosDameLista.Recurso.RecursoGrupo p_valor)
        {
            return new GruposRecursosDameListaOkRecursoGrupo(
                p_valor.Cod,
                p_valor.Planificacion_cod,
                p_valor.Nombre,
                p_valor.Descripcion,
                p_valor.Imagen,
                p_valor.Categoria_cod,
                p_valor.Categoria_nom,
                p_valor.Datos_extra);
        }
    }

    /// <summary>
    /// One capacity interval of the resource: start, end and time, all non-nullable value types.
    /// </summary>
    [DataContract(Name = "GruposRecursosDameListaOkRecursoGruposRecursosDameListaOkRecursoCapacidad")]
    public class GruposRecursosDameListaOkRecursoCapacidad
    {
        [Required]
        public DateTime Inicio { get; init; }
        [Required]
        public DateTime Fin { get; init; }
        [Required]
        public decimal Tiempo { get; init; }

        public GruposRecursosDameListaOkRecursoCapacidad(
            DateTime p_inicio,
            DateTime p_fin,
            decimal p_tiempo)
        {
            Inicio = p_inicio;
            Fin = p_fin;
            Tiempo = p_tiempo;
        }

        /// <summary>
        /// Copies Inicio, Fin and Tiempo unchanged, with no check on how Fin relates to Inicio.
        /// </summary>
        public static GruposRecursosDameListaOkRecursoCapacidad AModeloDeRespuesta(IGruposRecursosDameLista.Recurso.RecursoCapacidad p_valor)
        {
            return new GruposRecursosDameListaOkRecursoCapacidad(
                p_valor.Inicio,
                p_valor.Fin,
                p_valor.Tiempo);
        }
    }
}
