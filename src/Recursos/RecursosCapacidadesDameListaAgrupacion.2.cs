using System.Runtime.Serialization;
using System.Text.Json.Serialization;
using Microsoft.AspNetCore.Mvc;
using Dalrazo.Mvc.Binders;

namespace Dalrazo.Planner.Api.Controladores.Recursos;

/// <summary>
/// Mirrors the activities grouping enum member for member. Keep both in step, since the wire names
/// are the contract.
/// </summary>
[DataContract(Name = "RecursosCapacidadesDameListaAgrupacion")]
[JsonConverter(typeof(JsonStringEnumMemberConverter))]
[ModelBinder(typeof(EnumBinder<RecursosCapacidadesDameListaAgrupacion>))]
public enum RecursosCapacidadesDameListaAgrupacion
{
    [EnumMember(Value = "Ninguna")]
    Ninguna,

    [EnumMember(Value = "Unica")]
    Unica,

    [EnumMember(Value = "Anual")]
    Anual,

    [EnumMember(Value = "Mensual")]
    Mensual,

    [EnumMember(Value = "Semanal")]
    Semanal,

    [EnumMember(Value = "Diaria")]
    Diaria
}
