using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Planificaciones;
using Dalrazo.CasosDeUso.Excepciones;
using Dalrazo.Jsons.Conversores;
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Runtime.Serialization;
using System.Text.Json.Serialization;
using System.Threading.Tasks;

namespace Dalrazo.Planner.Api.Controladores.Planificaciones;

// POST /empresas/{empresa_cod}/planificaciones/{planificacion_cod}/asigna

#region Peticion

/// <summary>
/// Datos para asignar una planificación
/// </summary>
[DataContract(Name="PlanificacionesAsignaPlanificacion")]
public class PlanificacionesAsignaPlanificacion {

    /// <summary>
    /// Nombre
    /// </summary>
    [Required, MaxLength(40)]
    public string Nombre { get; set; }

    /// <summary>
    /// Inicio
    /// </summary>
    [Required, JsonConverter(typeof(ConversorDate))]
    public DateTime Inicio { get; set; }

    /// <summary>
    /// Fin
    /// </summary>
    [Required, JsonConverter(typeof(ConversorDate))]
    public DateTime Fin { get; set; }

    /// <summary>
    /// Filtros posibles cumplidos
    /// </summary>
    [Required]
    public Filtro[] Filtros { get; set; }

    /// <summary>
    /// Filtro posible cumplido
    /// </summary>
    [DataContract(Name="PlanificacionesAsignaPlanificacionFiltro")]
    public class Filtro {

        /// <summary>
        /// Código de filtro
        /// </summary>
        [Required]
        public string Filtro_cod { get; set; }

        /// <summary>
        /// Valores posibles cumplidos
        /// </summary>
        [Required]
        public PlanificacionesAsignaPlanificacion.Filtro.Valor[] Valores { get; set; }

        /// <summary>
        /// Valor posible cumplido
        /// </summary>
        [DataContract(Name="PlanificacionesAsignaPlanificacionFiltroValor")]
        public class Valor {

            /// <summary>
            /// Campos
            /// </summary>
            [Required]
            public object[] Campos { get; set; }

            /// <summary>
            /// A modelo de caso de uso
            /// </summary>
            public static IPlanificacionesAsigna.Filtro.Valor AModeloDeCasoDeUso(PlanificacionesAsignaPlanificacion.Filtro.Valor p_valor) => new IPlanificacionesAsigna.Filtro.Valor(p_valor.Campos);

        }

        /// <summary>
        /// A modelo de caso de uso
        /// </summary>
        public static IPlanificacionesAsigna.Filtro AModeloDeCasoDeUso(PlanificacionesAsignaPlanificacion.Filtro p_valor) => new IPlanificacionesAsigna.Filtro(p_valor.Filtro_cod, p_valor.Valores.Select(p_valor_Valores_sub => PlanificacionesAsignaPlanificacion.Filtro.Valor.AModeloDeCasoDeUso(p_valor_Valores_sub)).ToArray());

    }

}

/// <summary>
/// Extensiones
/// </summary>
public static class PlanificacionesAsignaExtensiones {

    /// <summary>
    /// Ejecuta
    /// </summary>
    public static Task<IPlanificacionesAsigna.Planificacion> EjecutaAsync(this IPlanificacionesAsigna p_casoDeUso, string p_planificacion_cod, PlanificacionesAsignaPlanificacion p_peticion) => p_casoDeUso.EjecutaAsync(p_planificacion_cod, p_peticion.Nombre, DateOnly.FromDateTime(p_peticion.Inicio), DateOnly.FromDateTime(p_peticion.Fin), p_peticion.Filtros.Select(p_peticion_Filtros_sub => PlanificacionesAsignaPlanificacion.Filtro.AModeloDeCasoDeUso(p_peticion_Filtros_sub)).ToArray());

}

#endregion

#region Respuesta

// 200 OK

/// <summary>
/// Datos de una planificación
/// </summary>
[DataContract(Name="PlanificacionesAsignaOkPlanificacion")]
public class PlanificacionesAsignaOkPlanificacion {

    /// <summary>
    /// Código
    /// </summary>
    [Required]
    public string Cod { get; init; }

    /// <summary>
    /// Código de empresa
    /// </summary>
    [Required]
    public string Empresa_cod { get; init; }

    /// <summary>
    /// Código de configuración
    /// </summary>
    [Required]
    public string Configuracion_cod { get; init; }

    /// <summary>
    /// Nombre de configuración
    /// </summary>
    [Required]
    public string Configuracion_nom { get; init; }

    /// <summary>
    /// Nombre
    /// </summary>
    [Required, MaxLength(40)]
    public string Nombre { get; init; }

    /// <summary>
    /// Cantidad de tareas
    /// </summary>
    [Required]
    public int Cantidad_tareas { get; init; }

    /// <summary>
    /// Inicio
    /// </summary>
    [Required, JsonConverter(typeof(ConversorDate))]
    public DateTime Inicio { get; init; }

    /// <summary>
    /// Fin
    /// </summary>
    [Required, JsonConverter(typeof(ConversorDate))]
    public DateTime Fin { get; init; }

    /// <summary>
    /// Cargada
    /// </summary>
    public DateTime? Cargada { get; init; }

    /// <summary>
    /// Aplicada
    /// </summary>
    public DateTime? Aplicada { get; init; }

    /// <summary>
    /// Código de escenario
    /// </summary>
    public string Escenario_cod { get; init; }

    /// <summary>
    /// Estado
    /// </summary>
    [Required]
    public PlanificacionesAsignaOkPlanificacionEstado Estado { get; init; }

    /// <summary>
    /// Filtros posibles cumplidos
    /// </summary>
    [Required]
    public PlanificacionesAsignaOkPlanificacion.Filtro[] Filtros { get; init; }

    /// <summary>
    /// Constructor
    /// </summary>
    public PlanificacionesAsignaOkPlanificacion(string p_cod, string p_empresa_cod, string p_configuracion_cod, string p_configuracion_nom, string p_nombre, int p_cantidad_tareas, DateTime p_inicio, DateTime p_fin, DateTime? p_cargada, DateTime? p_aplicada, string p_escenario_cod, PlanificacionesAsignaOkPlanificacionEstado p_estado, PlanificacionesAsignaOkPlanificacion.Filtro[] p_filtros) {
        // Every argument is stored as passed, with no null check and no copy. A null Filtros is
        // therefore returned as null in the response, even though the property is marked Required.
        // Required only acts during model validation of incoming data, not when this constructor
        // is called.
        Cod = p_cod;
        Empresa_cod = p_empresa_cod;
        Configuracion_cod = p_configuracion_cod;
        Configuracion_nom = p_configuracion_nom;
        Nombre = p_nombre;
        Cantidad_tareas = p_cantidad_tareas;
        Inicio = p_inicio;
        // Inicio and Fin arrive here from DateOnly values converted at midnight
        // (TimeOnly.MinValue) in AModeloDeRespuesta. For example, 2024-03-05 becomes
        // 2024-03-05T00:00:00 with DateTimeKind.Unspecified. ConversorDate then decides how that
        // value is written out.
        Fin = p_fin;
        // Cargada and Aplicada are nullable and are passed through unchanged. They are not reduced
        // to a date the way Inicio and Fin are, so any time-of-day part is kept.
        Cargada = p_cargada;
        Aplicada = p_aplicada;
        Escenario_cod = p_escenario_cod;
        // Estado has already been mapped by name from the business enum. Any business value other
        // than the four listed makes that mapping throw ParametrosIncorrectosException before this
        // constructor runs.
        Estado = p_estado;
        // Each filter is converted one by one with Select and ToArray, so the output keeps the
        // input order and the same count. An empty Filtros array gives an empty array, and a null
        // one throws ArgumentNullException in Select.
        Filtros = p_filtros;
    }

    /// <summary>
    /// A modelo de respuesta
    /// </summary>
    public static PlanificacionesAsignaOkPlanificacion AModeloDeRespuesta(IPlanificacionesAsigna.Planificacion p_valor) => new PlanificacionesAsignaOkPlanificacion(p_valor.Cod, p_valor.Empresa_cod, p_valor.Configuracion_cod, p_valor.Configuracion_nom, p_valor.Nombre, p_valor.Cantidad_tareas, p_valor.Inicio.ToDateTime(TimeOnly.MinValue), p_valor.Fin.ToDateTime(TimeOnly.MinValue), p_valor.Cargada, p_valor.Aplicada, p_valor.Escenario_cod, PlanificacionesAsignaOkPlanificacionEstadoExtensiones.AModeloDeRespuesta(p_valor.Estado), p_valor.Filtros.Select(p_valor_Filtros_sub => PlanificacionesAsignaOkPlanificacion.Filtro.AModeloDeRespuesta(p_valor_Filtros_sub)).ToArray());

    /// <summary>
    /// Extensiones del estado
    /// </summary>
    public static class PlanificacionesAsignaOkPlanificacionEstadoExtensiones {

        /// <summary>
        /// A modelo de respuesta
        /// </summary>
        public static PlanificacionesAsignaOkPlanificacionEstado AModeloDeRespuesta(IPlanificacionesAsigna.Planificacion.PlanificacionEstado p_valor) => p_valor switch {
            IPlanificacionesAsigna.Planificacion.PlanificacionEstado.Cargando => PlanificacionesAsignaOkPlanificacionEstado.Cargando,
            IPlanificacionesAsigna.Planificacion.PlanificacionEstado.SinAplicar => PlanificacionesAsignaOkPlanificacionEstado.SinAplicar,
            IPlanificacionesAsigna.Planificacion.PlanificacionEstado.Aplicando => PlanificacionesAsignaOkPlanificacionEstado.Aplicando,
            IPlanificacionesAsigna.Planificacion.PlanificacionEstado.Aplicada => PlanificacionesAsignaOkPlanificacionEstado.Aplicada,
            _ => throw new ParametrosIncorrectosException()
        };

        /// <summary>
        /// A modelo de respuesta
        /// </summary>
        public static PlanificacionesAsignaOkPlanificacionEstado? AModeloDeRespuesta(IPlanificacionesAsigna.Planificacion.PlanificacionEstado? p_valor) => p_valor.HasValue ? AModeloDeRespuesta(p_valor.Value) : null;

    }

    /// <summary>
    /// Estado
    /// </summary>
    [JsonConverter(typeof(JsonStringEnumMemberConverter))]
    [DataContract(Name="PlanificacionesAsignaOkPlanificacionPlanificacionesAsignaOkPlanificacionEstado")]
    public enum PlanificacionesAsignaOkPlanificacionEstado {

        /// <summary>
        /// Cargando
        /// </summary>
        [EnumMember(Value="Cargando")]
        Cargando = 0,

        /// <summary>
        /// Sin aplicar
        /// </summary>
        [EnumMember(Value="SinAplicar")]
        SinAplicar = 1,

        /// <summary>
        /// Aplicando
        /// </summary>
        [EnumMember(Value="Aplicando")]
        Aplicando = 2,

        /// <summary>
        /// Aplicada
        /// </summary>
        [EnumMember(Value="Aplicada")]
        Aplicada = 3,

    }

    /// <summary>
    /// Filtro posible cumplido
    /// </summary>
    [DataContract(Name="PlanificacionesAsignaOkPlanificacionFiltro")]
    public class Filtro {

        /// <summary>
        /// Constructor
        /// </summary>
        public Filtro(string p_filtro_cod, PlanificacionesAsignaOkPlanificacion.Filtro.Valor[] p_valores) {
            // The codes and values are kept in the order the business model gave them. Nothing
            // here removes duplicate Filtro_cod entries.
            Filtro_cod = p_filtro_cod;
            // The array is stored by reference. Anything that later changes it also changes what
            // gets serialized.
            Valores = p_valores;
        }

        /// <summary>
        /// Código de filtro
        /// </summary>
        [Required]
        public string Filtro_cod { get; init; }

        /// <summary>
        /// Valores posibles cumplidos
        /// </summary>
        [Required]
        public PlanificacionesAsignaOkPlanificacion.Filtro.Valor[] Valores { get; init; }

        /// <summary>
        /// A modelo de respuesta
        /// </summary>
        public static PlanificacionesAsignaOkPlanificacion.Filtro AModeloDeRespuesta(IPlanificacionesAsigna.Planificacion.Filtro p_valor) => new PlanificacionesAsignaOkPlanificacion.Filtro(p_valor.Filtro_cod, p_valor.Valores.Select(p_valor_Valores_sub => PlanificacionesAsignaOkPlanificacion.Filtro.Valor.AModeloDeRespuesta(p_valor_Valores_sub)).ToArray());

        /// <summary>
        /// Valor posible cumplido
        /// </summary>
        [DataContract(Name="PlanificacionesAsignaOkPlanificacionFiltroValor")]
        public class Valor {

            /// <summary>
            /// Constructor
            /// </summary>
            public Valor(object[] p_campos) {
                // AModeloDeRespuesta fills this with a new array built by Select and ToArray, so
                // this Valor does not share the outer array with the business model. The field
                // objects themselves are the same instances, not copies. Campos is object[], so
                // System.Text.Json writes each element using its runtime type.
                Campos = p_campos;
            }

            /// <summary>
            /// Campos
            /// </summary>
            [Required]
            public object[] Campos { get; init; }

            /// <summary>
            /// A modelo de respuesta
            /// </summary>
            public static PlanificacionesAsignaOkPlanificacion.Filtro.Valor AModeloDeRespuesta(IPlanificacionesAsigna.Planificacion.Filtro.Valor p_valor) => new PlanificacionesAsignaOkPlanificacion.Filtro.Valor(p_valor.Campos.Select(p_valor_Campos_sub => p_valor_Campos_sub).ToArray());

        }

    }

}

// 404 NotFound

/// <summary>
/// Respuesta por defecto
/// </summary>
[DataContract(Name="PlanificacionesAsignaNoEncontradoRespuesta")]
public class PlanificacionesAsignaNoEncontradoRespuesta {

    /// <summary>
    /// Constructor
    /// </summary>
    public PlanificacionesAsignaNoEncontradoRespuesta(string p_type, string p_title, string p_status, string p_detail, string p_instance) {
        // Type, Title, Status, Detail and Instance are all plain strings with no validation, so
        // any of them may be null. Status is a string here rather than the integer status code,
        // which means it is serialized as a JSON string.
        Type = p_type;
        Title = p_title;
        Status = p_status;
        Detail = p_detail;
        // Instance is assigned last only because it is the last parameter. The order of these
        // assignments has no effect.
        Instance = p_instance;
    }

    /// <summary>
    /// Tipo
    /// </summary>
    public string Type { get; init; }

    /// <summary>
    /// Título
    /// </summary>
    public string Title { get; init; }

    /// <summary>
    /// Estatus
    /// </summary>
    public string Status { get; init; }

    /// <summary>
    /// Detalles
    /// </summary>
    public string Detail { get; init; }

    /// <summary>
    /// Instancia
    /// </summary>
    public string Instance { get; init; }

}

// 403 Forbidden

/// <summary>
/// Respuesta por defecto
/// </summary>
[DataContract(Name="PlanificacionesAsignaProhibidoRespuesta")]
public class PlanificacionesAsignaProhibidoRespuesta {

    /// <summary>
    /// Constructor
    /// </summary>
    public PlanificacionesAsignaProhibidoRespuesta(string p_type, string p_title, string p_status, string p_detail, string p_instance) {
        // This has the same shape as PlanificacionesAsignaNoEncontradoRespuesta; only the
        // DataContract name differs. Its five strings are stored as given, without checks. Status
        // stays a string, so the JSON carries it quoted, for example "403".
        Type = p_type;
        Title = p_title;
        Status = p_status;
        Detail = p_detail;
        // No field here is marked Required, so all five may be absent or null in the serialized
        // body.
        Instance = p_instance;
    }

    /// <summary>
    /// Tipo
    /// </summary>
    public string Type { get; init; }

    /// <summary>
    /// Título
    /// </summary>
    public string Title { get; init; }

    /// <summary>
    /// Estatus
    /// </summary>
    public string Status { get; init; }

    /// <summary>
    /// Detalles
    /// </summary>
    public string Detail { get; init; }

    /// <summary>
    /// Instancia
    /// </summary>
    public string Instance { get; init; }

}

// Resto

/// <summary>
/// Extensiones
/// </summary>
public static class Extensiones {

    /// <summary>
    /// A modelo de respuesta
    /// </summary>
    public static PlanificacionesAsignaOkPlanificacion AModeloDeRespuesta(this IPlanificacionesAsigna.Planificacion p_valor) => PlanificacionesAsignaOkPlanificacion.AModeloDeRespuesta(p_valor);

    /// <summary>
    /// A modelo de respuesta
    /// </summary>
    public static PlanificacionesCreaCreadoPlanificacion AModeloDeRespuesta(this IPlanificacionesCrea.Planificacion p_valor) => PlanificacionesCreaCreadoPlanificacion.AModeloDeRespuesta(p_valor);

    /// <summary>
    /// A modelo de respuesta
    /// </summary>
    public static PlanificacionesDameFichaOkPlanificacion AModeloDeRespuesta(this IPlanificacionesDameFicha.Planificacion p_valor) => PlanificacionesDameFichaOkPlanificacion.AModeloDeRespuesta(p_valor);

    /// <summary>
    /// A modelo de respuesta
    /// </summary>
    public static PlanificacionesDameListaOkPlanificacion AModeloDeRespuesta(this IPlanificacionesDameLista.Planificacion p_valor) => PlanificacionesDameListaOkPlanificacion.AModeloDeRespuesta(p_valor);

    /// <summary>
    /// A modelo de respuesta
    /// </summary>
    public static PlanificacionesFiltrosAsignaOkFiltro AModeloDeRespuesta(this IPlanificacionesFiltrosAsigna.Filtro p_valor) => PlanificacionesFiltrosAsignaOkFiltro.AModeloDeRespuesta(p_valor);

    /// <summary>
    /// A modelo de respuesta
    /// </summary>
    public static PlanificacionesFiltrosDameFichaOkFiltro AModeloDeRespuesta(this IPlanificacionesFiltrosDameFicha.Filtro p_valor) => PlanificacionesFiltrosDameFichaOkFiltro.AModeloDeRespuesta(p_valor);

    /// <summary>
    /// A modelo de respuesta
    /// </summary>
    public static PlanificacionesFiltrosDameListaOkFiltro AModeloDeRespuesta(this IPlanificacionesFiltrosDameLista.Filtro p_valor) => PlanificacionesFiltrosDameListaOkFiltro.AModeloDeRespuesta(p_valor);

    /// <summary>
    /// A modelo de respuesta
    /// </summary>
    public static PlanificacionesFiltrosModificaOkFiltro AModeloDeRespuesta(this IPlanificacionesFiltrosModifica.Filtro p_valor) => PlanificacionesFiltrosModificaOkFiltro.AModeloDeRespuesta(p_valor);

    /// <summary>
    /// A modelo de respuesta
    /// </summary>
    public static PlanificacionesModificaOkPlanificacion AModeloDeRespuesta(this IPlanificacionesModifica.Planificacion p_valor) => PlanificacionesModificaOkPlanificacion.AModeloDeRespuesta(p_valor);

}

#endregion
