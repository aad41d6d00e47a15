namespace Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Avisos;

/// <summary>
/// Marca un aviso como ignorado o no.
/// </summary>
public interface IAvisosAsigna
{
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.InexistenciaException">No existe el aviso.</exception>
    Task<Aviso> EjecutaAsync(string p_aviso_cod, bool p_ignorado);

    public record Aviso(string Cod, string Escenario_cod, string? Tarea_cod, string? Tarea_nom, string Titulo, string Subtitulo, Aviso.AvisoTipo Tipo, string? Recurso_cod, string? Articulo_cod, DateTime Fecha, string Descripcion, string Solucion, bool Ignorado)
    {
        public enum AvisoTipo { Incapacidad, Retraso, Sobrecarga, Carencia, Dependencia }
    }
}
