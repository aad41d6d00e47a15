namespace Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Avisos;

/// <summary>
/// Devuelve la ficha de un aviso.
/// </summary>
public interface IAvisosDameFicha
{
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.InexistenciaException">No existe el aviso.</exception>
    Task<Aviso> EjecutaAsync(string p_aviso_cod);

    public record Aviso(string Cod, string Escenario_cod, string? Tarea_cod, string? Tarea_nom, string Titulo, string Subtitulo, Aviso.AvisoTipo Tipo, string? Recurso_cod, string? Articulo_cod, DateTime Fecha, string Descripcion, string Solucion, bool Ignorado)
    {
        public enum AvisoTipo { Incapacidad, Retraso, Sobrecarga, Carencia, Dependencia }
    }
}
