namespace Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Subtareas;

/// <summary>
/// Crea un tipo de subtarea en una configuración.
/// </summary>
public interface ISubtareasCrea
{
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.InexistenciaException">La configuración no existe.</exception>
    Task<Subtarea> EjecutaAsync(string p_configuracion_cod, string p_nombre, bool p_ajustable, SubtareaTipo p_tipo, Dictionary<string, string>? p_datos_extra);

    public enum SubtareaTipo { Unica, Inicial, Diaria }

    public record Subtarea(string Cod, string Configuracion_cod, string Nombre, bool Ajustable, Subtarea.SubtareaTipo Tipo, Dictionary<string, string>? Datos_extra)
    {
        public enum SubtareaTipo { Unica, Inicial, Diaria }
    }
}
