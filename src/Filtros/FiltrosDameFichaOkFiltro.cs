/*
 * Turns the use case's IFiltrosDameFicha.Filtro into a response object for the Dame ficha filter,
 * including its nested fields and enumerations. AModeloDeRespuesta on the outer class is the entry
 * point: it copies the scalar values, maps Tipo_valores through the nested extensions class and
 * rebuilds each Campo through Campo.AModeloDeRespuesta, which in turn maps CampoTipo. Enum values
 * are translated member by member, and any value with no matching case raises
 * ParametrosIncorrectosException. The validation, DataContract and JSON attributes shape how the
 * object is checked and serialized, but the constructors themselves accept every argument as
 * given.
 */
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Runtime.Serialization;
using System.Text.Json.Serialization;
using Dalrazo.CasosDeUso.Excepciones;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Filtros;

namespace Dalrazo.Planner.Api.Controladores.Filtros;

/// <summary>
/// Filtro de la respuesta del acceso a la funcionalidad: Dame ficha
/// </summary>
[DataContract(Name = "FiltrosDameFichaOkFiltro")]
public class FiltrosDameFichaOkFiltro
{
    /// <summary>
    /// Código de la configuracion
    /// </summary>
    [Required]
    public string Cod { get; init; }

    /// <summary>
    /// Nombre de la región
    /// </summary>
    [Required]
    public string Nombre { get; init; }

    /// <summary>
    /// Código de la configuración de la que es parte
    /// </summary>
    [Required]
    public string Configuracion_cod { get; init; }

    /// <summary>
    /// Sección en la que esta región tendría que mostrarse apareciendo en la ficha de un registro
    /// </summary>
    [Required]
    public int Seccion { get; init; }

    /// <summary>
    /// Etiqueta de la sección
    /// </summary>
    [MaxLength(100)]
    public string? Etiqueta_seccion { get; init; }

    /// <summary>
    /// Etiqueta de la región
    /// </summary>
    [MaxLength(100)]
    public string? Etiqueta { get; init; }

    /// <summary>
    /// Tipos de valores de los que podría consistir la región
    /// </summary>
    public FiltrosDameFichaOkFiltroTipo_valores Tipo_valores { get; init; }

    /// <summary>
    /// Minimum count for the region, passed through unchanged from the use-case filter; nothing in
    /// this class limits its range or compares it with Cantidad_max.
    /// </summary>
    [Required]
    public int Cantidad_min { get; init; }

    /// <summary>
    /// Null leaves the upper count open; a value is passed through as is.
    /// </summary>
    public int? Cantidad_max { get; init; }

    [Required]
    public bool Repetible { get; init; }

    /// <summary>
    /// Campos que puede tener la región (pueden ser personalizados)
    /// </summary>
    [Required]
    public Campo[] Campos { get; init; }

    /// <summary>
    /// Assigns each argument to its property with no checks, so the Required and MaxLength rules
    /// are not enforced here; they only matter where DataAnnotations validation runs on the object.
    /// </summary>
    public FiltrosDameFichaOkFiltro(string p_cod, string p_nombre, string p_configuracion_cod, int p_seccion,
        string? p_etiqueta_seccion, string? p_etiqueta, FiltrosDameFichaOkFiltroTipo_valores p_tipo_valores, int p_cantidad_min,
        int? p_cantidad_max, bool p_repetible, Campo[] p_campos)
    {
        Cod = p_cod;
        Nombre = p_nombre;
        Configuracion_cod = p_configuracion_cod;
        Seccion = p_seccion;
        Etiqueta_seccion = p_etiqueta_seccion;
        Etiqueta = p_etiqueta;
        Tipo_valores = p_tipo_valores;
        Cantidad_min = p_cantidad_min;
        Cantidad_max = p_cantidad_max;
        Repetible = p_repetible;
        Campos = p_campos;
    }

    /// <summary>
    /// Scalar values pass straight through, Tipo_valores goes through the enum mapper, and each
    /// source Campo is rebuilt by Campo.AModeloDeRespuesta into a new array kept in source order.
    /// </summary>
    public static FiltrosDameFichaOkFiltro AModeloDeRespuesta(IFiltrosDameFicha.Filtro p_valor)
    {
        // If Campos is null, Select throws ArgumentNullException, while an empty array gives an
        // empty Campos; an unmapped Tipo_valores or CampoTipo throws before the constructor runs,
        // so no partial response is produced.
        return new FiltrosDameFichaOkFiltro(p_valor.Cod, p_valor.Nombre, p_valor.Configuracion_cod, p_valor.Seccion,
            p_valor.Etiqueta_seccion, p_valor.Etiqueta, FiltrosDameFichaOkFiltroTipo_valoresExtensiones.AModeloDeRespuesta(p_valor.Tipo_valores), p_valor.Cantidad_min, p_valor.Cantidad_max,
            p_valor.Repetible, p_valor.Campos.Select(p_valor_Campos_sub => Campo.AModeloDeRespuesta(p_valor_Campos_sub)).ToArray());
    }

    /// <summary>
    /// Tipos de valores de los que podría consistir la región
    /// </summary>
    [JsonConverter(typeof(JsonStringEnumMemberConverter))]
    [DataContract(Name = "FiltrosDameFichaOkFiltroFiltrosDameFichaOkFiltroTipo_valores")]
    public enum FiltrosDameFichaOkFiltroTipo_valores
    {
        /// <summary>
        /// Datos libres
        /// </summary>
        [EnumMember(Value = "libres")]
        Libres,

        /// <summary>
        /// De un listado de la configuracion
        /// </summary>
        [EnumMember(Value = "listadoConfiguracion")]
        ListadoConfiguracion,

        /// <summary>
        /// De un listado de la empresa
        /// </summary>
        [EnumMember(Value = "listadoEmpresa")]
        ListadoEmpresa
    }

    /// <summary>
    /// Maps use-case enum values to the response enum by explicit case rather than by numeric cast,
    /// so the pairing depends only on member names on both sides.
    /// </summary>
    public static class FiltrosDameFichaOkFiltroTipo_valoresExtensiones
    {
        public static FiltrosDameFichaOkFiltroTipo_valores AModeloDeRespuesta(
            IFiltrosDameFicha.Filtro.FiltroTipo_valores p_valor)
        {
            switch (p_valor)
            {
                case IFiltrosDameFicha.Filtro.FiltroTipo_valores.Libres:
                    return FiltrosDameFichaOkFiltroTipo_valores.Libres;
                case IFiltrosDameFicha.Filtro.FiltroTipo_valores.ListadoConfiguracion:
                    return FiltrosDameFichaOkFiltroTipo_valores.ListadoConfiguracion;
                case IFiltrosDameFicha.Filtro.FiltroTipo_valores.ListadoEmpresa:
                    return FiltrosDameFichaOkFiltroTipo_valores.ListadoEmpresa;
                // Reached by any value outside the three named members, for example one produced
                // by casting an arbitrary integer to the enum.
                default:
                    throw new ParametrosIncorrectosException();
            }
        }

        /// <summary>
        /// Nullable overload: null maps to null, and any other value follows the same three cases
        /// as above, including the exception for unknown values.
        /// </summary>
        public static FiltrosDameFichaOkFiltroTipo_valores? AModeloDeRespuesta(
            IFiltrosDameFicha.Filtro.FiltroTipo_valores? p_valor)
        {
            if (!p_valor.HasValue)
                return null;

            switch (p_valor.Value)
            {
                case IFiltrosDameFicha.Filtro.FiltroTipo_valores.Libres:
                    return FiltrosDameFichaOkFiltroTipo_valores.Libres;
                case IFiltrosDameFicha.Filtro.FiltroTipo_valores.ListadoConfiguracion:
                    return FiltrosDameFichaOkFiltroTipo_valores.ListadoConfiguracion;
                case IFiltrosDameFicha.Filtro.FiltroTipo_valores.ListadoEmpresa:
                    return FiltrosDameFichaOkFiltroTipo_valores.ListadoEmpresa;
                default:
                    throw new ParametrosIncorrectosException();
            }
        }
    }

    /// <summary>
    /// One field the region can hold: its type plus optional length, precision, value-bound and
    /// pattern constraints, all taken from the use-case field.
    /// </summary>
    [DataContract(Name = "FiltrosDameFichaOkFiltroCampo")]
    public class Campo
    {
        [Required]
        public string Nombre { get; init; }

        [Required]
        [MaxLength(100)]
        public string Etiqueta { get; init; }

        [Required]
        public bool Nullable { get; init; }

        [Required]
        public CampoTipo Tipo { get; init; }

        /// <summary>
        /// Longitud_min, Longitud_max and Precision are optional and carried over unchanged;
        /// nothing here ties them to Tipo.
        /// </summary>
        public int? Longitud_min { get; init; }

        public int? Longitud_max { get; init; }

        public int? Precision { get; init; }

        /// <summary>
        /// Valor_min and Valor_max are typed object, so their serialized form depends on the
        /// runtime type of whatever the use case supplies; the mapper hands them on without
        /// conversion.
        /// </summary>
        public object? Valor_min { get; init; }
        
        public object? Valor_max { get; init; }

        /// <summary>
        /// The 200-character limit applies only under validation; the constructor stores a pattern
        /// of any length.
        /// </summary>
        [MaxLength(200)]
        public string? Patron { get; init; }

        public Campo(string p_nombre, string p_etiqueta, bool p_nullable, CampoTipo p_tipo, int? p_longitud_min,
            int? p_longitud_max, int? p_precision, object? p_valor_min, object? p_valor_max, string? p_patron)
        {
            Nombre = p_nombre;
            Etiqueta = p_etiqueta;
            Nullable = p_nullable;
            Tipo = p_tipo;
            Longitud_min = p_longitud_min;
            Longitud_max = p_longitud_max;
            Precision = p_precision;
            Valor_min = p_valor_min;
            Valor_max = p_valor_max;
            Patron = p_patron;
        }

        /// <summary>
        /// Copies every field of the use-case Campo, converting only Tipo through
        /// CampoTipoExtensiones; a Tipo outside the six known members throws
        /// ParametrosIncorrectosException.
        /// </summary>
        public static Campo AModeloDeRespuesta(IFiltrosDameFicha.Filtro.Campo p_valor)
        {
            return new Campo(p_valor.Nombre, p_valor.Etiqueta, p_valor.Nullable, CampoTipoExtensiones.AModeloDeRespuesta(p_valor.Tipo), p_valor.Longitud_min,
                p_valor.Longitud_max, p_valor.Precision, p_valor.Valor_min, p_valor.Valor_max, p_valor.Patron);
        }

        /// <summary>
        /// With the converter attribute, a value such as Fecha is written as the string from its
        /// EnumMember value rather than as a number; here each wire name equals the member name.
        /// </summary>
        [JsonConverter(typeof(JsonStringEnumMemberConverter))]
        [DataContract(Name = "FiltrosDameFichaOkFiltro.CampoCampoTipo")]
        public enum CampoTipo
        {
            [EnumMember(Value = "Texto")]
            Texto,

            [EnumMember(Value = "Numerico")]
            Numerico,

            [EnumMember(Value = "FechaHora")]
            FechaHora,

            [EnumMember(Value = "Fecha")]
            Fecha,

            [EnumMember(Value = "Hora")]
            Hora,

            [EnumMember(Value = "Booleano")]
            Booleano
        }

        /// <summary>
        /// Same pattern as the region's Tipo_valores mapper, over the six field types: one case per
        /// member and an exception for any other value.
        /// </summary>
        public static class CampoTipoExtensiones
        {
            public static CampoTipo AModeloDeRespuesta(IFiltrosDameFicha.Filtro.Campo.CampoTipo p_valor)
            {
                switch (p_valor)
                {
                    case IFiltrosDameFicha.Filtro.Campo.CampoTipo.Texto:
                        return CampoTipo.Texto;
                    case IFiltrosDameFicha.Filtro.Campo.CampoTipo.Numerico:
                        return CampoTipo.Numerico;
                    case IFiltrosDameFicha.Filtro.Campo.CampoTipo.FechaHora:
                        return CampoTipo.FechaHora;
                    case IFiltrosDameFicha.Filtro.Campo.CampoTipo.Fecha:
                        return CampoTipo.Fecha;
                    case IFiltrosDameFicha.Filtro.Campo.CampoTipo.Hora:
                        return CampoTipo.Hora;
                    case IFiltrosDameFicha.Filtro.Campo.CampoTipo.Booleano:
                        return CampoTipo.Booleano;
                    default:
                        throw new ParametrosIncorrectosException();
                }
            }

            /// <summary>
            /// Null in, null out; a non-null value follows the six cases of the overload above.
            /// </summary>
            public static CampoTipo? AModeloDeRespuesta(IFiltrosDameFicha.Filtro.Campo.CampoTipo? p_valor)
            {
                if (!p_valor.HasValue)
                    return null;

                switch (p_valor.Value)
                {
                    case IFiltrosDameFicha.Filtro.Campo.CampoTipo.Texto:
                        return CampoTipo.Texto;
                    case IFiltrosDameFicha.Filtro.Campo.CampoTipo.Numerico:
                        return CampoTipo.Numerico;
                    case IFiltrosDameFicha.Filtro.Campo.CampoTipo.FechaHora:
                        return CampoTipo.FechaHora;
                    case IFiltrosDameFicha.Filtro.Campo.CampoTipo.Fecha:
                        return CampoTipo.Fecha;
                    case IFiltrosDameFicha.Filtro.Campo.CampoTipo.Hora:
                        return CampoTipo.Hora;
                    case IFiltrosDameFicha.Filtro.Campo.CampoTipo.Booleano:
                        return CampoTipo.Booleano;
                    default:
                        throw new ParametrosIncorrectosException();
                }
            }
        }
    }
}
