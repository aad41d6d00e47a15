/*
 * Lists the ways a list of activity loads can be grouped, from no grouping or a single group to
 * yearly, monthly, weekly and daily, with each value's wire name matching its member name.
 */
using System.Runtime.Serialization;
using System.Text.Json.Serialization;
using Microsoft.AspNetCore.Mvc;
using Dalrazo.Mvc.Binders;

namespace Dalrazo.Planner.Api.Controladores.Actividades;

[DataContract(Name = "ActividadesCargasDameListaAgrupacion")]
[JsonConverter(typeof(JsonStringEnumMemberConverter))]
[ModelBinder(typeof(EnumBinder<ActividadesCargasDameListaAgrupacion>))]
public enum ActividadesCargasDameListaAgrupacion
{
    /// <summary>
    /// Ninguna is the first member, so it is the value 0 and the default when nothing is set.
    /// </summary>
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
