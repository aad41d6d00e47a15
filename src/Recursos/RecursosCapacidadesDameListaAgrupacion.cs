using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;
using Microsoft.AspNetCore.Mvc;
using Dalrazo.Mvc.Binders;

using Dalrazo.Planner.Api.CasosDeUso.Abstracciones;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Recursos;

namespace Dalrazo.Planner.Api.Controladores.Recursos;

/// <summary>
/// Agrupación de la información.
/// Mirrors the activities grouping enum member for member. Keep both in step, since the wire names
/// are the contract.
/// </summary>
[DataContract(Name = "RecursosCapacidadesDameListaAgrupacion")]
[JsonConverter(typeof(JsonStringEnumMemberConverter))]
[ModelBinder(typeof(EnumBinder<RecursosCapacidadesDameListaAgrupacion>))]
public enum RecursosCapacidadesDameListaAgrupacion
{
    /// <summary>
    /// The use case receives the same name for each member, not the number, so reordering or
    /// inserting members here does not change the mapping; the switches below must be extended
    /// whenever a member is added.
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


/// <summary>
/// Estructuras relacionadas con este modelo.
/// </summary>
public class RecursosCapacidadesDameListaAgrupacionExtensiones
{
    /// <summary>
    /// Convierte un modelo de entrada en un modelo de ejecución para un caso de uso.
    /// </summary>
    public static IRecursosCapacidadesDameLista.Agrupacion AModeloDeCasoDeUso(RecursosCapacidadesDameListaAgrupacion p_valor)
    {
        // Any number outside the declared members, for example a cast integer such as 42, reaches
        // the default branch and raises ParametrosIncorrectosException instead of being passed on.
        return p_valor switch
        {
            RecursosCapacidadesDameListaAgrupacion.Ninguna => IRecursosCapacidadesDameLista.Agrupacion.Ninguna,
            RecursosCapacidadesDameListaAgrupacion.Unica => IRecursosCapacidadesDameLista.Agrupacion.Unica,
            RecursosCapacidadesDameListaAgrupacion.Anual => IRecursosCapacidadesDameLista.Agrupacion.Anual,
            RecursosCapacidadesDameListaAgrupacion.Mensual => IRecursosCapacidadesDameLista.Agrupacion.Mensual,
            RecursosCapacidadesDameListaAgrupacion.Semanal => IRecursosCapacidadesDameLista.Agrupacion.Semanal,
            RecursosCapacidadesDameListaAgrupacion.Diaria => IRecursosCapacidadesDameLista.Agrupacion.Diaria,
            _ => throw new Dalrazo.CasosDeUso.Excepciones.ParametrosIncorrectosException()
        };
    }

    /// <summary>
    /// Convierte un modelo de entrada en un modelo de ejecución para un caso de uso.
    /// </summary>
    public static IRecursosCapacidadesDameLista.Agrupacion? AModeloDeCasoDeUso(RecursosCapacidadesDameListaAgrupacion? p_valor)
    {
        // This overload keeps null as null, so leaving the grouping out of a request is passed on
        // as "not given" rather than being turned into Ninguna. Undefined numbers throw just as in
        // the non-nullable overload.
        return p_valor switch
        {
            null => null,
            RecursosCapacidadesDameListaAgrupacion.Ninguna => IRecursosCapacidadesDameLista.Agrupacion.Ninguna,
            RecursosCapacidadesDameListaAgrupacion.Unica => IRecursosCapacidadesDameLista.Agrupacion.Unica,
            RecursosCapacidadesDameListaAgrupacion.Anual => IRecursosCapacidadesDameLista.Agrupacion.Anual,
            RecursosCapacidadesDameListaAgrupacion.Mensual => IRecursosCapacidadesDameLista.Agrupacion.Mensual,
            RecursosCapacidadesDameListaAgrupacion.Semanal => IRecursosCapacidadesDameLista.Agrupacion.Semanal,
            RecursosCapacidadesDameListaAgrupacion.Diaria => IRecursosCapacidadesDameLista.Agrupacion.Diaria,
            _ => throw new Dalrazo.CasosDeUso.Excepciones.ParametrosIncorrectosException()
        };
    }
}
