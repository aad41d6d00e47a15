/*
 * Describes the request body for assigning a filter, with validation limits on its fields, and
 * turns it into the argument list of the IFiltrosAsigna use case.
 * FiltrosAsignaExtensiones.EjecutaAsync is the entry point. It takes the filter code and a bound
 * FiltrosAsignaFiltro, copies the scalar values, and converts Tipo_valores and each Campo through
 * the nested AModeloDeCasoDeUso helpers. Enum values are matched by name, and any value without a
 * matching case raises ParametrosIncorrectosException.
 */
using Microsoft.AspNetCore.Mvc;
using Dalrazo.CasosDeUso.Excepciones;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Filtros;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Runtime.Serialization;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using peticion = Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Filtros.IFiltrosAsigna;

namespace Dalrazo.Planner.Api.Controladores.Filtros;

/// <summary>
/// Only model validation enforces the DataAnnotations limits here; the mapping code reads these
/// properties without checking them again.
/// </summary>
[DataContract(Name = "FiltrosAsignaFiltro")]
public class FiltrosAsignaFiltro
{
    [Required]
    public int Seccion { get; set; }
    
    [MaxLength(100)]
    public string? Etiqueta_seccion { get; set; }

    [MaxLength(100)]
    public string? Etiqueta { get; set; }

    /// <summary>
    /// This has no Required attribute, so an absent value binds to Libres, the member whose value
    /// is 0.
    /// </summary>
    public FiltrosAsignaFiltroTipo_valores Tipo_valores { get; set; }
    
    [Required]
    public int Cantidad_min { get; set; }
    
    /// <summary>
    /// This upper bound is optional and a null value is forwarded to the use case as null, while
    /// Cantidad_min is always an int.
    /// </summary>
    public int? Cantidad_max { get; set; }

    [Required]
    public bool Repetible { get; set; }

    /// <summary>
    /// This must not be null when EjecutaAsync runs, because Select throws ArgumentNullException on
    /// a null source. An empty array is accepted and yields an empty Campo array.
    /// </summary>
    [Required]
    public Campo[] Campos { get; set; }

    [DataContract(Name = "FiltrosAsignaFiltroCampo")]
    public class Campo
    {
        [Required]
        [MaxLength(100)]
        public string? Etiqueta { get; set; }

        [Required]
        public bool Nullable { get; set; }
        
        [Required]
        public CampoTipo Tipo { get; set; }

        public int? Longitud_min { get; set; }

        public int? Longitud_max { get; set; }

        public int? Precision { get; set; }

        /// <summary>
        /// This is dynamic so the bound value reaches the use case with whatever runtime type it
        /// has, and nothing here checks it against Tipo.
        /// </summary>
        public dynamic? Valor_min { get; set; }
        
        public dynamic? Valor_max	{ get; set; }

        [MaxLength(200)]
        public string? Patron { get; set; }

        /// <summary>
        /// JsonStringEnumMemberConverter reads and writes the EnumMember values below, so renaming
        /// a C# member leaves the JSON text unchanged, while editing a Value changes what clients
        /// must send.
        /// </summary>
        [ModelBinder(typeof(Dalrazo.Mvc.Binders.EnumBinder<CampoTipo>))]
        [JsonConverter(typeof(JsonStringEnumMemberConverter))]
        [DataContract(Name = "FiltrosAsignaFiltroCampoCampoTipo")]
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
        /// Arguments are passed by position into the use-case Campo constructor and only Tipo is
        /// converted. The order must match that constructor, because several int? parameters sit
        /// side by side and a swap would still compile.
        /// </summary>
        public static peticion.Campo AModeloDeCasoDeUso(Campo p_valor)
        {
            return new peticion.Campo(
                p_valor.Etiqueta,
                (bool) p_valor.Nullable,
                CampoTipoExtensiones.AModeloDeCasoDeUso(p_valor.Tipo),
                p_valor.Longitud_min,
                p_valor.Longitud_max,
                p_valor.Precision,
                p_valor.Valor_min,
                p_valor.Valor_max,
                p_valor.Patron
            );
        }

        public class CampoTipoExtensiones
        {
            /// <summary>
            /// The mapping goes by member name, not numeric value, so reordering either enum is
            /// harmless. A CampoTipo added without a case here, or an out-of-range cast such as
            /// (CampoTipo)9, reaches default and throws ParametrosIncorrectosException.
            /// </summary>
            public static peticion.Campo.CampoTipo AModeloDeCasoDeUso(CampoTipo p_valor)
            {
                switch(p_valor)
                {
                    case CampoTipo.Texto:
                        return peticion.Campo.CampoTipo.Texto;
                    case CampoTipo.Numerico:
                        return peticion.Campo.CampoTipo.Numerico;
                    case CampoTipo.FechaHora:
                        return peticion.Campo.CampoTipo.FechaHora;
                    case CampoTipo.Fecha:
                        return peticion.Campo.CampoTipo.Fecha;
                    case CampoTipo.Hora:
                        return peticion.Campo.CampoTipo.Hora;
                    case CampoTipo.Booleano:
                        return peticion.Campo.CampoTipo.Booleano;
                    default:
                        throw new ParametrosIncorrectosException();
                }
            }

            /// <summary>
            /// This uses the same table as the non-nullable overload plus a null passthrough, so
            /// both switches must be edited together.
            /// </summary>
            public static peticion.Campo.CampoTipo? AModeloDeCasoDeUso(CampoTipo? p_valor)
            {
                if (p_valor == null)
                {
                    return null;
                }

                switch(p_valor.Value)
                {
                    case CampoTipo.Texto:
                        return peticion.Campo.CampoTipo.Texto;
                    case CampoTipo.Numerico:
                        return peticion.Campo.CampoTipo.Numerico;
                    case CampoTipo.FechaHora:
                        return peticion.Campo.CampoTipo.FechaHora;
                    case CampoTipo.Fecha:
                        return peticion.Campo.CampoTipo.Fecha;
                    case CampoTipo.Hora:
                        return peticion.Campo.CampoTipo.Hora;
                    case CampoTipo.Booleano:
                        return peticion.Campo.CampoTipo.Booleano;
                    default:
                        throw new ParametrosIncorrectosException();
                }
            }
        }
        
    }

    [ModelBinder(typeof(Dalrazo.Mvc.Binders.EnumBinder<FiltrosAsignaFiltroTipo_valores>))]
    [JsonConverter(typeof(JsonStringEnumMemberConverter))]
    [DataContract(Name = "FiltrosAsignaFiltroFiltrosAsignaFiltroTipo_valores")]
    public enum FiltrosAsignaFiltroTipo_valores
    {
        [EnumMember(Value = "libres")]
        Libres = 0,
        
        [EnumMember(Value = "listadoConfiguracion")]
        ListadoConfiguracion = 1,
        
        [EnumMember(Value = "listadoEmpresa")]
        ListadoEmpresa = 2
    }

    public class FiltrosAsignaFiltroTipo_valoresExtensiones
    {
        /// <summary>
        /// For example, JSON "listadoEmpresa" binds to ListadoEmpresa (2) and returns
        /// peticion.FiltroTipo_valores.ListadoEmpresa, while an undefined numeric value falls to
        /// default and throws.
        /// </summary>
        public static peticion.FiltroTipo_valores AModeloDeCasoDeUso(FiltrosAsignaFiltroTipo_valores p_valor)
        {
            switch(p_valor)
            {
                case FiltrosAsignaFiltroTipo_valores.Libres:
                    return peticion.FiltroTipo_valores.Libres;
                case FiltrosAsignaFiltroTipo_valores.ListadoConfiguracion:
                    return peticion.FiltroTipo_valores.ListadoConfiguracion;
                case FiltrosAsignaFiltroTipo_valores.ListadoEmpresa:
                    return peticion.FiltroTipo_valores.ListadoEmpresa;
                default:
                    throw new ParametrosIncorrectosException();
            }
        }
        
        /// <summary>
        /// A null input returns null; otherwise the result matches the non-nullable overload above,
        /// which must stay in step with it.
        /// </summary>
        public static peticion.FiltroTipo_valores? AModeloDeCasoDeUso(FiltrosAsignaFiltroTipo_valores? p_valor)
        {
            if (p_valor == null)
            {
                return null;
            }
            
            switch(p_valor.Value)
            {
                case FiltrosAsignaFiltroTipo_valores.Libres:
                    return peticion.FiltroTipo_valores.Libres;
                case FiltrosAsignaFiltroTipo_valores.ListadoConfiguracion:
                    return peticion.FiltroTipo_valores.ListadoConfiguracion;
                case FiltrosAsignaFiltroTipo_valores.ListadoEmpresa:
                    return peticion.FiltroTipo_valores.ListadoEmpresa;
                default:
                    throw new ParametrosIncorrectosException();
            }
        }
    }
}


public static class FiltrosAsignaExtensiones
{
    
    /// <summary>
    /// Arguments go in the order the use case's EjecutaAsync expects, with p_filtro_cod first. The
    /// method is not async, so a ParametrosIncorrectosException from an enum conversion is thrown
    /// from this call itself, before the use case runs, rather than inside the returned task.
    /// </summary>
    public static Task<peticion.Filtro> EjecutaAsync(this IFiltrosAsigna p_casoDeUso, string p_filtro_cod, FiltrosAsignaFiltro p_peticion)
    {
        return p_casoDeUso.EjecutaAsync(
            p_filtro_cod,
            (int) p_peticion.Seccion,
            p_peticion.Etiqueta_seccion,
            p_peticion.Etiqueta,
            FiltrosAsignaFiltro.FiltrosAsignaFiltroTipo_valoresExtensiones.AModeloDeCasoDeUso(p_peticion.Tipo_valores),
            p_peticion.Cantidad_min,
            p_peticion.Cantidad_max,
            (bool) p_peticion.Repetible,
            p_peticion.Campos.Select(p_peticion_Campos_sub => FiltrosAsignaFiltro.Campo.AModeloDeCasoDeUso(p_peticion_Campos_sub)).ToArray()
        );
    }

}
