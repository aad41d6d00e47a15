/*
 * Builds the API response form of one subtask from the list use case. Code, configuration code,
 * name, adjustable flag and extra data are copied as they are. The use-case type enum is
 * translated into a response enum, and that enum is serialized through its EnumMember strings.
 * AModeloDeRespuesta sends the values through the constructor and calls the nested converter only
 * for Tipo. A type outside the three known members raises ParametrosIncorrectosException, so no
 * response is built.
 */
using System.Runtime.Serialization;
using System.Text.Json.Serialization;

using Dalrazo.CasosDeUso.Excepciones;

using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Subtareas;

namespace Dalrazo.Planner.Api.Controladores.Subtareas;

[DataContract(Name = "SubtareasDameListaOkSubtarea")]
public class SubtareasDameListaOkSubtarea
{
  [System.ComponentModel.DataAnnotations.Required]
  public string Cod { get; init; }

  [System.ComponentModel.DataAnnotations.Required]
  public string Configuracion_cod { get; init; }

  [System.ComponentModel.DataAnnotations.Required]
  [System.ComponentModel.DataAnnotations.MaxLength(40)]
  public string Nombre { get; init; }

  [System.ComponentModel.DataAnnotations.Required]
  public bool Ajustable { get; init; }

  [System.ComponentModel.DataAnnotations.Required]
  public SubtareasDameListaOkSubtareaTipo Tipo { get; init; }

  /// <summary>
  /// Optional and may be null; the constructor stores the caller's dictionary reference, not a
  /// copy.
  /// </summary>
  public System.Collections.Generic.Dictionary<string, string>? Datos_extra { get; init; }

  public SubtareasDameListaOkSubtarea
  (
    string p_cod,
    string p_configuracion_cod,
    string p_nombre,
    bool p_ajustable,
    SubtareasDameListaOkSubtareaTipo p_tipo,
    System.Collections.Generic.Dictionary<string,string>? p_datos_extra
  )
  {
    Cod = p_cod;
    Configuracion_cod = p_configuracion_cod;
    Nombre = p_nombre;
    Ajustable = p_ajustable;
    Tipo = p_tipo;
    Datos_extra = p_datos_extra;
  }
  /// <summary>
  /// Only Tipo needs a conversion step, because the response uses its own enum type; every other
  /// field is assigned directly.
  /// </summary>
  public static SubtareasDameListaOkSubtarea AModeloDeRespuesta(ISubtareasDameLista.Subtarea p_valor)
  {
    return new SubtareasDameListaOkSubtarea(
      p_valor.Cod,
      p_valor.Configuracion_cod,
      p_valor.Nombre,
      p_valor.Ajustable,
      SubtareasDameListaOkSubtareaTipoExtensiones.AModeloDeRespuesta(p_valor.Tipo),
      p_valor.Datos_extra
    );
  }

  public static class SubtareasDameListaOkSubtareaTipoExtensiones
  {
    public static SubtareasDameListaOkSubtareaTipo AModeloDeRespuesta(ISubtareasDameLista.Subtarea.SubtareaTipo p_valor)
    {
      switch(p_valor)
      {
        case ISubtareasDameLista.Subtarea.SubtareaTipo.Unica: return SubtareasDameListaOkSubtareaTipo.Unica;
        case ISubtareasDameLista.Subtarea.SubtareaTipo.Inicial: return SubtareasDameListaOkSubtareaTipo.Inicial;
        case ISubtareasDameLista.Subtarea.SubtareaTipo.Diaria: return SubtareasDameListaOkSubtareaTipo.Diaria;

        // Any value outside Unica, Inicial and Diaria lands here, for example the integer 3 cast
        // to the enum, so an unknown type stops the mapping instead of reaching the client.
        default: throw new ParametrosIncorrectosException();
      }
    }

    /// <summary>
    /// Nullable overload: null returns null, and any other value follows the same three-way mapping
    /// and throws the same exception.
    /// </summary>
    public static SubtareasDameListaOkSubtareaTipo? AModeloDeRespuesta(ISubtareasDameLista.Subtarea.SubtareaTipo? p_valor)
    {
      if(p_valor == null) return null;
      switch(p_valor.Value)
      {
        case ISubtareasDameLista.Subtarea.SubtareaTipo.Unica: return SubtareasDameListaOkSubtareaTipo.Unica;
        case ISubtareasDameLista.Subtarea.SubtareaTipo.Inicial: return SubtareasDameListaOkSubtareaTipo.Inicial;
        case ISubtareasDameLista.Subtarea.SubtareaTipo.Diaria: return SubtareasDameListaOkSubtareaTipo.Diaria;

        default: throw new ParametrosIncorrectosException();
      }
    }
  }
  [JsonConverter(typeof(JsonStringEnumMemberConverter))]
    [DataContract(Name = "SubtareasDameListaOkSubtareaSubtareasDameListaOkSubtareaTipo")]
    public enum SubtareasDameListaOkSubtareaTipo
    {
      /// <summary>
      /// The EnumMember strings are the JSON text; renaming a member changes the wire value only if
      /// this string changes too.
      /// </summary>
      [EnumMember(Value = "Unica")]
      Unica = 0,
      [EnumMember(Value = "Inicial")]
      Inicial = 1,
      [EnumMember(Value = "Diaria")]
      Diaria = 2,
    }
}
