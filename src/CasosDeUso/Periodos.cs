namespace Dalrazo.Planner.Api.CasosDeUso;

/// <summary>
/// Agrupación por periodos de tramos de tiempo (capacidades de un recurso, cargas de una actividad).
/// </summary>
public static class Periodos
{
    /// <summary>
    /// Sin agrupación (null o "Ninguna") devuelve los tramos por orden de inicio; si no, uno por
    /// periodo con el primer inicio, el último fin y el tiempo sumado. Cada tramo va al periodo de
    /// su inicio ("Unica" es uno solo para todos); la semana empieza en domingo si p_semana es
    /// "Domingo", si no en lunes.
    /// </summary>
    public static IEnumerable<(DateTime Inicio, DateTime Fin, decimal Tiempo)> Agrupa(IEnumerable<(DateTime Inicio, DateTime Fin, decimal Tiempo)> p_tramos, string? p_agrupacion, string? p_semana)
    {
        IEnumerable<(DateTime Inicio, DateTime Fin, decimal Tiempo)> v_tramos = p_tramos.OrderBy(v_tramo => v_tramo.Inicio);
        if (p_agrupacion is null or "Ninguna")
        {
            return v_tramos;
        }
        DayOfWeek v_primer_dia = p_semana == "Domingo" ? DayOfWeek.Sunday : DayOfWeek.Monday;
        return v_tramos
            .GroupBy(v_tramo => Periodo(v_tramo.Inicio, p_agrupacion, v_primer_dia))
            .Select(v_periodo => (v_periodo.Min(v_tramo => v_tramo.Inicio), v_periodo.Max(v_tramo => v_tramo.Fin), v_periodo.Sum(v_tramo => v_tramo.Tiempo)));
    }

    /// <summary>
    /// El comienzo del periodo al que pertenece un instante.
    /// </summary>
    private static DateTime Periodo(DateTime p_instante, string p_agrupacion, DayOfWeek p_primer_dia)
    {
        return p_agrupacion switch
        {
            "Anual" => new DateTime(p_instante.Year, 1, 1),
            "Mensual" => new DateTime(p_instante.Year, p_instante.Month, 1),
            "Semanal" => p_instante.Date.AddDays(-(((int)p_instante.DayOfWeek - (int)p_primer_dia + 7) % 7)),
            "Diaria" => p_instante.Date,
            _ => DateTime.MinValue
        };
    }
}
