/*
 * Shapes one subtask returned by the modify use case into its API response model. Scalar fields
 * and the extra-data dictionary pass straight through. The use-case type enum is mapped to a
 * response enum that serializes through its EnumMember strings. AModeloDeRespuesta relies on the
 * nested converter for Tipo. Unmapped type values raise ParametrosIncorrectosException, so no
 * partial response is returned.
 */
using System.Runtime.Serialization;
using System.Text.Json.Serialization;

using Dalrazo.CasosDeUso.Excepciones;

using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Subtareas;

namespace Dalrazo.Planner.Api.Controladores.Subtareas;

[DataContract(Name = "SubtareasModificaOkSubtarea")]
public class SubtareasModificaOkSubtarea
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
  public SubtareasModificaOkSubtareaTipo Tipo { get; init; }

  /// <summary>
  /// Nullable and optional; the same dictionary instance given to the constructor is kept, with no
  /// copy.
  /// </summary>
  public System.Collections.Generic.Dictionary<string, string>? Datos_extra { get; init; }

  public SubtareasModificaOkSubtarea
  (
    string p_cod,
    string p_configuracion_cod,
    string p_nombre,
    bool p_ajustable,
    SubtareasModificaOkSubtareaTipo p_tipo,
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
  /// The fields are copied one to one, and Tipo alone is converted because it belongs to a
  /// different enum type.
  /// </summary>
  public static SubtareasModificaOkSubtarea AModeloDeRespuesta(ISubtareasModifica.Subtarea p_valor)
  {
    return new SubtareasModificaOkSubtarea(
      p_valor.Cod,
      p_valor.Configuracion_cod,
      p_valor.Nombre,
      p_valor.Ajustable,
      SubtareasModificaOkSubtareaTipoExtensiones.AModeloDeRespuesta(p_valor.Tipo),
      p_valor.Datos_extra
    );
  }

  public static class SubtareasModificaOkSubtareaTipoExtensiones
  {
    public static SubtareasModificaOkSubtareaTipo AModeloDeRespuesta(ISubtareasModifica.Subtarea.SubtareaTipo p_valor)
    {
      switch(p_valor)
      {
        case ISubtareasModifica.Subtarea.SubtareaTipo.Unica: return SubtareasModificaOkSubtareaTipo.Unica;
        case ISubtareasModifica.Subtarea.SubtareaTipo.Inicial: return SubtareasModificaOkSubtareaTipo.Inicial;
        case ISubtareasModifica.Subtarea.SubtareaTipo.Diaria: return SubtareasModificaOkSubtareaTipo.Diaria;

        // Reached by any value that is not one of the three named members, for example an
        // out-of-range integer cast to the enum, so the mapping fails rather than inventing a
        // type.
        default: throw new ParametrosIncorrectosException();
      }
    }

    /// <summary>
    /// Nullable variant: a null input yields null, and otherwise the same mapping and exception
    /// apply.
    /// </summary>
    public static SubtareasModificaOkSubtareaTipo? AModeloDeRespuesta(ISubtareasModifica.Subtarea.SubtareaTipo? p_valor)
    {
      if(p_valor == null) return null;
      switch(p_valor.Value)
      {
        case ISubtareasModifica.Subtarea.SubtareaTipo.Unica: return SubtareasModificaOkSubtareaTipo.Unica;
        case ISubtareasModifica.Subtarea.SubtareaTipo.Inicial: return SubtareasModificaOkSubtareaTipo.Inicial;
        case ISubtareasModifica.Subtarea.SubtareaTipo.Diaria: return SubtareasModificaOkSubtareaTipo.Diaria;

        default: throw new ParametrosIncorrectosException();
      }
    }
  }
  [JsonConverter(typeof(JsonStringEnumMemberConverter))]
    [DataContract(Name = "SubtareasModificaOkSubtareaSubtareasModificaOkSubtareaTipo")]
    public enum SubtareasModificaOkSubtareaTipo
    {
      /// <summary>
      /// These strings become the serialized values; the numbers 0, 1 and 2 match the members of
      /// the use-case enum by name only, not by conversion.
      /// </summary>
      [EnumMember(Value = "Unica")]
      Unica = 0,
      [EnumMember(Value = "Inicial")]
      Inicial = 1,
      [EnumMember(Value = "Diaria")]
      Diaria = 2,
    }
}
