/*
 * Maps scenario data between the HTTP layer and the scenario use cases, in both directions. One
 * extension method unpacks a create request into a call on the creation use case. Four parallel
 * response models (create, detail, list, modify) each build themselves from a use-case scenario
 * through a static AModeloDeRespuesta factory. That factory copies the rules into a fresh array
 * and translates the state through a nested switch-based mapper. The remaining eight classes are
 * five-string response bodies, each named for an operation and an outcome. No type holds shared
 * state, and every property is init-only.
 */
using System.Linq;
using System.Threading.Tasks;

namespace Dalrazo.Planner.Api.Controladores.Escenarios;

/// <summary>
/// Bridges the request model to the creation use case, so callers can invoke the use case with the
/// request object instead of passing its fields one by one.
/// </summary>
public static class EscenariosCreaExtensiones {
    /// <summary>
    /// Flattens the request into positional arguments in this order: planning code, scenario code,
    /// Nombre, Modo_cod, rules. Every one but the rules is a string, so swapping two of them still
    /// compiles. The task comes straight from the use case without an await, which means an
    /// exception the use case throws before returning its task reaches the caller directly.
    /// </summary>
    public static Task<Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Escenarios.IEscenariosCrea.Escenario> EjecutaAsync(this Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Escenarios.IEscenariosCrea p_casoDeUso, string p_planificacion_cod, string p_escenario_cod, EscenariosCreaEscenario p_peticion) {
        // A null Reglas_cod stays null. Otherwise the identity select plus ToArray builds a new
        // array with the same elements, so ["R1","R2"] becomes a separate ["R1","R2"] and an empty
        // sequence becomes an empty array rather than null.
        return p_casoDeUso.EjecutaAsync(p_planificacion_cod, p_escenario_cod, p_peticion.Nombre, p_peticion.Modo_cod, (p_peticion.Reglas_cod == null ? null : (from p_peticion_Reglas_cod_sub in p_peticion.Reglas_cod select p_peticion_Reglas_cod_sub).ToArray()));
    }
}
/// <summary>
/// Response body for a successful creation, built only through its constructor or
/// AModeloDeRespuesta. The same six-field shape repeats below for the detail, list and modify
/// responses, each with its own enum copy.
/// </summary>
[System.Runtime.Serialization.DataContract(Name="EscenariosCreaCreadoEscenario")]
public class EscenariosCreaCreadoEscenario {
    /// <summary>
    /// The Required and MaxLength attributes are metadata only. The constructor checks none of
    /// them, so a null code or a 50-character name passes through unchanged.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Required]
    public string Cod { get; init; }
    [System.ComponentModel.DataAnnotations.Required]
    public string Planificacion_cod { get; init; }
    /// <summary>
    /// The 40-character cap applies to Nombre alone. The code fields carry no length limit.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Required]
    [System.ComponentModel.DataAnnotations.MaxLength(40)]
    public string Nombre { get; init; }
    /// <summary>
    /// Modo_cod has no Required attribute, so null is an accepted value here and is copied as is.
    /// </summary>
    public string Modo_cod { get; init; }
    /// <summary>
    /// Unlike the other fields, the array stays mutable after construction. AModeloDeRespuesta
    /// fills it with a fresh copy, but the public constructor stores whatever array it receives.
    /// </summary>
    public string[] Reglas_cod { get; init; }
    /// <summary>
    /// Estado is a non-nullable enum, so it always holds some value. If it is never set, it is
    /// Planificando, the member numbered 0.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Required]
    public EscenariosCreaCreadoEscenarioEstado Estado { get; init; }

    /// <summary>
    /// Assigns every argument directly, with no copying or checks. The parameter order matches the
    /// order AModeloDeRespuesta passes.
    /// </summary>
    public EscenariosCreaCreadoEscenario(string p_cod, string p_planificacion_cod, string p_nombre, string p_modo_cod, string[] p_reglas_cod, EscenariosCreaCreadoEscenarioEstado p_estado) {
        this.Cod = p_cod;
        this.Planificacion_cod = p_planificacion_cod;
        this.Nombre = p_nombre;
        this.Modo_cod = p_modo_cod;
        this.Reglas_cod = p_reglas_cod;
        this.Estado = p_estado;
    }

    /// <summary>
    /// Converts a use-case scenario into this response shape. Cod, Planificacion_cod, Nombre and
    /// Modo_cod are copied by reference, the rules are copied into a new array, and Estado goes
    /// through the nested mapper, which may throw.
    /// </summary>
    public static EscenariosCreaCreadoEscenario AModeloDeRespuesta(Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Escenarios.IEscenariosCrea.Escenario p_valor) {
        // The overload of the state mapper chosen here depends on the declared type of
        // p_valor.Estado. If that type is nullable, the nullable overload returns a nullable
        // value, which this constructor argument cannot take without a cast.
        return new EscenariosCreaCreadoEscenario(p_valor.Cod, p_valor.Planificacion_cod, p_valor.Nombre, p_valor.Modo_cod, (p_valor.Reglas_cod == null ? null : (from p_valor_Reglas_cod_sub in p_valor.Reglas_cod select p_valor_Reglas_cod_sub).ToArray()), EscenariosCreaCreadoEscenarioEstadoExtensiones.AModeloDeRespuesta(p_valor.Estado));
    }

    /// <summary>
    /// Holds the translation from the use-case state enum to the response enum. Both overloads
    /// cover the same three states and must be edited together when a state is added.
    /// </summary>
    public static class EscenariosCreaCreadoEscenarioEstadoExtensiones {
        /// <summary>
        /// Matches by member name, not by number. Renumbering either enum is therefore harmless,
        /// while adding a use-case state without a case here makes that state throw.
        /// </summary>
        public static EscenariosCreaCreadoEscenarioEstado AModeloDeRespuesta(Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Escenarios.IEscenariosCrea.Escenario.EscenarioEstado p_valor) {
            switch(p_valor) {
                case Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Escenarios.IEscenariosCrea.Escenario.EscenarioEstado.Planificando: { return EscenariosCreaCreadoEscenarioEstado.Planificando; }
                case Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Escenarios.IEscenariosCrea.Escenario.EscenarioEstado.Planificado: { return EscenariosCreaCreadoEscenarioEstado.Planificado; }
                case Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Escenarios.IEscenariosCrea.Escenario.EscenarioEstado.Aplicando: { return EscenariosCreaCreadoEscenarioEstado.Aplicando; }
                // Reached only by a value outside the three named members, such as a number cast
                // to the enum. Such a value is reported as ParametrosIncorrectosException instead
                // of being passed through as an undefined response state.
                default: throw new Dalrazo.CasosDeUso.Excepciones.ParametrosIncorrectosException();
            }
        }

        /// <summary>
        /// Nullable counterpart of the mapper above: null maps to null, and Planificado maps to
        /// Planificado.
        /// </summary>
        public static EscenariosCreaCreadoEscenarioEstado? AModeloDeRespuesta(Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Escenarios.IEscenariosCrea.Escenario.EscenarioEstado? p_valor) {
            // The early return keeps null from reaching the switch, where reading Value on an
            // empty nullable would throw InvalidOperationException.
            if(!p_valor.HasValue) { return null; }
            switch(p_valor.Value) {
                case Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Escenarios.IEscenariosCrea.Escenario.EscenarioEstado.Planificando: { return EscenariosCreaCreadoEscenarioEstado.Planificando; }
                case Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Escenarios.IEscenariosCrea.Escenario.EscenarioEstado.Planificado: { return EscenariosCreaCreadoEscenarioEstado.Planificado; }
                case Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Escenarios.IEscenariosCrea.Escenario.EscenarioEstado.Aplicando: { return EscenariosCreaCreadoEscenarioEstado.Aplicando; }
                // As in the non-nullable overload, any undefined number fails here, but a missing
                // value does not.
                default: throw new Dalrazo.CasosDeUso.Excepciones.ParametrosIncorrectosException();
            }
        }
    }

    /// <summary>
    /// The EnumMember strings equal the member names exactly, so whichever of the two the converter
    /// emits, the text is the same.
    /// </summary>
    [System.Text.Json.Serialization.JsonConverter(typeof(System.Text.Json.Serialization.JsonStringEnumMemberConverter))]
    [System.Runtime.Serialization.DataContract(Name="EscenariosCreaCreadoEscenarioEscenariosCreaCreadoEscenarioEstado")]
    public enum EscenariosCreaCreadoEscenarioEstado {
        [System.Runtime.Serialization.EnumMember(Value="Planificando")]
        Planificando = 0,
        [System.Runtime.Serialization.EnumMember(Value="Planificado")]
        Planificado = 1,
        [System.Runtime.Serialization.EnumMember(Value="Aplicando")]
        Aplicando = 2,
    }
}
/// <summary>
/// Error body for a refused creation. All five fields are plain strings, and nothing here fills
/// them. Every value, including the status, comes from the constructor's caller.
/// </summary>
[System.Runtime.Serialization.DataContract(Name="EscenariosCreaProhibidoRespuesta")]
public class EscenariosCreaProhibidoRespuesta {
    public string Type { get; init; }
    public string Title { get; init; }
    /// <summary>
    /// Status is typed as a string rather than a number, so the caller must supply the code already
    /// formatted as text.
    /// </summary>
    public string Status { get; init; }
    public string Detail { get; init; }
    public string Instance { get; init; }

    /// <summary>
    /// Parameters follow the property order: type, title, status, detail, instance. All five are
    /// strings, so a misordered call still compiles.
    /// </summary>
    public EscenariosCreaProhibidoRespuesta(string p_type, string p_title, string p_status, string p_detail, string p_instance) {
        this.Type = p_type;
        this.Title = p_title;
        this.Status = p_status;
        this.Detail = p_detail;
        this.Instance = p_instance;
    }
}
/// <summary>
/// Not-found body for the detail lookup. Its layout and constructor order match the other error
/// bodies in this namespace.
/// </summary>
[System.Runtime.Serialization.DataContract(Name="EscenariosDameFichaNoEncontradoRespuesta")]
public class EscenariosDameFichaNoEncontradoRespuesta {
    public string Type { get; init; }
    public string Title { get; init; }
    public string Status { get; init; }
    public string Detail { get; init; }
    public string Instance { get; init; }

    public EscenariosDameFichaNoEncontradoRespuesta(string p_type, string p_title, string p_status, string p_detail, string p_instance) {
        this.Type = p_type;
        this.Title = p_title;
        this.Status = p_status;
        this.Detail = p_detail;
        this.Instance = p_instance;
    }
}
/// <summary>
/// Detail response. It keeps the same fields, attributes and copying rules as the creation
/// response, but maps from the detail use case's scenario type.
/// </summary>
[System.Runtime.Serialization.DataContract(Name="EscenariosDameFichaOkEscenario")]
public class EscenariosDameFichaOkEscenario {
    [System.ComponentModel.DataAnnotations.Required]
    public string Cod { get; init; }
    [System.ComponentModel.DataAnnotations.Required]
    public string Planificacion_cod { get; init; }
    [System.ComponentModel.DataAnnotations.Required]
    [System.ComponentModel.DataAnnotations.MaxLength(40)]
    public string Nombre { get; init; }
    /// <summary>
    /// Nullable, as in the creation response, and copied by reference.
    /// </summary>
    public string Modo_cod { get; init; }
    public string[] Reglas_cod { get; init; }
    [System.ComponentModel.DataAnnotations.Required]
    public EscenariosDameFichaOkEscenarioEstado Estado { get; init; }

    public EscenariosDameFichaOkEscenario(string p_cod, string p_planificacion_cod, string p_nombre, string p_modo_cod, string[] p_reglas_cod, EscenariosDameFichaOkEscenarioEstado p_estado) {
        this.Cod = p_cod;
        this.Planificacion_cod = p_planificacion_cod;
        this.Nombre = p_nombre;
        this.Modo_cod = p_modo_cod;
        this.Reglas_cod = p_reglas_cod;
        this.Estado = p_estado;
    }

    /// <summary>
    /// Built field for field like the creation factory. The rules array is copied, and Estado is
    /// translated by the detail mapper below, which throws on an undefined state.
    /// </summary>
    public static EscenariosDameFichaOkEscenario AModeloDeRespuesta(Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Escenarios.IEscenariosDameFicha.Escenario p_valor) {
        return new EscenariosDameFichaOkEscenario(p_valor.Cod, p_valor.Planificacion_cod, p_valor.Nombre, p_valor.Modo_cod, (p_valor.Reglas_cod == null ? null : (from p_valor_Reglas_cod_sub in p_valor.Reglas_cod select p_valor_Reglas_cod_sub).ToArray()), EscenariosDameFichaOkEscenarioEstadoExtensiones.AModeloDeRespuesta(p_valor.Estado));
    }

    /// <summary>
    /// Mapper private to the detail response. It maps by name, so it stays correct even if the
    /// detail use case numbers its states differently from the creation one.
    /// </summary>
    public static class EscenariosDameFichaOkEscenarioEstadoExtensiones {
        public static EscenariosDameFichaOkEscenarioEstado AModeloDeRespuesta(Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Escenarios.IEscenariosDameFicha.Escenario.EscenarioEstado p_valor) {
            switch(p_valor) {
                case Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Escenarios.IEscenariosDameFicha.Escenario.EscenarioEstado.Planificando: { return EscenariosDameFichaOkEscenarioEstado.Planificando; }
                case Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Escenarios.IEscenariosDameFicha.Escenario.EscenarioEstado.Planificado: { return EscenariosDameFichaOkEscenarioEstado.Planificado; }
                case Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Escenarios.IEscenariosDameFicha.Escenario.EscenarioEstado.Aplicando: { return EscenariosDameFichaOkEscenarioEstado.Aplicando; }
                default: throw new Dalrazo.CasosDeUso.Excepciones.ParametrosIncorrectosException();
            }
        }

        /// <summary>
        /// Null maps to null. Otherwise the same three-way name match applies as in the
        /// non-nullable overload.
        /// </summary>
        public static EscenariosDameFichaOkEscenarioEstado? AModeloDeRespuesta(Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Escenarios.IEscenariosDameFicha.Escenario.EscenarioEstado? p_valor) {
            if(!p_valor.HasValue) { return null; }
            switch(p_valor.Value) {
                case Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Escenarios.IEscenariosDameFicha.Escenario.EscenarioEstado.Planificando: { return EscenariosDameFichaOkEscenarioEstado.Planificando; }
                case Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Escenarios.IEscenariosDameFicha.Escenario.EscenarioEstado.Planificado: { return EscenariosDameFichaOkEscenarioEstado.Planificado; }
                case Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Escenarios.IEscenariosDameFicha.Escenario.EscenarioEstado.Aplicando: { return EscenariosDameFichaOkEscenarioEstado.Aplicando; }
                default: throw new Dalrazo.CasosDeUso.Excepciones.ParametrosIncorrectosException();
            }
        }
    }

    /// <summary>
    /// This enum has the same three names and numbers as the creation copy but is a separate type,
    /// so values cannot be assigned between the copies without a cast or a mapper.
    /// </summary>
    [System.Text.Json.Serialization.JsonConverter(typeof(System.Text.Json.Serialization.JsonStringEnumMemberConverter))]
    [System.Runtime.Serialization.DataContract(Name="EscenariosDameFichaOkEscenarioEscenariosDameFichaOkEscenarioEstado")]
    public enum EscenariosDameFichaOkEscenarioEstado {
        [System.Runtime.Serialization.EnumMember(Value="Planificando")]
        Planificando = 0,
        [System.Runtime.Serialization.EnumMember(Value="Planificado")]
        Planificado = 1,
        [System.Runtime.Serialization.EnumMember(Value="Aplicando")]
        Aplicando = 2,
    }
}
/// <summary>
/// Item shape for the list response. It holds the same six fields as the detail response and is
/// built one item at a time from the list use case's scenario type.
/// </summary>
[System.Runtime.Serialization.DataContract(Name="EscenariosDameListaOkEscenario")]
public class EscenariosDameListaOkEscenario {
    [System.ComponentModel.DataAnnotations.Required]
    public string Cod { get; init; }
    [System.ComponentModel.DataAnnotations.Required]
    public string Planificacion_cod { get; init; }
    [System.ComponentModel.DataAnnotations.Required]
    [System.ComponentModel.DataAnnotations.MaxLength(40)]
    public string Nombre { get; init; }
    public string Modo_cod { get; init; }
    public string[] Reglas_cod { get; init; }
    [System.ComponentModel.DataAnnotations.Required]
    public EscenariosDameListaOkEscenarioEstado Estado { get; init; }

    public EscenariosDameListaOkEscenario(string p_cod, string p_planificacion_cod, string p_nombre, string p_modo_cod, string[] p_reglas_cod, EscenariosDameListaOkEscenarioEstado p_estado) {
        this.Cod = p_cod;
        this.Planificacion_cod = p_planificacion_cod;
        this.Nombre = p_nombre;
        this.Modo_cod = p_modo_cod;
        this.Reglas_cod = p_reglas_cod;
        this.Estado = p_estado;
    }

    /// <summary>
    /// Converts a single list entry. A null rules sequence stays null, and each non-null one
    /// becomes its own new array, so no two items share an array.
    /// </summary>
    public static EscenariosDameListaOkEscenario AModeloDeRespuesta(Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Escenarios.IEscenariosDameLista.Escenario p_valor) {
        return new EscenariosDameListaOkEscenario(p_valor.Cod, p_valor.Planificacion_cod, p_valor.Nombre, p_valor.Modo_cod, (p_valor.Reglas_cod == null ? null : (from p_valor_Reglas_cod_sub in p_valor.Reglas_cod select p_valor_Reglas_cod_sub).ToArray()), EscenariosDameListaOkEscenarioEstadoExtensiones.AModeloDeRespuesta(p_valor.Estado));
    }

    /// <summary>
    /// Mapper for the list response. Any state the list use case adds beyond these three names
    /// makes this conversion throw ParametrosIncorrectosException.
    /// </summary>
    public static class EscenariosDameListaOkEscenarioEstadoExtensiones {
        public static EscenariosDameListaOkEscenarioEstado AModeloDeRespuesta(Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Escenarios.IEscenariosDameLista.Escenario.EscenarioEstado p_valor) {
            switch(p_valor) {
                case Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Escenarios.IEscenariosDameLista.Escenario.EscenarioEstado.Planificando: { return EscenariosDameListaOkEscenarioEstado.Planificando; }
                case Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Escenarios.IEscenariosDameLista.Escenario.EscenarioEstado.Planificado: { return EscenariosDameListaOkEscenarioEstado.Planificado; }
                case Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Escenarios.IEscenariosDameLista.Escenario.EscenarioEstado.Aplicando: { return EscenariosDameListaOkEscenarioEstado.Aplicando; }
                default: throw new Dalrazo.CasosDeUso.Excepciones.ParametrosIncorrectosException();
            }
        }

        /// <summary>
        /// Null maps to null. Aplicando, for example, maps to Aplicando.
        /// </summary>
        public static EscenariosDameListaOkEscenarioEstado? AModeloDeRespuesta(Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Escenarios.IEscenariosDameLista.Escenario.EscenarioEstado? p_valor) {
            if(!p_valor.HasValue) { return null; }
            switch(p_valor.Value) {
                case Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Escenarios.IEscenariosDameLista.Escenario.EscenarioEstado.Planificando: { return EscenariosDameListaOkEscenarioEstado.Planificando; }
                case Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Escenarios.IEscenariosDameLista.Escenario.EscenarioEstado.Planificado: { return EscenariosDameListaOkEscenarioEstado.Planificado; }
                case Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Escenarios.IEscenariosDameLista.Escenario.EscenarioEstado.Aplicando: { return EscenariosDameListaOkEscenarioEstado.Aplicando; }
                default: throw new Dalrazo.CasosDeUso.Excepciones.ParametrosIncorrectosException();
            }
        }
    }

    /// <summary>
    /// Serialized with the same text values as the other three state enums, so clients see
    /// identical strings whichever operation returns the scenario.
    /// </summary>
    [System.Text.Json.Serialization.JsonConverter(typeof(System.Text.Json.Serialization.JsonStringEnumMemberConverter))]
    [System.Runtime.Serialization.DataContract(Name="EscenariosDameListaOkEscenarioEscenariosDameListaOkEscenarioEstado")]
    public enum EscenariosDameListaOkEscenarioEstado {
        [System.Runtime.Serialization.EnumMember(Value="Planificando")]
        Planificando = 0,
        [System.Runtime.Serialization.EnumMember(Value="Planificado")]
        Planificado = 1,
        [System.Runtime.Serialization.EnumMember(Value="Aplicando")]
        Aplicando = 2,
    }
}
/// <summary>
/// Not-found body for deletion. The five strings are stored exactly as given, with no defaults.
/// </summary>
[System.Runtime.Serialization.DataContract(Name="EscenariosEliminaNoEncontradoRespuesta")]
public class EscenariosEliminaNoEncontradoRespuesta {
    public string Type { get; init; }
    public string Title { get; init; }
    public string Status { get; init; }
    public string Detail { get; init; }
    public string Instance { get; init; }

    public EscenariosEliminaNoEncontradoRespuesta(string p_type, string p_title, string p_status, string p_detail, string p_instance) {
        this.Type = p_type;
        this.Title = p_title;
        this.Status = p_status;
        this.Detail = p_detail;
        this.Instance = p_instance;
    }
}
/// <summary>
/// Forbidden body for deletion, identical in shape to the not-found body above. Only the contract
/// name tells the two apart.
/// </summary>
[System.Runtime.Serialization.DataContract(Name="EscenariosEliminaProhibidoRespuesta")]
public class EscenariosEliminaProhibidoRespuesta {
    public string Type { get; init; }
    public string Title { get; init; }
    public string Status { get; init; }
    public string Detail { get; init; }
    public string Instance { get; init; }

    public EscenariosEliminaProhibidoRespuesta(string p_type, string p_title, string p_status, string p_detail, string p_instance) {
        this.Type = p_type;
        this.Title = p_title;
        this.Status = p_status;
        this.Detail = p_detail;
        this.Instance = p_instance;
    }
}
/// <summary>
/// Not-found body for modification, with the same constructor order as every other error body in
/// this file.
/// </summary>
[System.Runtime.Serialization.DataContract(Name="EscenariosModificaNoEncontradoRespuesta")]
public class EscenariosModificaNoEncontradoRespuesta {
    public string Type { get; init; }
    public string Title { get; init; }
    public string Status { get; init; }
    public string Detail { get; init; }
    public string Instance { get; init; }

    public EscenariosModificaNoEncontradoRespuesta(string p_type, string p_title, string p_status, string p_detail, string p_instance) {
        this.Type = p_type;
        this.Title = p_title;
        this.Status = p_status;
        this.Detail = p_detail;
        this.Instance = p_instance;
    }
}
/// <summary>
/// Response after a modification. It carries the same six fields and attributes as the other
/// scenario responses, and its name is capped at 40 characters by metadata only.
/// </summary>
[System.Runtime.Serialization.DataContract(Name="EscenariosModificaOkEscenario")]
public class EscenariosModificaOkEscenario {
    [System.ComponentModel.DataAnnotations.Required]
    public string Cod { get; init; }
    [System.ComponentModel.DataAnnotations.Required]
    public string Planificacion_cod { get; init; }
    [System.ComponentModel.DataAnnotations.Required]
    [System.ComponentModel.DataAnnotations.MaxLength(40)]
    public string Nombre { get; init; }
    public string Modo_cod { get; init; }
    public string[] Reglas_cod { get; init; }
    [System.ComponentModel.DataAnnotations.Required]
    public EscenariosModificaOkEscenarioEstado Estado { get; init; }

    public EscenariosModificaOkEscenario(string p_cod, string p_planificacion_cod, string p_nombre, string p_modo_cod, string[] p_reglas_cod, EscenariosModificaOkEscenarioEstado p_estado) {
        this.Cod = p_cod;
        this.Planificacion_cod = p_planificacion_cod;
        this.Nombre = p_nombre;
        this.Modo_cod = p_modo_cod;
        this.Reglas_cod = p_reglas_cod;
        this.Estado = p_estado;
    }

    /// <summary>
    /// Maps the modify use case's scenario. The rules are copied into a fresh array, and the state
    /// goes through the modify mapper, which throws on any value other than its three named states.
    /// </summary>
    public static EscenariosModificaOkEscenario AModeloDeRespuesta(Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Escenarios.IEscenariosModifica.Escenario p_valor) {
        return new EscenariosModificaOkEscenario(p_valor.Cod, p_valor.Planificacion_cod, p_valor.Nombre, p_valor.Modo_cod, (p_valor.Reglas_cod == null ? null : (from p_valor_Reglas_cod_sub in p_valor.Reglas_cod select p_valor_Reglas_cod_sub).ToArray()), EscenariosModificaOkEscenarioEstadoExtensiones.AModeloDeRespuesta(p_valor.Estado));
    }

    /// <summary>
    /// Mapper for the modify response, kept separate from the other three so that each use case's
    /// enum type is matched independently.
    /// </summary>
    public static class EscenariosModificaOkEscenarioEstadoExtensiones {
        public static EscenariosModificaOkEscenarioEstado AModeloDeRespuesta(Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Escenarios.IEscenariosModifica.Escenario.EscenarioEstado p_valor) {
            switch(p_valor) {
                case Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Escenarios.IEscenariosModifica.Escenario.EscenarioEstado.Planificando: { return EscenariosModificaOkEscenarioEstado.Planificando; }
                case Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Escenarios.IEscenariosModifica.Escenario.EscenarioEstado.Planificado: { return EscenariosModificaOkEscenarioEstado.Planificado; }
                case Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Escenarios.IEscenariosModifica.Escenario.EscenarioEstado.Aplicando: { return EscenariosModificaOkEscenarioEstado.Aplicando; }
                default: throw new Dalrazo.CasosDeUso.Excepciones.ParametrosIncorrectosException();
            }
        }

        /// <summary>
        /// Nullable overload: a missing state stays missing, and defined states map by name.
        /// </summary>
        public static EscenariosModificaOkEscenarioEstado? AModeloDeRespuesta(Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Escenarios.IEscenariosModifica.Escenario.EscenarioEstado? p_valor) {
            if(!p_valor.HasValue) { return null; }
            switch(p_valor.Value) {
                case Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Escenarios.IEscenariosModifica.Escenario.EscenarioEstado.Planificando: { return EscenariosModificaOkEscenarioEstado.Planificando; }
                case Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Escenarios.IEscenariosModifica.Escenario.EscenarioEstado.Planificado: { return EscenariosModificaOkEscenarioEstado.Planificado; }
                case Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Escenarios.IEscenariosModifica.Escenario.EscenarioEstado.Aplicando: { return EscenariosModificaOkEscenarioEstado.Aplicando; }
                default: throw new Dalrazo.CasosDeUso.Excepciones.ParametrosIncorrectosException();
            }
        }
    }

    /// <summary>
    /// The contract name is unique to the modify response, so four enums with identical members can
    /// coexist under DataContract naming.
    /// </summary>
    [System.Text.Json.Serialization.JsonConverter(typeof(System.Text.Json.Serialization.JsonStringEnumMemberConverter))]
    [System.Runtime.Serialization.DataContract(Name="EscenariosModificaOkEscenarioEscenariosModificaOkEscenarioEstado")]
    public enum EscenariosModificaOkEscenarioEstado {
        [System.Runtime.Serialization.EnumMember(Value="Planificando")]
        Planificando = 0,
        [System.Runtime.Serialization.EnumMember(Value="Planificado")]
        Planificado = 1,
        [System.Runtime.Serialization.EnumMember(Value="Aplicando")]
        Aplicando = 2,
    }
}
/// <summary>
/// Forbidden body for modification. The caller supplies every field, including the status text.
/// </summary>
[System.Runtime.Serialization.DataContract(Name="EscenariosModificaProhibidoRespuesta")]
public class EscenariosModificaProhibidoRespuesta {
    public string Type { get; init; }
    public string Title { get; init; }
    public string Status { get; init; }
    public string Detail { get; init; }
    public string Instance { get; init; }

    public EscenariosModificaProhibidoRespuesta(string p_type, string p_title, string p_status, string p_detail, string p_instance) {
        this.Type = p_type;
        this.Title = p_title;
        this.Status = p_status;
        this.Detail = p_detail;
        this.Instance = p_instance;
    }
}
/// <summary>
/// Not-found body for replanning. No scenario model or mapper exists for replanning in this
/// namespace, only the two error bodies.
/// </summary>
[System.Runtime.Serialization.DataContract(Name="EscenariosReplanificaNoEncontradoRespuesta")]
public class EscenariosReplanificaNoEncontradoRespuesta {
    public string Type { get; init; }
    public string Title { get; init; }
    public string Status { get; init; }
    public string Detail { get; init; }
    public string Instance { get; init; }

    public EscenariosReplanificaNoEncontradoRespuesta(string p_type, string p_title, string p_status, string p_detail, string p_instance) {
        this.Type = p_type;
        this.Title = p_title;
        this.Status = p_status;
        this.Detail = p_detail;
        this.Instance = p_instance;
    }
}
/// <summary>
/// Forbidden body for replanning, the last of the error shapes. Like the others, it assigns the
/// five strings as given.
/// </summary>
[System.Runtime.Serialization.DataContract(Name="EscenariosReplanificaProhibidoRespuesta")]
public class EscenariosReplanificaProhibidoRespuesta {
    public string Type { get; init; }
    public string Title { get; init; }
    public string Status { get; init; }
    public string Detail { get; init; }
    public string Instance { get; init; }

    public EscenariosReplanificaProhibidoRespuesta(string p_type, string p_title, string p_status, string p_detail, string p_instance) {
        this.Type = p_type;
        this.Title = p_title;
        this.Status = p_status;
        this.Detail = p_detail;
        this.Instance = p_instance;
    }
}
