using Dalrazo.Planner.Api.CasosDeUso.Abstracciones;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Recursos;

namespace Dalrazo.Planner.Api.Controladores.Recursos;

/// <summary>
/// Extensiones de ayuda para la conversión entre los distintos modelos.
/// </summary>
public static class Extensiones
{
    /// <summary>
    /// Convierte un modelo de ejecución de caso de uso en un modelo de salida de un caso de uso.
    /// <br/>
    /// NOTA: No se puede utilizar AutoMapper porque no puede convertir entre colecciones.
    /// </summary>
    public static GruposRecursosDameListaOkRecurso AModeloDeRespuesta(
        this IGruposRecursosDameLista.Recurso p_valor
    )
    {
        // Each overload in this class only forwards to the static converter on the response type,
        // so both calling styles produce the same object; a change to a mapping belongs in that
        // converter, not here.
        return GruposRecursosDameListaOkRecurso.AModeloDeRespuesta(p_valor);
    }

    /// <summary>
    /// Convierte un modelo de ejecución de caso de uso en un modelo de salida de un caso de uso.
    /// <br/>
    /// NOTA: No se puede utilizar AutoMapper porque no puede convertir entre colecciones.
    /// </summary>
    public static RecursosAsignaOkRecurso AModeloDeRespuesta(
        this IRecursosAsigna.Recurso p_valor
    )
    {
        // The nested group and capacity arrays are rebuilt by the converter on
        // RecursosAsignaOkRecurso; a null collection on the use-case record stays null in the
        // response instead of becoming an empty array.
        return RecursosAsignaOkRecurso.AModeloDeRespuesta(p_valor);
    }

    /// <summary>
    /// Convierte un modelo de ejecución de caso de uso en un modelo de salida de un caso de uso.
    /// <br/>
    /// NOTA: No se puede utilizar AutoMapper porque no puede convertir entre colecciones.
    /// </summary>
    public static RecursosCapacidadesDameListaOkCapacidad AModeloDeRespuesta(
        this IRecursosCapacidadesDameLista.Capacidad p_valor
    )
    {
        // A capacity carries only start, end and time, so this mapping has no collections; it is
        // kept as an extension so callers can map a list with Select and a method group.
        return RecursosCapacidadesDameListaOkCapacidad.AModeloDeRespuesta(p_valor);
    }

    /// <summary>
    /// Convierte un modelo de ejecución de caso de uso en un modelo de salida de un caso de uso.
    /// <br/>
    /// NOTA: No se puede utilizar AutoMapper porque no puede convertir entre colecciones.
    /// </summary>
    public static RecursosCreaCreadoRecurso AModeloDeRespuesta(
        this IRecursosCrea.Recurso p_valor
    )
    {
        // The conversion of the created record is owned by RecursosCreaCreadoRecurso; this
        // overload only lets callers write the call in extension form.
        return RecursosCreaCreadoRecurso.AModeloDeRespuesta(p_valor);
    }

    /// <summary>
    /// Convierte un modelo de ejecución de caso de uso en un modelo de salida de un caso de uso.
    /// <br/>
    /// NOTA: No se puede utilizar AutoMapper porque no puede convertir entre colecciones.
    /// </summary>
    public static RecursosDameFichaOkRecurso AModeloDeRespuesta(
        this IRecursosDameFicha.Recurso p_valor
    )
    {
        // Overload resolution depends on the static type of the argument, so each use-case record
        // type needs its own overload with the same name.
        return RecursosDameFichaOkRecurso.AModeloDeRespuesta(p_valor);
    }

    /// <summary>
    /// Convierte un modelo de ejecución de caso de uso en un modelo de salida de un caso de uso.
    /// <br/>
    /// NOTA: No se puede utilizar AutoMapper porque no puede convertir entre colecciones.
    /// </summary>
    public static RecursosDameListaOkRecurso AModeloDeRespuesta(
        this IRecursosDameLista.Recurso p_valor
    )
    {
        // A new use-case record type needs its own overload here, matching its response type's
        // static converter.
        return RecursosDameListaOkRecurso.AModeloDeRespuesta(p_valor);
    }
}
