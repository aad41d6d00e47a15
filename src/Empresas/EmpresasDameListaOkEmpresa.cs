using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Empresas;



namespace Dalrazo.Planner.Api.Controladores.Empresas;



/// <summary>
/// Response model for one entry of the company list. The constructor does not enforce the Required
/// and MaxLength(40) attributes; they only take effect where model validation runs.
/// </summary>
[DataContract(Name = "EmpresasDameListaOkEmpresa")]
public class EmpresasDameListaOkEmpresa
{
  /// <summary>
  ///   Código de la empresa.
  /// </summary>
  /// <value>El código de la empresa.</value>
  [Required]
  public string Cod { get; init; }

  /// <summary>
  ///   Nombre de la empresa.
  /// </summary>
  /// <value>El nombre de la empresa.</value>
  [Required]
  [MaxLength( 40 )]
  public string Nombre { get; init; }

  /// <summary>
  ///   Código de la configuración por defecto de la empresa.
  /// </summary>
  /// <value>El código de la configuración.</value>
  [Required]
  public string Configuracion_cod { get; init; }

  /// <summary>
  ///   Nombre de la configuración por defecto de la empresa.
  /// </summary>
  /// <value>El nombre de la configuración.</value>
  [Required]
  public string Configuracion_nom { get; init; }

  /// <summary>
  ///   Metadatos asociados a la empresa.
  /// </summary>
  /// <value>Los metadatos.</value>
  public Dictionary<string, string> Datos_extra { get; init; }



  /// <summary>
  ///   Construye un nuevo objeto a partir de sus propiedades.
  /// </summary>
  /// <param name="p_cod">El código de la empresa.</param>
  /// <param name="p_nombre">El nombre de la empresa.</param>
  /// <param name="p_configuracion_cod">El código de la configuración.</param>
  /// <param name="p_configuracion_nom">El nombre de la configuración.</param>
  /// <param name="p_datos_extra">Los metadatos.</param>
  public EmpresasDameListaOkEmpresa( string p_cod, string p_nombre, string p_configuracion_cod, string p_configuracion_nom, Dictionary<string, string> p_datos_extra )
  {
    // Values are stored exactly as given, with no null or length checks, so a name longer than 40
    // characters is kept unchanged.
    Cod = p_cod;
    Nombre = p_nombre;
    Configuracion_cod = p_configuracion_cod;
    Configuracion_nom = p_configuracion_nom;
    // This stores the same dictionary reference, so later changes to the caller's dictionary show
    // through this object.
    Datos_extra = p_datos_extra;
  }



  /// <summary>
  ///   Construye un objeto a partir de otro del caso de uso.
  /// </summary>
  /// <param name="p_valor">El objeto del caso de uso a partir del cual se construye el objeto.</param>
  /// <returns>El objeto construido.</returns>
  public static EmpresasDameListaOkEmpresa AModeloDeRespuesta( IEmpresasDameLista.Empresa p_valor )
  {
    // Each field is copied one to one from the use-case object. A null p_valor throws
    // NullReferenceException before anything is built.
    EmpresasDameListaOkEmpresa v_resultado = new(
      p_cod: p_valor.Cod,
      p_nombre: p_valor.Nombre,
      p_configuracion_cod: p_valor.Configuracion_cod,
      p_configuracion_nom: p_valor.Configuracion_nom,
      p_datos_extra: p_valor.Datos_extra );

    return v_resultado;
  }
}
