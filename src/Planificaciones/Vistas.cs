/*
 * Defines the response bodies an HTTP API returns for two planning operations: reading one
 * planning's detail and creating a planning. Each success body is built by a static
 * AModeloDeRespuesta that copies a use-case result from IPlanificacionesDameFicha or
 * IPlanificacionesCrea field by field. Along the way it turns the date-only start and end into
 * DateTime values at midnight, maps the state enum through a switch, and rebuilds the nested
 * filter and value arrays. Conversion runs top-down: the planning maps its state, calls
 * Filtro.AModeloDeRespuesta for each filter, and that calls Valor.AModeloDeRespuesta for each
 * value. The two remaining classes are plain holders of five strings for the not-found and
 * forbidden outcomes.
 */
namespace Dalrazo.Planner.Api.Controladores.Planificaciones;
using System.Runtime.Serialization;
using Dalrazo.Jsons.Conversores;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;
using Dalrazo.CasosDeUso.Excepciones;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Planificaciones;

#pragma warning disable CS1591

/// <summary>
/// The explicit contract name keeps this type distinct from the creation response, since both
/// declare nested types with the same short names, Filtro and Valor.
/// </summary>
[DataContract(Name = $"PlanificacionesDameFichaOkPlanificacion")]
public class PlanificacionesDameFichaOkPlanificacion
{
    [Required]
    public string Cod { get; init; }

    [Required]
    public string Empresa_cod { get; init; }

    [Required]
    public string Configuracion_cod { get; init; }

    [Required]
    public string Configuracion_nom { get; init; }

    /// <summary>
    /// The 40-character limit is only checked by whatever runs the data-annotation validation; the
    /// constructor and AModeloDeRespuesta accept any length.
    /// </summary>
    [Required]
    [MaxLength(40)]
    public string Nombre { get; init; }

    /// <summary>
    /// On a non-nullable int, Required is always satisfied, because the value can never be null; a
    /// count of 0 passes.
    /// </summary>
    [Required]
    public int Cantidad_tareas { get; init; }

    /// <summary>
    /// AModeloDeRespuesta always fills this with a date at 00:00:00, because it converts the source
    /// date with a default TimeOnly; ConversorDate controls how it is written.
    /// </summary>
    [Required]
    [JsonConverter(typeof(ConversorDate))]
    public DateTime Inicio { get; init; }

    [Required]
    [JsonConverter(typeof(ConversorDate))]
    public DateTime Fin { get; init; }

    /// <summary>
    /// This has no Required and no ConversorDate, so it may be null and, when set, keeps its time
    /// of day under the default DateTime serialization.
    /// </summary>
    public DateTime? Cargada { get; init; }

    public DateTime? Aplicada { get; init; }

    /// <summary>
    /// This is not marked Required, so null passes validation.
    /// </summary>
    public string Escenario_cod { get; init; }

    [Required]
    public PlanificacionesDameFichaOkPlanificacionEstado Estado { get; init; }


    /// <summary>
    /// Each EnumMember value spells its member's own name. Mapping from the use-case enum goes
    /// through the switch in the extensions class by member name, not by numeric value, so
    /// reordering these members does not change the mapping.
    /// </summary>
    [JsonConverter(typeof(JsonStringEnumMemberConverter))]
    [DataContract(Name = $"PlanificacionesDameFichaOkPlanificacionPlanificacionesDameFichaOkPlanificacionEstado")]
    public enum PlanificacionesDameFichaOkPlanificacionEstado
    {
        [EnumMember(Value = $"Cargando")]
        Cargando,
        [EnumMember(Value = $"SinAplicar")]
        SinAplicar,
        [EnumMember(Value = $"Aplicando")]
        Aplicando,
        [EnumMember(Value = $"Aplicada")]
        Aplicada,
    }

    /// <summary>
    /// Each element is built from the matching source filter, in the same order.
    /// </summary>
    [Required]
    public PlanificacionesDameFichaOkPlanificacion.Filtro[] Filtros { get; init; }

    /// <summary>
    /// The constructor assigns every argument as given, with no null or range checks; invalid
    /// values only surface if the instance is validated later.
    /// </summary>
    public PlanificacionesDameFichaOkPlanificacion(
            string p_cod,
            string p_empresa_cod,
            string p_configuracion_cod,
            string p_configuracion_nom,
            string p_nombre,
            int p_cantidad_tareas,
            DateTime p_inicio,
            DateTime p_fin,
            DateTime? p_cargada,
            DateTime? p_aplicada,
            string p_escenario_cod,
            PlanificacionesDameFichaOkPlanificacionEstado p_estado,
            PlanificacionesDameFichaOkPlanificacion.Filtro[] p_filtros
        )
    {
        Cod = p_cod;
        Empresa_cod = p_empresa_cod;
        Configuracion_cod = p_configuracion_cod;
        Configuracion_nom = p_configuracion_nom;
        Nombre = p_nombre;
        Cantidad_tareas = p_cantidad_tareas;
        Inicio = p_inicio;
        Fin = p_fin;
        Cargada = p_cargada;
        Aplicada = p_aplicada;
        Escenario_cod = p_escenario_cod;
        Estado = p_estado;
        Filtros = p_filtros;
    }

    /// <summary>
    /// A null p_valor or a null Filtros collection makes this throw before any object is built; an
    /// empty Filtros collection gives an empty array. Inicio and Fin are converted with
    /// ToDateTime(default(TimeOnly)), so a source date becomes the same calendar day at 00:00:00
    /// with an unspecified DateTimeKind.
    /// </summary>
    public static PlanificacionesDameFichaOkPlanificacion AModeloDeRespuesta(
        IPlanificacionesDameFicha.Planificacion p_valor) =>
        new PlanificacionesDameFichaOkPlanificacion(
            p_cod: p_valor.Cod,
            p_empresa_cod: p_valor.Empresa_cod,
            p_configuracion_cod: p_valor.Configuracion_cod,
            p_configuracion_nom: p_valor.Configuracion_nom,
            p_nombre: p_valor.Nombre,
            p_cantidad_tareas: p_valor.Cantidad_tareas,
            p_inicio: p_valor.Inicio.ToDateTime(default(TimeOnly)),
            p_fin: p_valor.Fin.ToDateTime(default(TimeOnly)),
            p_cargada: p_valor.Cargada,
            p_aplicada: p_valor.Aplicada,
            p_escenario_cod: p_valor.Escenario_cod,
            p_estado: PlanificacionesDameFichaOkPlanificacionEstadoExtensiones.AModeloDeRespuesta(p_valor: p_valor.Estado),
            p_filtros: p_valor.Filtros.Select(p_valor_Filtros_sub =>
                {
                    // Each source filter is converted independently, and ToArray fixes the result
                    // so the response does not re-enumerate the source later.
                    return Filtro.AModeloDeRespuesta(p_valor: p_valor_Filtros_sub);
                }
            ).ToArray()
        );

    /// <summary>
    /// Both methods are plain static helpers, called by class name, that translate the use-case
    /// state enum into this response's enum.
    /// </summary>
    public static class PlanificacionesDameFichaOkPlanificacionEstadoExtensiones
    {
        /// <summary>
        /// Each of the four named source states maps to the member with the same name. Any other
        /// value, such as a number cast to the enum outside its defined members (for example 99),
        /// reaches the discard arm and throws ParametrosIncorrectosException instead of producing
        /// an undefined response value.
        /// </summary>
        public static PlanificacionesDameFichaOkPlanificacionEstado AModeloDeRespuesta(
            IPlanificacionesDameFicha.Planificacion.PlanificacionEstado p_valor) =>
            p_valor switch
            {
                IPlanificacionesDameFicha.Planificacion.PlanificacionEstado.Cargando =>
                    PlanificacionesDameFichaOkPlanificacionEstado.Cargando,
                IPlanificacionesDameFicha.Planificacion.PlanificacionEstado.SinAplicar =>
                    PlanificacionesDameFichaOkPlanificacionEstado.SinAplicar,
                IPlanificacionesDameFicha.Planificacion.PlanificacionEstado.Aplicando =>
                    PlanificacionesDameFichaOkPlanificacionEstado.Aplicando,
                IPlanificacionesDameFicha.Planificacion.PlanificacionEstado.Aplicada =>
                    PlanificacionesDameFichaOkPlanificacionEstado.Aplicada,
                _ =>
                    throw new ParametrosIncorrectosException()
            };

        /// <summary>
        /// This is the nullable overload: a null state yields a null result instead of an
        /// exception, and a non-null state follows the same four-way mapping and failure rule as
        /// the overload above.
        /// </summary>
        public static PlanificacionesDameFichaOkPlanificacionEstado? AModeloDeRespuesta(
            IPlanificacionesDameFicha.Planificacion.PlanificacionEstado? p_valor)
        {
            // The null test must come first, because a null value would otherwise fall to the
            // discard arm and throw.
            if (p_valor is null)
                return null;
            else
                return p_valor switch
                {
                    IPlanificacionesDameFicha.Planificacion.PlanificacionEstado.Cargando =>
                        PlanificacionesDameFichaOkPlanificacionEstado.Cargando,
                    IPlanificacionesDameFicha.Planificacion.PlanificacionEstado.SinAplicar =>
                        PlanificacionesDameFichaOkPlanificacionEstado.SinAplicar,
                    IPlanificacionesDameFicha.Planificacion.PlanificacionEstado.Aplicando =>
                        PlanificacionesDameFichaOkPlanificacionEstado.Aplicando,
                    IPlanificacionesDameFicha.Planificacion.PlanificacionEstado.Aplicada =>
                        PlanificacionesDameFichaOkPlanificacionEstado.Aplicada,
                    _ =>
                        throw new ParametrosIncorrectosException()
                };
        }
    }

    /// <summary>
    /// A filter pairs its code with the list of values selected for it.
    /// </summary>
    [DataContract(Name = $"PlanificacionesDameFichaOkPlanificacionFiltro")]
    public class Filtro
    {
        [Required]
        public string Filtro_cod { get; init; }

        [Required]
        public PlanificacionesDameFichaOkPlanificacion.Filtro.Valor[] Valores { get; init; }

        public Filtro(
                string p_filtro_cod,
                PlanificacionesDameFichaOkPlanificacion.Filtro.Valor[] p_valores
            )
        {
            Filtro_cod = p_filtro_cod;
            Valores = p_valores;
        }

        /// <summary>
        /// Values are converted one by one in source order. A null Valores collection throws, and
        /// an empty one gives an empty array.
        /// </summary>
        public static PlanificacionesDameFichaOkPlanificacion.Filtro AModeloDeRespuesta(
            IPlanificacionesDameFicha.Planificacion.Filtro p_valor) =>
            new PlanificacionesDameFichaOkPlanificacion.Filtro(
                p_filtro_cod: p_valor.Filtro_cod,
                p_valores: p_valor.Valores.Select(p_valor_Valores_sub =>
                    {
                        return PlanificacionesDameFichaOkPlanificacion.Filtro.Valor.AModeloDeRespuesta(p_valor: p_valor_Valores_sub);
                    }
                ).ToArray()
            );

        /// <summary>
        /// A value is an untyped row of fields whose element types come from the use-case result
        /// unchanged.
        /// </summary>
        [DataContract(Name = $"PlanificacionesDameFichaOkPlanificacionFiltroValor")]
        public class Valor
        {
            /// <summary>
            /// Elements are object-typed, so each one is serialized according to its runtime type.
            /// </summary>
            [Required]
            public object[] Campos { get; init; }

            public Valor(
                    object[] p_campos
                )
            {
                Campos = p_campos;
            }

            /// <summary>
            /// The source Campos is cast to object[]. Array covariance lets a string[] pass this
            /// cast, but a value-type array such as int[] throws InvalidCastException. The identity
            /// Select followed by ToArray gives the response its own array, so the source array is
            /// not shared, but each element object is still the same reference.
            /// </summary>
            public static PlanificacionesDameFichaOkPlanificacion.Filtro.Valor AModeloDeRespuesta(
                IPlanificacionesDameFicha.Planificacion.Filtro.Valor p_valor) =>
                new PlanificacionesDameFichaOkPlanificacion.Filtro.Valor(
                    p_campos: ((object[])p_valor.Campos).Select(p_valor_Campos_sub =>
                        {
                            return p_valor_Campos_sub;
                        }
                    ).ToArray()
                );
        }
    }
}

/// <summary>
/// The not-found body holds five strings, including Status, all assigned as given with no
/// validation.
/// </summary>
[DataContract(Name = $"PlanificacionesDameFichaNoEncontradoRespuesta")]
public class PlanificacionesDameFichaNoEncontradoRespuesta
{
    public string Type { get; init; }
    public string Title { get; init; }
    public string Status { get; init; }
    public string Detail { get; init; }
    public string Instance { get; init; }

    public PlanificacionesDameFichaNoEncontradoRespuesta(
            string p_type,
            string p_title,
            string p_status,
            string p_detail,
            string p_instance
        )
    {
        Type = p_type;
        Title = p_title;
        Status = p_status;
        Detail = p_detail;
        Instance = p_instance;
    }
}

/// <summary>
/// This mirrors the detail response field for field but is built from the creation use-case's
/// result, and has its own contract name.
/// </summary>
[DataContract(Name = $"PlanificacionesCreaCreadoPlanificacion")]
public class PlanificacionesCreaCreadoPlanificacion
{
    [Required]
    public string Cod { get; init; }

    [Required]
    public string Empresa_cod { get; init; }

    [Required]
    public string Configuracion_cod { get; init; }

    [Required]
    public string Configuracion_nom { get; init; }

    /// <summary>
    /// As in the detail response, the 40-character limit applies only when data-annotation
    /// validation runs.
    /// </summary>
    [Required]
    [MaxLength(40)]
    public string Nombre { get; init; }

    [Required]
    public int Cantidad_tareas { get; init; }

    /// <summary>
    /// This is always midnight of the source date, because AModeloDeRespuesta converts it with a
    /// default TimeOnly.
    /// </summary>
    [Required]
    [JsonConverter(typeof(ConversorDate))]
    public DateTime Inicio { get; init; }

    [Required]
    [JsonConverter(typeof(ConversorDate))]
    public DateTime Fin { get; init; }

    public DateTime? Cargada { get; init; }

    public DateTime? Aplicada { get; init; }

    public string Escenario_cod { get; init; }

    [Required]
    public PlanificacionesCreaCreadoPlanificacionEstado Estado { get; init; }


    /// <summary>
    /// Wire strings equal the member names. The separate enum type ties this response to the
    /// creation use-case's state type rather than the detail one.
    /// </summary>
    [JsonConverter(typeof(JsonStringEnumMemberConverter))]
    [DataContract(Name = $"PlanificacionesCreaCreadoPlanificacionPlanificacionesCreaCreadoPlanificacionEstado")]
    public enum PlanificacionesCreaCreadoPlanificacionEstado
    {
        [EnumMember(Value = $"Cargando")]
        Cargando,
        [EnumMember(Value = $"SinAplicar")]
        SinAplicar,
        [EnumMember(Value = $"Aplicando")]
        Aplicando,
        [EnumMember(Value = $"Aplicada")]
        Aplicada,
    }

    [Required]
    public PlanificacionesCreaCreadoPlanificacion.Filtro[] Filtros { get; init; }

    public PlanificacionesCreaCreadoPlanificacion(
            string p_cod,
            string p_empresa_cod,
            string p_configuracion_cod,
            string p_configuracion_nom,
            string p_nombre,
            int p_cantidad_tareas,
            DateTime p_inicio,
            DateTime p_fin,
            DateTime? p_cargada,
            DateTime? p_aplicada,
            string p_escenario_cod,
            PlanificacionesCreaCreadoPlanificacionEstado p_estado,
            PlanificacionesCreaCreadoPlanificacion.Filtro[] p_filtros
        )
    {
        Cod = p_cod;
        Empresa_cod = p_empresa_cod;
        Configuracion_cod = p_configuracion_cod;
        Configuracion_nom = p_configuracion_nom;
        Nombre = p_nombre;
        Cantidad_tareas = p_cantidad_tareas;
        Inicio = p_inicio;
        Fin = p_fin;
        Cargada = p_cargada;
        Aplicada = p_aplicada;
        Escenario_cod = p_escenario_cod;
        Estado = p_estado;
        Filtros = p_filtros;
    }

    /// <summary>
    /// This has the same steps as the detail conversion: a null source or a null Filtros collection
    /// throws, dates are set to midnight, and an undefined state makes the mapper throw
    /// ParametrosIncorrectosException.
    /// </summary>
    public static PlanificacionesCreaCreadoPlanificacion AModeloDeRespuesta(
        IPlanificacionesCrea.Planificacion p_valor) =>
        new PlanificacionesCreaCreadoPlanificacion(
            p_cod: p_valor.Cod,
            p_empresa_cod: p_valor.Empresa_cod,
            p_configuracion_cod: p_valor.Configuracion_cod,
            p_configuracion_nom: p_valor.Configuracion_nom,
            p_nombre: p_valor.Nombre,
            p_cantidad_tareas: p_valor.Cantidad_tareas,
            p_inicio: p_valor.Inicio.ToDateTime(default(TimeOnly)),
            p_fin: p_valor.Fin.ToDateTime(default(TimeOnly)),
            p_cargada: p_valor.Cargada,
            p_aplicada: p_valor.Aplicada,
            p_escenario_cod: p_valor.Escenario_cod,
            p_estado: PlanificacionesCreaCreadoPlanificacionEstadoExtensiones.AModeloDeRespuesta(p_valor: p_valor.Estado),
            p_filtros: p_valor.Filtros.Select(p_valor_Filtros_sub =>
                {
                    return Filtro.AModeloDeRespuesta(p_valor: p_valor_Filtros_sub);
                }
            ).ToArray()
        );

    /// <summary>
    /// This translates IPlanificacionesCrea states by name. The nullable overload returns null for
    /// a null input, and both throw for values outside the four named members.
    /// </summary>
    public static class PlanificacionesCreaCreadoPlanificacionEstadoExtensiones
    {
        public static PlanificacionesCreaCreadoPlanificacionEstado AModeloDeRespuesta(
            IPlanificacionesCrea.Planificacion.PlanificacionEstado p_valor) =>
            p_valor switch
            {
                IPlanificacionesCrea.Planificacion.PlanificacionEstado.Cargando =>
                    PlanificacionesCreaCreadoPlanificacionEstado.Cargando,
                IPlanificacionesCrea.Planificacion.PlanificacionEstado.SinAplicar =>
                    PlanificacionesCreaCreadoPlanificacionEstado.SinAplicar,
                IPlanificacionesCrea.Planificacion.PlanificacionEstado.Aplicando =>
                    PlanificacionesCreaCreadoPlanificacionEstado.Aplicando,
                IPlanificacionesCrea.Planificacion.PlanificacionEstado.Aplicada =>
                    PlanificacionesCreaCreadoPlanificacionEstado.Aplicada,
                _ =>
                    throw new ParametrosIncorrectosException()
            };

        public static PlanificacionesCreaCreadoPlanificacionEstado? AModeloDeRespuesta(
            IPlanificacionesCrea.Planificacion.PlanificacionEstado? p_valor)
        {
            if (p_valor is null)
                return null;
            else
                return p_valor switch
                {
                    IPlanificacionesCrea.Planificacion.PlanificacionEstado.Cargando =>
                        PlanificacionesCreaCreadoPlanificacionEstado.Cargando,
                    IPlanificacionesCrea.Planificacion.PlanificacionEstado.SinAplicar =>
                        PlanificacionesCreaCreadoPlanificacionEstado.SinAplicar,
                    IPlanificacionesCrea.Planificacion.PlanificacionEstado.Aplicando =>
                        PlanificacionesCreaCreadoPlanificacionEstado.Aplicando,
                    IPlanificacionesCrea.Planificacion.PlanificacionEstado.Aplicada =>
                        PlanificacionesCreaCreadoPlanificacionEstado.Aplicada,
                    _ =>
                        throw new ParametrosIncorrectosException()
                };
        }
    }

    [DataContract(Name = $"PlanificacionesCreaCreadoPlanificacionFiltro")]
    public class Filtro
    {
        [Required]
        public string Filtro_cod { get; init; }

        [Required]
        public PlanificacionesCreaCreadoPlanificacion.Filtro.Valor[] Valores { get; init; }

        public Filtro(
                string p_filtro_cod,
                PlanificacionesCreaCreadoPlanificacion.Filtro.Valor[] p_valores
            )
        {
            Filtro_cod = p_filtro_cod;
            Valores = p_valores;
        }

        /// <summary>
        /// Filters and their values keep source order, and each level builds a new array through
        /// ToArray.
        /// </summary>
        public static PlanificacionesCreaCreadoPlanificacion.Filtro AModeloDeRespuesta(
            IPlanificacionesCrea.Planificacion.Filtro p_valor) =>
            new PlanificacionesCreaCreadoPlanificacion.Filtro(
                p_filtro_cod: p_valor.Filtro_cod,
                p_valores: p_valor.Valores.Select(p_valor_Valores_sub =>
                    {
                        return PlanificacionesCreaCreadoPlanificacion.Filtro.Valor.AModeloDeRespuesta(p_valor: p_valor_Valores_sub);
                    }
                ).ToArray()
            );

        [DataContract(Name = $"PlanificacionesCreaCreadoPlanificacionFiltroValor")]
        public class Valor
        {
            [Required]
            public object[] Campos { get; init; }

            public Valor(
                    object[] p_campos
                )
            {
                Campos = p_campos;
            }

            /// <summary>
            /// The cast throws InvalidCastException when the source array is not
            /// reference-compatible with object[]. Otherwise the new array holds the same element
            /// references as the source.
            /// </summary>
            public static PlanificacionesCreaCreadoPlanificacion.Filtro.Valor AModeloDeRespuesta(
                IPlanificacionesCrea.Planificacion.Filtro.Valor p_valor) =>
                new PlanificacionesCreaCreadoPlanificacion.Filtro.Valor(
                    p_campos: ((object[])p_valor.Campos).Select(p_valor_Campos_sub =>
                        {
                            return p_valor_Campos_sub;
                        }
                    ).ToArray()
                );
        }
    }
}

/// <summary>
/// The forbidden body has the same five string fields as the not-found body, set by the constructor
/// without checks.
/// </summary>
[DataContract(Name = $"PlanificacionesCreaProhibidoRespuesta")]
public class PlanificacionesCreaProhibidoRespuesta
{
    public string Type { get; init; }
    public string Title { get; init; }
    public string Status { get; init; }
    public string Detail { get; init; }
    public string Instance { get; init; }

    public PlanificacionesCreaProhibidoRespuesta(
            string p_type,
            string p_title,
            string p_status,
            string p_detail,
            string p_instance
        )
    {
        Type = p_type;
        Title = p_title;
        Status = p_status;
        Detail = p_detail;
        Instance = p_instance;
    }
}
