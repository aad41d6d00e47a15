/*
 * Builds the 200 body returned after a configuration is modified, starting from the use case's
 * IConfiguracionesModifica.Configuracion. The static AModeloDeRespuesta copies the scalar fields
 * and builds a new array of rule codes. It also converts the week-start value through the nested
 * extension class into a local enum, which is written as the string "Lunes" or "Domingo". Values
 * outside the named members throw ParametrosIncorrectosException, so a mapping failure stops the
 * response from being built.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.Text.Json.Serialization;

using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Configuraciones;

namespace Dalrazo.Planner.Api.Controladores.Configuraciones;

[DataContract(Name = "ConfiguracionesModificaOkConfiguracion")]
public class ConfiguracionesModificaOkConfiguracion
{
    [Required]
    public string Cod { get; init; }
    [Required]
    [MaxLength(40)]
    public string Nombre { get; init; }
    [Required]
    public string Modo_cod { get; init; }
    [Required]
    public string[] Reglas_cod { get; init; }
    [Required]
    public bool Particion { get; init; }
    /// <summary>
    /// Semana has no Required attribute, but as a non-nullable enum it is always present in the
    /// serialized body.
    /// </summary>
    public ConfiguracionesModificaOkConfiguracionSemana Semana { get; init; }

    /// <summary>
    /// The constructor stores the array reference it receives. AModeloDeRespuesta passes it a
    /// freshly built array.
    /// </summary>
    public ConfiguracionesModificaOkConfiguracion(string p_cod, string p_nombre, string p_modo_cod, string[] p_reglas_cod, bool p_particion, ConfiguracionesModificaOkConfiguracionSemana p_semana)
    {
        Cod = p_cod;
        Nombre = p_nombre;
        Modo_cod = p_modo_cod;
        Reglas_cod = p_reglas_cod;
        Particion = p_particion;
        Semana = p_semana;
    }

    #region Static

    /// <summary>
    /// Reglas_cod is projected and spread into a new string array, so the response never shares the
    /// use-case model's array instance. A null Reglas_cod makes Select throw ArgumentNullException.
    /// </summary>
    public static ConfiguracionesModificaOkConfiguracion AModeloDeRespuesta(IConfiguracionesModifica.Configuracion p_valor)
    {
        return
        (
            new
            (
                p_valor.Cod,
                p_valor.Nombre,
                p_valor.Modo_cod,
                [.. p_valor.Reglas_cod.Select((p_valor_Reglas_cod_sub) => p_valor_Reglas_cod_sub)],
                p_valor.Particion,
                ConfiguracionesModificaOkConfiguracionSemanaExtensiones.AModeloDeRespuesta(p_valor.Semana)
            )
        );
    }

    /// <summary>
    /// The converter writes the EnumMember strings, so clients see "Lunes" and "Domingo" rather
    /// than 0 and 1.
    /// </summary>
    [DataContract(Name = "ConfiguracionesModificaOkConfiguracionConfiguracionesModificaOkConfiguracionSemana")]
    [JsonConverter(typeof(JsonStringEnumMemberConverter))]
    public enum ConfiguracionesModificaOkConfiguracionSemana
    {
        [EnumMember(Value = "Lunes")]
        Lunes,
        [EnumMember(Value = "Domingo")]
        Domingo,
    }

    public static class ConfiguracionesModificaOkConfiguracionSemanaExtensiones
    {
        /// <summary>
        /// This maps each use-case member to the member of the same name. Any other value, such as
        /// a cast integer, throws ParametrosIncorrectosException.
        /// </summary>
        public static ConfiguracionesModificaOkConfiguracionSemana AModeloDeRespuesta(IConfiguracionesModifica.Configuracion.ConfiguracionSemana p_valor) =>
            p_valor switch
            {
                IConfiguracionesModifica.Configuracion.ConfiguracionSemana.Lunes => ConfiguracionesModificaOkConfiguracionSemana.Lunes,
                IConfiguracionesModifica.Configuracion.ConfiguracionSemana.Domingo => ConfiguracionesModificaOkConfiguracionSemana.Domingo,
                _ => throw new Dalrazo.CasosDeUso.Excepciones.ParametrosIncorrectosException()
            };
        /// <summary>
        /// The nullable overload returns null for null and otherwise applies the same mapping and
        /// exception.
        /// </summary>
        public static ConfiguracionesModificaOkConfiguracionSemana? AModeloDeRespuesta(IConfiguracionesModifica.Configuracion.ConfiguracionSemana? p_valor)
        {
            if (p_valor is null)
                return null;

            return p_valor.Value switch
            {
                IConfiguracionesModifica.Configuracion.ConfiguracionSemana.Lunes => ConfiguracionesModificaOkConfiguracionSemana.Lunes,
                IConfiguracionesModifica.Configuracion.ConfiguracionSemana.Domingo => ConfiguracionesModificaOkConfiguracionSemana.Domingo,
                _ => throw new Dalrazo.CasosDeUso.Excepciones.ParametrosIncorrectosException()
            };
        }
    }

    #endregion
}
