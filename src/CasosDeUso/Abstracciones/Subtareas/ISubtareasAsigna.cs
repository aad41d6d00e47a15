namespace Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Subtareas;

/// <summary>
/// Sustituye el nombre, si es ajustable, el tipo y los datos extra de un tipo de subtarea.
/// </summary>
public interface ISubtareasAsigna
{
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.InexistenciaException">El tipo de subtarea no existe.</exception>
    Task<Subtarea> EjecutaAsync(string p_subtarea_cod, string p_nombre, bool p_ajustable, SubtareaTipo p_tipo, Dictionary<string, string>? p_datos_extra);

    public enum SubtareaTipo { Unica, Inicial, Diaria }

    public record Subtarea(string Cod, string Configuracion_cod, string Nombre, bool Ajustable, Subtarea.SubtareaTipo Tipo, Dictionary<string, string>? Datos_extra)
    {
        public enum SubtareaTipo { Unica, Inicial, Diaria }
    }
}
