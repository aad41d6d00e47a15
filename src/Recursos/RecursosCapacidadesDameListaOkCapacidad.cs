using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;

using Dalrazo.Planner.Api.CasosDeUso.Abstracciones;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Recursos;

namespace Dalrazo.Planner.Api.Controladores.Recursos;

/// <summary>
/// Recurso de salida.
/// </summary>
[DataContract(Name = "RecursosCapacidadesDameListaOkCapacidad")]
public class RecursosCapacidadesDameListaOkCapacidad(
    DateTime p_inicio,
    DateTime p_fin,
    decimal p_tiempo
)
{
    /// <summary>
    /// Fecha más temprana en la que este recurso se encuentra ocupado.
    /// </summary>
    [Required()]
    public DateTime Inicio { get; init; } = p_inicio;

    /// <summary>
    /// Fecha más tardía en la que este recurso se encuentra ocupado.
    /// </summary>
    [Required()]
    public DateTime Fin { get; init; } = p_fin;

    /// <summary>
    /// Tiempo total en el que este recurso se ha encontrado ocupado.
    /// </summary>
    [Required()]
    public decimal Tiempo { get; init; } = p_tiempo;

    /// <summary>
    /// Convierte un modelo de ejecución de caso de uso en un modelo de salida de un caso de uso.
    /// <br/>
    /// NOTA: No se puede utilizar AutoMapper porque no puede convertir entre colecciones.
    /// </summary>
    public static RecursosCapacidadesDameListaOkCapacidad AModeloDeRespuesta(IRecursosCapacidadesDameLista.Capacidad p_valor)
    {
        // The values are copied directly, without rounding or validation; the Required attributes
        // on non-nullable value types do not reject default dates or a zero time.
        return new RecursosCapacidadesDameListaOkCapacidad(
            p_inicio: p_valor.Inicio,
            p_fin: p_valor.Fin,
            p_tiempo: p_valor.Tiempo
        );
    }
}
