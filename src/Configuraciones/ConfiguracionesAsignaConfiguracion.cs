using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.Text.Json.Serialization;
using Microsoft.AspNetCore.Mvc;
using Dalrazo.CasosDeUso.Excepciones;
using Dalrazo.Mvc.Binders;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Configuraciones;
using IAsigna = Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Configuraciones.IConfiguracionesAsigna;



namespace Dalrazo.Planner.Api.Controladores.Configuraciones;



/// <summary>
/// Request body for a full replace of a configuration. Nombre is limited to 40 characters, and
/// Modo_cod and Reglas_cod are required.
/// </summary>
[DataContract(Name = "ConfiguracionesAsignaConfiguracion")]
public class ConfiguracionesAsignaConfiguracion
{
  /// <summary>
  ///   Nombre de la configuración.
  /// </summary>
  /// <value>El nombre de la configuración.</value>
  [Required]
  [MaxLength( 40 )]
  public string Nombre { get; set; }

  /// <summary>
  ///   Código de modo de la configuración.
  /// </summary>
  /// <value>El código de modo de la configuración.</value>
  [Required]
  public string Modo_cod { get; set; }

  /// <summary>
  ///   Códigos de reglas de la configuración.
  /// </summary>
  /// <value>Los códigos de reglas de la configuración.</value>
  [Required]
  public string[] Reglas_cod { get; set; }

  /// <summary>
  ///   Distribuir equipos en particiones.
  /// </summary>
  /// <value>`true`, si los equipos están repartidos en particiones, `false`, en caso contrario.</value>
  [Required]
  public bool Particion { get; set; }

  /// <summary>
  ///   Semana de la configuración.
  /// </summary>
  /// <value>La semana de la configuración.</value>
  public ConfiguracionesAsignaConfiguracionSemana Semana { get; set; }



  /// <summary>
  ///   Semana de la configuración.
  /// </summary>
  [JsonConverter( typeof(JsonStringEnumMemberConverter) )]
  [ModelBinder( typeof(EnumBinder<ConfiguracionesAsignaConfiguracionSemana>) )]
  [DataContract(Name =  "ConfiguracionesAsignaConfiguracionConfiguracionesAsignaConfiguracionSemana")]
  public enum ConfiguracionesAsignaConfiguracionSemana
  {
    /// <summary>
    ///   Lunes
    /// </summary>
    [EnumMember( Value = "Lunes" )]
    Lunes,

    /// <summary>
    ///   Domingo
    /// </summary>
    [EnumMember( Value = "Domingo" )]
    Domingo
  }



  /// <summary>
  ///   Proporciona métodos a <see cref="ConfiguracionesAsignaConfiguracionSemana"/>.
  /// </summary>
  public class ConfiguracionesAsignaConfiguracionSemanaExtensiones
  {
    /// <summary>
    ///   Construye un objeto a partir de otro del caso de uso.
    /// </summary>
    /// <param name="p_valor">El objeto del caso de uso a partir del cual se construye el objeto.</param>
    /// <returns>El objeto construido.</returns>
    public static IAsigna.ConfiguracionSemana AModeloDeCasoDeUso( ConfiguracionesAsignaConfiguracionSemana p_valor )
    {
      // Any value that is not a declared member, for example a cast number such as 5, throws
      // ParametrosIncorrectosException.
      IAsigna.ConfiguracionSemana v_resultado = p_valor switch
      {
        ConfiguracionesAsignaConfiguracionSemana.Lunes => IAsigna.ConfiguracionSemana.Lunes,
        ConfiguracionesAsignaConfiguracionSemana.Domingo => IAsigna.ConfiguracionSemana.Domingo,
        _ => throw new ParametrosIncorrectosException()
      };

      return v_resultado;
    }

    /// <summary>
    ///   Construye un objeto o null a partir de otro o null del caso de uso.
    /// </summary>
    /// <param name="p_valor">El objeto o null del caso de uso a partir del cual se construye el objeto o null.</param>
    /// <returns>El objeto o null construido.</returns>
    public static IAsigna.ConfiguracionSemana? AModeloDeCasoDeUso(
      ConfiguracionesAsignaConfiguracionSemana? p_valor )
    {
      // An absent value maps to null instead of throwing.
      if ( !p_valor.HasValue ) return null;

      // This uses the same mapping as the non-nullable overload, so undeclared numbers throw here
      // too.
      IAsigna.ConfiguracionSemana v_resultado = p_valor.Value switch
      {
        ConfiguracionesAsignaConfiguracionSemana.Lunes => IAsigna.ConfiguracionSemana.Lunes,
        ConfiguracionesAsignaConfiguracionSemana.Domingo => IAsigna.ConfiguracionSemana.Domingo,
        _ => throw new ParametrosIncorrectosException()
      };

      return v_resultado;
    }
  }
}
