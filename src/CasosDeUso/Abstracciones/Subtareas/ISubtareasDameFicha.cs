namespace Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Subtareas;

/// <summary>
/// Devuelve la ficha de un tipo de subtarea.
/// </summary>
public interface ISubtareasDameFicha
{
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.InexistenciaException">El tipo de subtarea no existe.</exception>
    Task<Subtarea> EjecutaAsync(string p_subtarea_cod);

    public record Subtarea(string Cod, string Configuracion_cod, string Nombre, bool Ajustable, Subtarea.SubtareaTipo Tipo, Dictionary<string, string>? Datos_extra)
    {
        public enum SubtareaTipo { Unica, Inicial, Diaria }
    }
}
