/*
 * Builds the response model for one filter returned by a list query. AModeloDeRespuesta copies
 * each property of an IFiltrosDameLista.Filtro into a new FiltrosDameListaOkFiltro. It translates
 * Tipo_valores through a switch-based extension class and maps every element of Campos through
 * Campo.AModeloDeRespuesta. The nested Campo type repeats the same pattern one level down,
 * translating its own CampoTipo enum. Nothing is shared or cached, so each call builds new
 * response objects. A Tipo_valores or field Tipo value without a matching switch arm makes the
 * whole mapping throw ParametrosIncorrectosException.
 */
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Filtros;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Runtime.Serialization;
using System.Text.Json.Serialization;

namespace Dalrazo.Planner.Api.Controladores.Filtros;

/// <summary>
/// Each primary-constructor parameter is copied once into an init-only property, so after
/// construction a value can change only through an object initializer. The validation attributes
/// sit on both parameters and properties, but nothing in this class checks them.
/// </summary>
[DataContract(Name = "FiltrosDameListaOkFiltro")]
public class FiltrosDameListaOkFiltro(
      [Required]  string                                             p_cod
    , [Required]  string                                             p_nombre
    , [Required]  string                                             p_configuracion_cod
    , [Required]  int                                                p_seccion
    ,             string?                                            p_etiqueta_seccion 
    ,             string?                                            p_etiqueta
    ,             FiltrosDameListaOkFiltro.FiltrosDameListaOkFiltroTipo_valores p_tipo_valores 
    , [Required]  int                                                p_cantidad_min 
    ,             int?                                               p_cantidad_max 
    , [Required]  bool                                               p_repetible 
    , [Required]  FiltrosDameListaOkFiltro.Campo[]                   p_campos   )
{
    [Required] 
    public string Cod { get; init; } = p_cod;

    [Required] 
    public string Nombre { get; init; } = p_nombre;

    [Required] 
    public string Configuracion_cod { get; init; } = p_configuracion_cod;

    [Required] 
    public int Seccion { get; init; } = p_seccion;

    /// <summary>
    /// MaxLength(100) is metadata for validators; the property initializer assigns whatever string
    /// it receives, longer ones included, and null is allowed.
    /// </summary>
    [MaxLength(100)] 
    public string? Etiqueta_seccion { get; init; } = p_etiqueta_seccion;

    [MaxLength(100)] 
    public string? Etiqueta { get; init; } = p_etiqueta;

    public FiltrosDameListaOkFiltroTipo_valores Tipo_valores { get; init; } = p_tipo_valores;

    [Required] 
    public int Cantidad_min { get; init; } = p_cantidad_min;

    /// <summary>
    /// Unlike Cantidad_min this bound is nullable, and a null from the source filter is passed
    /// straight through.
    /// </summary>
    public int? Cantidad_max { get; init; } = p_cantidad_max;

    [Required] 
    public bool Repetible { get; init; } = p_repetible;

    [Required] 
    public Campo[] Campos { get; init; } = p_campos;

    /// <summary>
    /// Maps a use-case filter to its response model field by field. Campos must be non-null, since
    /// Enumerable.Select throws ArgumentNullException on a null source; an empty source array gives
    /// an empty Campos array. For example, a source with two fields yields a Campos of length 2 in
    /// the same order.
    /// </summary>
    public static FiltrosDameListaOkFiltro AModeloDeRespuesta
    ( IFiltrosDameLista.Filtro p_valor )
    {
        // Named arguments keep each source property paired with its parameter, so reordering the
        // constructor parameters cannot silently swap same-typed values such as Cod and Nombre.
        return new FiltrosDameListaOkFiltro
        ( p_cod:                      p_valor.Cod
        , p_nombre:                   p_valor.Nombre
        , p_configuracion_cod:        p_valor.Configuracion_cod
        , p_seccion:                  p_valor.Seccion
        , p_etiqueta_seccion:         p_valor.Etiqueta_seccion
        , p_etiqueta:                 p_valor.Etiqueta
        , p_tipo_valores:             FiltrosDameListaOkFiltroTipo_valoresExtensiones.AModeloDeRespuesta( p_valor.Tipo_valores )
        , p_cantidad_min:             p_valor.Cantidad_min
        , p_cantidad_max:             p_valor.Cantidad_max
        , p_repetible:                p_valor.Repetible
        , p_campos:                   p_valor.Campos.Select( p_valor_Campos_sub => FiltrosDameListaOkFiltro.Campo.AModeloDeRespuesta( p_valor_Campos_sub ) ).ToArray()    
        );
    }

    /// <summary>
    /// Translates the use-case enum to the response enum by member name, not by numeric value, so
    /// the two enums can be renumbered independently. The discard arm throws
    /// ParametrosIncorrectosException for any value not named, such as an integer cast like
    /// (FiltroTipo_valores)7.
    /// </summary>
    public static class FiltrosDameListaOkFiltroTipo_valoresExtensiones
    {
        public static FiltrosDameListaOkFiltroTipo_valores AModeloDeRespuesta
        ( IFiltrosDameLista.Filtro.FiltroTipo_valores p_valor )
        {
            return p_valor switch
            {
                IFiltrosDameLista.Filtro.FiltroTipo_valores.Libres              => FiltrosDameListaOkFiltroTipo_valores.Libres
                , IFiltrosDameLista.Filtro.FiltroTipo_valores.ListadoConfiguracion=> FiltrosDameListaOkFiltroTipo_valores.ListadoConfiguracion
                , IFiltrosDameLista.Filtro.FiltroTipo_valores.ListadoEmpresa      => FiltrosDameListaOkFiltroTipo_valores.ListadoEmpresa
                
                , _ => throw new Dalrazo.CasosDeUso.Excepciones.ParametrosIncorrectosException()
                
            };
        }
    
        /// <summary>
        /// In this nullable variant, null maps to null before the switch, so only a present value
        /// can reach the throwing arm.
        /// </summary>
        public static FiltrosDameListaOkFiltroTipo_valores? AModeloDeRespuesta
        ( IFiltrosDameLista.Filtro.FiltroTipo_valores? p_valor )
        {
            if ( !p_valor.HasValue )
            {
                return null;
            }
            
            return p_valor.Value switch
            {
                IFiltrosDameLista.Filtro.FiltroTipo_valores.Libres              => FiltrosDameListaOkFiltroTipo_valores.Libres
                , IFiltrosDameLista.Filtro.FiltroTipo_valores.ListadoConfiguracion=> FiltrosDameListaOkFiltroTipo_valores.ListadoConfiguracion
                , IFiltrosDameLista.Filtro.FiltroTipo_valores.ListadoEmpresa      => FiltrosDameListaOkFiltroTipo_valores.ListadoEmpresa
                
                , _ => throw new Dalrazo.CasosDeUso.Excepciones.ParametrosIncorrectosException()
                
            };
        }
    }
    

    /// <summary>
    /// Response model for one field of a filter, built like the outer class: constructor parameters
    /// are copied into init-only properties, and the attributes are metadata only.
    /// </summary>
    [DataContract(Name = "FiltrosDameListaOkFiltroCampo")]
    public class Campo
    (   [Required]  string    p_nombre 
    ,   [Required] [MaxLength(100)] string    p_etiqueta 
    ,   [Required]  bool      p_nullable 
    ,   [Required]  Campo.CampoTipo p_tipo 
    ,               int?      p_longitud_min 
    ,               int?      p_longitud_max 
    ,               int?      p_precision 
    ,               dynamic?  p_valor_min 
    ,               dynamic?  p_valor_max 
    ,   [MaxLength(200)] string?   p_patron  )
    {
    
        [Required] 
        public string Nombre { get; init; } = p_nombre;
    
        [Required] [MaxLength(100)] 
        public string Etiqueta { get; init; } = p_etiqueta;
    
        [Required] 
        public bool Nullable { get; init; } = p_nullable;
    
        [Required] 
        public CampoTipo Tipo { get; init; } = p_tipo;
    
        public int? Longitud_min { get; init; } = p_longitud_min;
    
        public int? Longitud_max { get; init; } = p_longitud_max;
    
        public int? Precision { get; init; } = p_precision;
    
        /// <summary>
        /// Declared dynamic so the bounds carry whatever runtime type the source supplies; nothing
        /// here converts them or checks them against Tipo or against each other.
        /// </summary>
        public dynamic? Valor_min { get; init; } = p_valor_min;
    
        public dynamic? Valor_max { get; init; } = p_valor_max;
    
        [MaxLength(200)] 
        public string? Patron { get; init; } = p_patron;
    

        /// <summary>
        /// Copies each property of the source field. Only Tipo goes through a translation; the
        /// dynamic bounds, Patron and the length limits are passed as the same values.
        /// </summary>
        public static Campo AModeloDeRespuesta
        ( IFiltrosDameLista.Filtro.Campo p_valor )
        {
            return new Campo
            ( p_nombre: p_valor.Nombre
            , p_etiqueta: p_valor.Etiqueta
            , p_nullable: p_valor.Nullable
            , p_tipo: CampoTipoExtensiones.AModeloDeRespuesta( p_valor.Tipo )
            , p_longitud_min: p_valor.Longitud_min
            , p_longitud_max: p_valor.Longitud_max
            , p_precision: p_valor.Precision
            , p_valor_min: p_valor.Valor_min
            , p_valor_max: p_valor.Valor_max
            , p_patron: p_valor.Patron);
        }

        /// <summary>
        /// Uses the same name-based translation as the outer extension class, over the six
        /// CampoTipo members. A member added to the use-case enum without a matching arm here falls
        /// to the throwing discard.
        /// </summary>
        public static class CampoTipoExtensiones
        {
            public static CampoTipo AModeloDeRespuesta
            ( IFiltrosDameLista.Filtro.Campo.CampoTipo p_valor )
            {
                // Example: source CampoTipo.Fecha matches the fourth arm and returns the response
                // CampoTipo.Fecha, whose number is 3.
                return p_valor switch
                {
                    IFiltrosDameLista.Filtro.Campo.CampoTipo.Texto      => CampoTipo.Texto
                    , IFiltrosDameLista.Filtro.Campo.CampoTipo.Numerico => CampoTipo.Numerico
                    , IFiltrosDameLista.Filtro.Campo.CampoTipo.FechaHora    => CampoTipo.FechaHora
                    , IFiltrosDameLista.Filtro.Campo.CampoTipo.Fecha    => CampoTipo.Fecha
                    , IFiltrosDameLista.Filtro.Campo.CampoTipo.Hora     => CampoTipo.Hora
                    , IFiltrosDameLista.Filtro.Campo.CampoTipo.Booleano => CampoTipo.Booleano
                    
                    , _ => throw new Dalrazo.CasosDeUso.Excepciones.ParametrosIncorrectosException()
                };
            }

            public static CampoTipo? AModeloDeRespuesta
            ( IFiltrosDameLista.Filtro.Campo.CampoTipo? p_valor )
            {
                if ( !p_valor.HasValue )
                {
                    return null;
                }
                
                return p_valor.Value switch
                {
                    IFiltrosDameLista.Filtro.Campo.CampoTipo.Texto      => CampoTipo.Texto
                    , IFiltrosDameLista.Filtro.Campo.CampoTipo.Numerico => CampoTipo.Numerico
                    , IFiltrosDameLista.Filtro.Campo.CampoTipo.FechaHora    => CampoTipo.FechaHora
                    , IFiltrosDameLista.Filtro.Campo.CampoTipo.Fecha    => CampoTipo.Fecha
                    , IFiltrosDameLista.Filtro.Campo.CampoTipo.Hora     => CampoTipo.Hora
                    , IFiltrosDameLista.Filtro.Campo.CampoTipo.Booleano => CampoTipo.Booleano
                    
                    , _ => throw new Dalrazo.CasosDeUso.Excepciones.ParametrosIncorrectosException()
                };
            }
        }
    
        /// <summary>
        /// The explicit numbers 0 to 5 fix the integer values. These EnumMember strings match the
        /// member names exactly, unlike the camel-case strings of
        /// FiltrosDameListaOkFiltroTipo_valores.
        /// </summary>
        [JsonConverter(typeof(JsonStringEnumMemberConverter))]
        [DataContract(Name = "FiltrosDameListaOkFiltro.CampoCampoTipo")]
        public enum CampoTipo
        {
            [EnumMember(Value = "Texto")]
            Texto = 0,

            [EnumMember(Value = "Numerico")]
            Numerico = 1,

            [EnumMember(Value = "FechaHora")]
            FechaHora = 2,

            [EnumMember(Value = "Fecha")]
            Fecha = 3,

            [EnumMember(Value = "Hora")]
            Hora = 4,

            [EnumMember(Value = "Booleano")]
            Booleano = 5,

        }
    }

    /// <summary>
    /// The EnumMember values are camel case; for example ListadoEmpresa carries "listadoEmpresa",
    /// so the name given to serializers differs in case from the C# member.
    /// </summary>
    [JsonConverter(typeof(JsonStringEnumMemberConverter))]
    [DataContract(Name = "FiltrosDameListaOkFiltroFiltrosDameListaOkFiltroTipo_valores")]
    public enum FiltrosDameListaOkFiltroTipo_valores
    {
        [EnumMember(Value = "libres")]
        Libres = 0,

        [EnumMember(Value = "listadoConfiguracion")]
        ListadoConfiguracion = 1,

        [EnumMember(Value = "listadoEmpresa")]
        ListadoEmpresa = 2,

    }
}
