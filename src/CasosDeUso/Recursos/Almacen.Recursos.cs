namespace Dalrazo.Planner.Api.CasosDeUso;

public partial class Recurso
{
    /// <summary>Earliest start of its capacities; null without capacities.</summary>
    public DateTime? Inicio => Capacidades.Count == 0 ? null : Capacidades.Min(v_capacidad => v_capacidad.Inicio);

    /// <summary>Latest end of its capacities; null without capacities.</summary>
    public DateTime? Fin => Capacidades.Count == 0 ? null : Capacidades.Max(v_capacidad => v_capacidad.Fin);

    /// <summary>Sum of the times of its capacities, in minutes.</summary>
    public decimal Tiempo => Capacidades.Sum(v_capacidad => v_capacidad.Tiempo);
}
