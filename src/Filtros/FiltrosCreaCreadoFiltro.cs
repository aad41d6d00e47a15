using System;
using System.Linq;
using System.Runtime.Serialization;
using Dalrazo.CasosDeUso.Excepciones;
using System.ComponentModel.DataAnnotations;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Filtros;
using System.Text.Json.Serialization;

namespace Dalrazo.Planner.Api.Controladores.Filtros
{
    /// <summary>Datos de la respuesta de la orden de creación de un nuevo filtro</summary>
    [DataContract(Name = "FiltrosCreaCreadoFiltro")]
    public class FiltrosCreaCreadoFiltro
    {
        /// <summary>Código del filtro</summary>
        [Required]
        public string Cod { get; init; }

        /// <summary>Nombre del filtro</summary>
        [Required]
        public string Nombre { get; init; }

        /// <summary>Código de la configuración a la que está relacionado el filtro</summary>
        [Required]
        public string Configuracion_cod { get; init; }

        /// <summary>Sección de la interfaz de usuario en que se emplaza el filtro</summary>
        [Required]
        public int Seccion { get; init; }

        /// <summary>Etiqueta de la sección de la interfaz de usuario</summary>
        [MaxLength(100)]
        public string? Etiqueta_seccion { get; init; }

        /// <summary>Etiqueta del filtro</summary>
        [MaxLength(100)]
        public string? Etiqueta { get; init; }

        /// <summary>Qué tipos de valores válidos tiene el filtro</summary>
        public FiltrosCreaCreadoFiltroTipo_valores Tipo_valores { get; init; }
        /// <summary>Qué tipos de valores válidos tiene el filtro</summary>
        [JsonConverter(typeof(JsonStringEnumMemberConverter))]
        [DataContract(Name = "FiltrosCreaCreadoFiltroFiltrosCreaCreadoFiltroTipo_valores")]
        public enum FiltrosCreaCreadoFiltroTipo_valores
        {
            /// <summary>Libres</summary>
            [EnumMember(Value = "libres")]
            Libres,
            /// <summary>Listado de configuración</summary>
            [EnumMember(Value = "listadoConfiguracion")]
            ListadoConfiguracion,
            /// <summary>Listado de empresa</summary>
            [EnumMember(Value = "listadoEmpresa")]
            ListadoEmpresa
        }
        /// <summary>Qué tipos de valores válidos tiene el filtro</summary>
        public static class FiltrosCreaCreadoFiltroTipo_valoresExtensiones {
            /// <summary>Convierte <see cref="IFiltrosCrea.Filtro.FiltroTipo_valores"/> a <see cref="FiltrosCreaCreadoFiltroTipo_valores"/></summary>
            public static FiltrosCreaCreadoFiltroTipo_valores AModeloDeRespuesta(IFiltrosCrea.Filtro.FiltroTipo_valores p_valor) => p_valor switch {
                IFiltrosCrea.Filtro.FiltroTipo_valores.Libres => FiltrosCreaCreadoFiltroTipo_valores.Libres,
                IFiltrosCrea.Filtro.FiltroTipo_valores.ListadoConfiguracion => FiltrosCreaCreadoFiltroTipo_valores.ListadoConfiguracion,
                IFiltrosCrea.Filtro.FiltroTipo_valores.ListadoEmpresa => FiltrosCreaCreadoFiltroTipo_valores.ListadoEmpresa,
                _ => throw new ParametrosIncorrectosException()
            };
            /// <summary>Convierte <see cref="IFiltrosCrea.Filtro.FiltroTipo_valores"/>? a <see cref="FiltrosCreaCreadoFiltroTipo_valores"/>?</summary>
            public static FiltrosCreaCreadoFiltroTipo_valores? AModeloDeRespuesta(IFiltrosCrea.Filtro.FiltroTipo_valores? p_valor) => p_valor switch {
                IFiltrosCrea.Filtro.FiltroTipo_valores.Libres => FiltrosCreaCreadoFiltroTipo_valores.Libres,
                IFiltrosCrea.Filtro.FiltroTipo_valores.ListadoConfiguracion => FiltrosCreaCreadoFiltroTipo_valores.ListadoConfiguracion,
                IFiltrosCrea.Filtro.FiltroTipo_valores.ListadoEmpresa => FiltrosCreaCreadoFiltroTipo_valores.ListadoEmpresa,
                null => null,
                _ => throw new ParametrosIncorrectosException()
            };
        }

        /// <summary>Cantidad mínima de valores que debe indicarse</summary>
        [Required]
        public int Cantidad_min { get; init; }

        /// <summary>Cantidad máxima de valores que debe indicarse. Si no se especifica, no hay límite máximo</summary>
        public int? Cantidad_max { get; init; }

        /// <summary>Si el filtro es repetible (valores duplicados en esos casos)</summary>
        [Required]
        public bool Repetible { get; init; }

        /// <summary>Campos del filtro</summary>
        [Required]
        public Campo[] Campos { get; init; }

        /// <summary>Datos de la respuesta de la orden de creación de un nuevo filtro</summary>
        public FiltrosCreaCreadoFiltro(string p_cod, string p_nombre, string p_configuracion_cod, int p_seccion, string? p_etiqueta_seccion, string? p_etiqueta, FiltrosCreaCreadoFiltroTipo_valores p_tipo_valores, int p_cantidad_min, int? p_cantidad_max, bool p_repetible, Campo[] p_campos)
        {
            // The constructor copies each argument as given: no null checks, no trimming and no
            // enforcement of the Required or MaxLength attributes, which only act if a validator
            // runs over the object.
            Cod = p_cod;

            Nombre = p_nombre;

            Configuracion_cod = p_configuracion_cod;

            Seccion = p_seccion;

            Etiqueta_seccion = p_etiqueta_seccion;

            Etiqueta = p_etiqueta;

            // Tipo_valores is a non-nullable enum, so a value outside the three members can still
            // be stored here; the AModeloDeRespuesta mapper throws ParametrosIncorrectosException
            // for such values.
            Tipo_valores = p_tipo_valores;

            // Cantidad_min and Cantidad_max are not checked against each other here, so a minimum
            // above the maximum passes through unchanged.
            Cantidad_min = p_cantidad_min;

            // A null Cantidad_max means there is no upper limit. It is serialized as null, not as
            // zero, so clients must not read a missing maximum as "no values allowed".
            Cantidad_max = p_cantidad_max;

            // Repetible is copied as a flag only; nothing here checks Campos or the quantities for
            // duplicates.
            Repetible = p_repetible;

            // The array is stored by reference, so a caller holding it can still change its
            // elements after construction. When built through AModeloDeRespuesta, the array comes
            // from ToArray and is new.
            Campos = p_campos;
        }

        /// <summary>Convierte <see cref="IFiltrosCrea.Filtro"/> a <see cref="FiltrosCreaCreadoFiltro"/></summary>
        public static FiltrosCreaCreadoFiltro AModeloDeRespuesta(IFiltrosCrea.Filtro p_valor) => new(
            p_valor.Cod,
            p_valor.Nombre,
            p_valor.Configuracion_cod,
            p_valor.Seccion,
            p_valor.Etiqueta_seccion,
            p_valor.Etiqueta,
            FiltrosCreaCreadoFiltroTipo_valoresExtensiones.AModeloDeRespuesta(p_valor.Tipo_valores),
            p_valor.Cantidad_min,
            p_valor.Cantidad_max,
            p_valor.Repetible,
            p_valor.Campos.Select(p_valor_Campos_sub => Campo.AModeloDeRespuesta(p_valor_Campos_sub)).ToArray()
        );

        /// <summary>Datos de un campo del filtro</summary>
        [DataContract(Name = "FiltrosCreaCreadoFiltroCampo")]
        public class Campo
        {
            /// <summary>Nombre del campo dentro del grupo</summary>
            [Required]
            public string Nombre { get; init; }

            /// <summary>Etiqueta del campo</summary>
            [Required]
            [MaxLength(100)]
            public string Etiqueta { get; init; }

            /// <summary>Si el campo es nullable</summary>
            [Required]
            public bool Nullable { get; init; }

            /// <summary>Tipo del campo</summary>
            [Required]
            public CampoTipo Tipo { get; init; }

            /// <summary>Longitud mínima del valor del campo. Si no se especifica, no hay valor mínimo</summary>
            public int? Longitud_min { get; init; }

            /// <summary>Longitud máxima del valor del campo. Si no se especifica, no hay valor máximo</summary>
            public int? Longitud_max { get; init; }

            /// <summary>Para los valores <see cref="CampoTipo.Numerico"/>, cuántas cifras tendrán los decimales</summary>
            public int? Precision { get; init; }

            /// <summary>Valor mínimo del campo. Si no se especifica, no hay valor mínimo</summary>
            public object? Valor_min { get; init; }

            /// <summary>Valor máximo del campo. Si no se especifica, no hay valor máximo</summary>
            public object? Valor_max { get; init; }

            /// <summary>Expresion regular que debe seguir el valor del campo</summary>
            [MaxLength(200)]
            public string? Patron { get; init; }

            /// <summary>Tipo de campo</summary>
            [JsonConverter(typeof(JsonStringEnumMemberConverter))]
            [DataContract(Name = "FiltrosCreaCreadoFiltro.CampoCampoTipo")]
            public enum CampoTipo
            {
                /// <summary>Texto</summary>
                [EnumMember(Value = "Texto")]
                Texto,
                /// <summary>Numérico</summary>
                [EnumMember(Value = "Numerico")]
                Numerico,
                /// <summary>Fecha y hora</summary>
                [EnumMember(Value = "FechaHora")]
                FechaHora,
                /// <summary>Fecha</summary>
                [EnumMember(Value = "Fecha")]
                Fecha,
                /// <summary>Hora</summary>
                [EnumMember(Value = "Hora")]
                Hora,
                /// <summary>Booleano</summary>
                [EnumMember(Value = "Booleano")]
                Booleano,
            }

            /// <summary>Datos de un campo del filtro</summary>
            public Campo(string p_nombre, string p_etiqueta, bool p_nullable, CampoTipo p_tipo, int? p_longitud_min, int? p_longitud_max, int? p_precision, object? p_valor_min, object? p_valor_max, string? p_patron)
            {
                // Each source Campo is mapped one by one, so a single unknown CampoTipo throws
                // ParametrosIncorrectosException and the whole filter conversion fails; no partial
                // result is returned.
                Nombre = p_nombre;

                Etiqueta = p_etiqueta;

                Nullable = p_nullable;

                // The enum members are written as their EnumMember strings through
                // JsonStringEnumMemberConverter. For example, Numerico is written as "Numerico"
                // and not as 1, so renaming a member leaves the JSON unchanged, but editing a
                // Value attribute changes it.
                Tipo = p_tipo;

                // Longitud_min and Longitud_max are not compared with each other, and null means
                // no limit on that side.
                Longitud_min = p_longitud_min;

                Longitud_max = p_longitud_max;

                // Precision is accepted for any Tipo, even though it is only meaningful for
                // Numerico.
                Precision = p_precision;

                // Valor_min and Valor_max are typed as object, so System.Text.Json serializes them
                // by their runtime type. A date bound and a numeric bound therefore come out in
                // different JSON shapes.
                Valor_min = p_valor_min;

                Valor_max = p_valor_max;

                // The pattern is passed on as text and is not compiled or checked here.
                Patron = p_patron;
            }
            /// <summary>Tipo de campo</summary>
            public static class CampoTipoExtensiones
            {
                /// <summary>Convierte <see cref="IFiltrosCrea.Filtro.Campo.CampoTipo"/> a <see cref="CampoTipo"/></summary>
                public static CampoTipo AModeloDeRespuesta(IFiltrosCrea.Filtro.Campo.CampoTipo p_valor) => p_valor switch {
                    IFiltrosCrea.Filtro.Campo.CampoTipo.Texto => CampoTipo.Texto,
                    IFiltrosCrea.Filtro.Campo.CampoTipo.Numerico => CampoTipo.Numerico,
                    IFiltrosCrea.Filtro.Campo.CampoTipo.FechaHora => CampoTipo.FechaHora,
                    IFiltrosCrea.Filtro.Campo.CampoTipo.Fecha => CampoTipo.Fecha,
                    IFiltrosCrea.Filtro.Campo.CampoTipo.Hora => CampoTipo.Hora,
                    IFiltrosCrea.Filtro.Campo.CampoTipo.Booleano => CampoTipo.Booleano,
                    _ => throw new ParametrosIncorrectosException()
                };
                /// <summary>Convierte <see cref="IFiltrosCrea.Filtro.Campo.CampoTipo"/>? a <see cref="CampoTipo"/>?</summary>
                public static CampoTipo? AModeloDeRespuesta(IFiltrosCrea.Filtro.Campo.CampoTipo? p_valor) => p_valor switch {
                    IFiltrosCrea.Filtro.Campo.CampoTipo.Texto => CampoTipo.Texto,
                    IFiltrosCrea.Filtro.Campo.CampoTipo.Numerico => CampoTipo.Numerico,
                    IFiltrosCrea.Filtro.Campo.CampoTipo.FechaHora => CampoTipo.FechaHora,
                    IFiltrosCrea.Filtro.Campo.CampoTipo.Fecha => CampoTipo.Fecha,
                    IFiltrosCrea.Filtro.Campo.CampoTipo.Hora => CampoTipo.Hora,
                    IFiltrosCrea.Filtro.Campo.CampoTipo.Booleano => CampoTipo.Booleano,
                    null => null,
                    _ => throw new ParametrosIncorrectosException()
                };
            }

            /// <summary>Convierte <see cref="IFiltrosCrea.Filtro.Campo"/> a <see cref="Campo"/></summary>
            public static Campo AModeloDeRespuesta(IFiltrosCrea.Filtro.Campo p_valor) => new(p_valor.Nombre, p_valor.Etiqueta, p_valor.Nullable, CampoTipoExtensiones.AModeloDeRespuesta(p_valor.Tipo), p_valor.Longitud_min, p_valor.Longitud_max, p_valor.Precision, p_valor.Valor_min, p_valor.Valor_max, p_valor.Patron);
        }
    }
}
