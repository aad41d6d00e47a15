using Dalrazo.Jsons.Modelos;

namespace Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Avisos;

/// <summary>
/// Modifica un aviso (su Ignorado) con operaciones JSON Patch.
/// </summary>
public interface IAvisosModifica
{
    /// <summary>Aplica las operaciones y devuelve el aviso.</summary>
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.InexistenciaException">No existe el aviso.</exception>
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.ParametrosIncorrectosException">Una operación no se puede aplicar.</exception>
    Task<Aviso> EjecutaAsync(string p_aviso_cod, JsonPatchOperacion[] p_operaciones);

    /// <summary>Aplica las operaciones y devuelve las operaciones aplicadas.</summary>
    Task<JsonPatchOperacion[]> EjecutaJsonPatchAsync(string p_aviso_cod, JsonPatchOperacion[] p_operaciones);

    public record Aviso(string Cod, string Escenario_cod, string? Tarea_cod, string? Tarea_nom, string Titulo, string Subtitulo, Aviso.AvisoTipo Tipo, string? Recurso_cod, string? Articulo_cod, DateTime Fecha, string Descripcion, string Solucion, bool Ignorado)
    {
        public enum AvisoTipo { Incapacidad, Retraso, Sobrecarga, Carencia, Dependencia }
    }
}
