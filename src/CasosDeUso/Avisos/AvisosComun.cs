using Dalrazo.CasosDeUso.Excepciones;

namespace Dalrazo.Planner.Api.CasosDeUso.Avisos;

/// <summary>
/// Lo que comparten los casos de uso de avisos (se llama dentro de lock (Cerrojo)).
/// </summary>
internal static class AvisosComun
{
    /// <summary>
    /// El aviso del código.
    /// </summary>
    /// <exception cref="InexistenciaException">No existe.</exception>
    public static Aviso Busca(Almacen p_almacen, string p_aviso_cod)
    {
        return p_almacen.Avisos.FirstOrDefault(v_aviso => v_aviso.Cod == p_aviso_cod)
            ?? throw new InexistenciaException($"No existe el aviso '{p_aviso_cod}'.");
    }

    /// <summary>
    /// El nombre de la tarea del aviso, si tiene.
    /// </summary>
    public static string? TareaNom(Almacen p_almacen, Aviso p_aviso)
    {
        return p_aviso.Tarea_cod == null ? null : p_almacen.Tareas.FirstOrDefault(v_tarea => v_tarea.Cod == p_aviso.Tarea_cod)?.Nombre;
    }
}
