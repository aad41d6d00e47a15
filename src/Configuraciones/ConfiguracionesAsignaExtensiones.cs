using System.Linq;
using System.Threading.Tasks;
using Dalrazo.CasosDeUso.Excepciones;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Configuraciones;
using IAsigna = Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Configuraciones.IConfiguracionesAsigna;



namespace Dalrazo.Planner.Api.Controladores.Configuraciones;



/// <summary>
///   Proporciona métodos a <see cref="ConfiguracionesAsignaConfiguracion"/>.
/// </summary>
public static class ConfiguracionesAsignaExtensiones
{
  /// <summary>
  ///   Ejecuta el caso de uso <see cref="IAsigna"/>.
  /// </summary>
  /// <param name="p_casoDeUso">El objeto que implementa el caso de uso.</param>
  /// <param name="p_peticion">La parte común de la petición.</param>
  /// <param name="p_configuracion_cod">Código de la configuración.</param>
  /// <returns>La configuración asignada.</returns>
  /// <exception cref="System.NullReferenceException">Uno de los parámetros es null.</exception>
  /// <exception cref="System.ArgumentNullException">Uno de los parámetros es null.</exception>
  /// <exception cref="ParametrosIncorrectosException">Uno de los parámetros es incorrecto.</exception>
  public static Task<IAsigna.Configuracion> EjecutaAsync(
    this IAsigna p_casoDeUso,
    string p_configuracion_cod,
    ConfiguracionesAsignaConfiguracion p_peticion )
  {
    // Reglas_cod is copied into a new array, and a null array throws ArgumentNullException. Semana
    // is not nullable, so if it is omitted it reaches the use case as Lunes, the default zero
    // member, and the non-nullable overload is used.
    return p_casoDeUso.EjecutaAsync(
      p_configuracion_cod,
      p_peticion.Nombre,
      p_peticion.Modo_cod,
      p_peticion.Reglas_cod.Select( p_peticion_Reglas_cod_sub => p_peticion_Reglas_cod_sub ).ToArray(),
      p_peticion.Particion,
      ConfiguracionesAsignaConfiguracion.ConfiguracionesAsignaConfiguracionSemanaExtensiones.AModeloDeCasoDeUso(
        p_peticion.Semana ) );
  }
}
