/*
 * Builds the API response shape for a filter from the IFiltrosAsigna use-case model, copying
 * scalar values as they are and translating each enum into a local enum that carries serialization
 * attributes. The outer AModeloDeRespuesta is the entry point. It maps Tipo_valores through
 * FiltrosAsignaOkFiltroTipo_valoresExtensiones and each element of Campos through
 * Campo.AModeloDeRespuesta, which in turn maps the field type through CampoTipoExtensiones. Enum
 * translation matches named cases one by one, so a value outside the known cases throws
 * ParametrosIncorrectosException. The instances hold no state beyond their init-only properties.
 */
using Dalrazo.CasosDeUso.Excepciones;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Filtros;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Runtime.Serialization;
using System.Text.Json.Serialization;

namespace Dalrazo.Planner.Api.Controladores.Filtros;

[DataContract(Name = "FiltrosAsignaOkFiltro")]
public class FiltrosAsignaOkFiltro
{
    [Required]
    public string Cod { get; init; }

    [Required]
    public string Nombre { get; init; }

    [Required]
    public string Configuracion_cod { get; init; }

    [Required]
    public int Seccion { get; init; }

    [MaxLength(100)]
    public string? Etiqueta_seccion { get; init; }

    [MaxLength(100)]
    public string? Etiqueta { get; init; }

    public FiltrosAsignaOkFiltroTipo_valores Tipo_valores { get; init; }

    [Required]
    public int Cantidad_min { get; init; }

    public int? Cantidad_max { get; init; }

    [Required]
    public bool Repetible { get; init; }

    [Required]
    public Campo[] Campos { get; init; }

    /// <summary>
    /// Assigns every argument unchanged and checks nothing; the Required and MaxLength attributes
    /// are not evaluated here.
    /// </summary>
    public FiltrosAsignaOkFiltro(string p_cod, string p_nombre, string p_configuracion_cod, int p_seccion, string? p_etiqueta_seccion, string? p_etiqueta, FiltrosAsignaOkFiltroTipo_valores p_tipo_valores, int p_cantidad_min, int? p_cantidad_max, bool p_repetible, Campo[] p_campos)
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
    /// Campos is projected element by element into a new array in the same order, so an empty
    /// source gives an empty array. A null Campos makes LINQ Select throw ArgumentNullException
    /// before any mapping runs.
    /// </summary>
    public static FiltrosAsignaOkFiltro AModeloDeRespuesta(IFiltrosAsigna.Filtro p_valor)
    {
        return new FiltrosAsignaOkFiltro(p_valor.Cod, p_valor.Nombre, p_valor.Configuracion_cod, p_valor.Seccion, p_valor.Etiqueta_seccion, p_valor.Etiqueta, FiltrosAsignaOkFiltroTipo_valoresExtensiones.AModeloDeRespuesta(p_valor.Tipo_valores), p_valor.Cantidad_min, p_valor.Cantidad_max, p_valor.Repetible, p_valor.Campos.Select((IFiltrosAsigna.Filtro.Campo p_valor_Campos_sub) => { return Campo.AModeloDeRespuesta(p_valor_Campos_sub); }).ToArray());
    }

    public static class FiltrosAsignaOkFiltroTipo_valoresExtensiones
    {
        /// <summary>
        /// Maps by member name rather than by numeric cast, so reordering either enum does not
        /// shift values. An undefined value, such as an integer cast to the enum type, reaches
        /// default and throws.
        /// </summary>
        public static FiltrosAsignaOkFiltroTipo_valores AModeloDeRespuesta(IFiltrosAsigna.Filtro.FiltroTipo_valores p_valor)
        {
            switch (p_valor)
            {
                case IFiltrosAsigna.Filtro.FiltroTipo_valores.Libres: return FiltrosAsignaOkFiltroTipo_valores.Libres;
                case IFiltrosAsigna.Filtro.FiltroTipo_valores.ListadoConfiguracion: return FiltrosAsignaOkFiltroTipo_valores.ListadoConfiguracion;
                case IFiltrosAsigna.Filtro.FiltroTipo_valores.ListadoEmpresa: return FiltrosAsignaOkFiltroTipo_valores.ListadoEmpresa;
                default: throw new ParametrosIncorrectosException();
            }
        }

        /// <summary>
        /// Overload for nullable input: null goes to its own case and comes back as null, and every
        /// other value follows the same three cases as the non-nullable version.
        /// </summary>
        public static FiltrosAsignaOkFiltroTipo_valores? AModeloDeRespuesta(IFiltrosAsigna.Filtro.FiltroTipo_valores? p_valor)
        {
            switch (p_valor)
            {
                case IFiltrosAsigna.Filtro.FiltroTipo_valores.Libres: return FiltrosAsignaOkFiltroTipo_valores.Libres;
                case IFiltrosAsigna.Filtro.FiltroTipo_valores.ListadoConfiguracion: return FiltrosAsignaOkFiltroTipo_valores.ListadoConfiguracion;
                case IFiltrosAsigna.Filtro.FiltroTipo_valores.ListadoEmpresa: return FiltrosAsignaOkFiltroTipo_valores.ListadoEmpresa;
                case null: return null;
                default: throw new ParametrosIncorrectosException();
            }
        }
    }

    /// <summary>
    /// Describes one input field of a filter. Its optional length, precision, range and pattern
    /// values are copied from the use-case model without checks.
    /// </summary>
    [DataContract(Name = "FiltrosAsignaOkFiltroCampo")]
    public class Campo
    {
        public Campo(string p_nombre, string p_etiqueta, bool p_nullable, CampoTipo p_tipo, int? p_longitud_min, int? p_longitud_max, int? p_precision, object? p_valor_min, object? p_valor_max, string? p_patron)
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

        [Required]
        public string Nombre { get; init; }

        [Required]
        [MaxLength(100)]
        public string Etiqueta { get; init; }

        [Required]
        public bool Nullable { get; init; }

        [Required]
        public CampoTipo Tipo { get; init; }

        public int? Longitud_min { get; init; }

        public int? Longitud_max { get; init; }

        public int? Precision { get; init; }

        /// <summary>
        /// Typed as object, so the JSON written for the bounds depends on the runtime type of
        /// whatever value the use-case model supplies.
        /// </summary>
        public object? Valor_min { get; init; }

        public object? Valor_max { get; init; }

        [MaxLength(200)]
        public string? Patron { get; init; }

        /// <summary>
        /// The EnumMember values here match the member names exactly, so Fecha is written as
        /// "Fecha". This differs from FiltrosAsignaOkFiltroTipo_valores, whose wire values start in
        /// lower case.
        /// </summary>
        [JsonConverter(typeof(JsonStringEnumMemberConverter))]
        [DataContract(Name = "FiltrosAsignaOkFiltro.CampoCampoTipo")]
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
            Booleano,
        }

        /// <summary>
        /// Copies each property directly except Tipo, which goes through CampoTipoExtensiones, so
        /// an unknown field type throws and stops the conversion of the whole filter.
        /// </summary>
        public static Campo AModeloDeRespuesta(IFiltrosAsigna.Filtro.Campo p_valor)
        {
            return new Campo(p_valor.Nombre, p_valor.Etiqueta, p_valor.Nullable, CampoTipoExtensiones.AModeloDeRespuesta(p_valor.Tipo), p_valor.Longitud_min, p_valor.Longitud_max, p_valor.Precision, p_valor.Valor_min, p_valor.Valor_max, p_valor.Patron);
        }

        public static class CampoTipoExtensiones
        {
            /// <summary>
            /// Matches all six CampoTipo members by name; anything else throws
            /// ParametrosIncorrectosException.
            /// </summary>
            public static CampoTipo AModeloDeRespuesta(IFiltrosAsigna.Filtro.Campo.CampoTipo p_valor)
            {
                switch (p_valor)
                {
                    case IFiltrosAsigna.Filtro.Campo.CampoTipo.Texto: return CampoTipo.Texto;
                    case IFiltrosAsigna.Filtro.Campo.CampoTipo.Numerico: return CampoTipo.Numerico;
                    case IFiltrosAsigna.Filtro.Campo.CampoTipo.FechaHora: return CampoTipo.FechaHora;
                    case IFiltrosAsigna.Filtro.Campo.CampoTipo.Fecha: return CampoTipo.Fecha;
                    case IFiltrosAsigna.Filtro.Campo.CampoTipo.Hora: return CampoTipo.Hora;
                    case IFiltrosAsigna.Filtro.Campo.CampoTipo.Booleano: return CampoTipo.Booleano;
                    default: throw new ParametrosIncorrectosException();
                }
            }

            /// <summary>
            /// A null field type maps to null, while a non-null value is matched exactly as in the
            /// non-nullable overload.
            /// </summary>
            public static CampoTipo? AModeloDeRespuesta(IFiltrosAsigna.Filtro.Campo.CampoTipo? p_valor)
            {
                switch (p_valor)
                {
                    case IFiltrosAsigna.Filtro.Campo.CampoTipo.Texto: return CampoTipo.Texto;
                    case IFiltrosAsigna.Filtro.Campo.CampoTipo.Numerico: return CampoTipo.Numerico;
                    case IFiltrosAsigna.Filtro.Campo.CampoTipo.FechaHora: return CampoTipo.FechaHora;
                    case IFiltrosAsigna.Filtro.Campo.CampoTipo.Fecha: return CampoTipo.Fecha;
                    case IFiltrosAsigna.Filtro.Campo.CampoTipo.Hora: return CampoTipo.Hora;
                    case IFiltrosAsigna.Filtro.Campo.CampoTipo.Booleano: return CampoTipo.Booleano;
                    case null: return null;
                    default: throw new ParametrosIncorrectosException();
                }
            }
        }
    }

    /// <summary>
    /// Wire values are lower camel case, so ListadoConfiguracion is serialized as
    /// "listadoConfiguracion" under the EnumMember mapping.
    /// </summary>
    [JsonConverter(typeof(JsonStringEnumMemberConverter))]
    [DataContract(Name = "FiltrosAsignaOkFiltroFiltrosAsignaOkFiltroTipo_valores")]
    public enum FiltrosAsignaOkFiltroTipo_valores
    {
        [EnumMember(Value = "libres")]
        Libres,

        [EnumMember(Value = "listadoConfiguracion")]
        ListadoConfiguracion,

        [EnumMember(Value = "listadoEmpresa")]
        ListadoEmpresa,
    }
}
