namespace Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Grupos;

/// <summary>
/// Elimina un grupo.
/// </summary>
public interface IGruposElimina
{
    /// <exception cref="Dalrazo.CasosDeUso.Excepciones.InexistenciaException">No existe el grupo.</exception>
    Task EjecutaAsync(string p_grupo_cod);
}
