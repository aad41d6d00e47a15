using Dalrazo.CasosDeUso.Excepciones;

namespace Dalrazo.Planner.Api.CasosDeUso.Recursos;

/// <summary>
/// Búsquedas comunes de los casos de uso de recursos (dentro del cerrojo del almacén).
/// </summary>
internal static class RecursosComun
{
    /// <summary>
    /// La planificación del código dado.
    /// </summary>
    /// <exception cref="InexistenciaException">No existe.</exception>
    public static Planificacion Planificacion(Almacen p_almacen, string p_planificacion_cod)
    {
        return p_almacen.Planificaciones.FirstOrDefault(v_planificacion => v_planificacion.Cod == p_planificacion_cod)
            ?? throw new InexistenciaException($"No existe la planificación '{p_planificacion_cod}'.");
    }

    /// <summary>
    /// El recurso del código dado.
    /// </summary>
    /// <exception cref="InexistenciaException">No existe.</exception>
    public static Recurso Recurso(Almacen p_almacen, string p_recurso_cod)
    {
        return p_almacen.Recursos.FirstOrDefault(v_recurso => v_recurso.Cod == p_recurso_cod)
            ?? throw new InexistenciaException($"No existe el recurso '{p_recurso_cod}'.");
    }

    /// <summary>
    /// Comprueba que la categoría es de la configuración de la planificación.
    /// </summary>
    /// <exception cref="InexistenciaException">La categoría no existe en esa configuración.</exception>
    public static void CompruebaCategoria(Almacen p_almacen, string p_planificacion_cod, string p_categoria_cod)
    {
        string? v_configuracion_cod = p_almacen.Planificaciones.FirstOrDefault(v_planificacion => v_planificacion.Cod == p_planificacion_cod)?.Configuracion_cod;
        if (!p_almacen.Categorias.Any(v_categoria => v_categoria.Cod == p_categoria_cod && v_categoria.Configuracion_cod == v_configuracion_cod))
        {
            throw new InexistenciaException($"No existe la categoría '{p_categoria_cod}' en la configuración de la planificación.");
        }
    }

    /// <summary>
    /// El nombre de la categoría del código dado ("" si ya no existe).
    /// </summary>
    public static string Categoria_nom(Almacen p_almacen, string p_categoria_cod)
    {
        return p_almacen.Categorias.FirstOrDefault(v_categoria => v_categoria.Cod == p_categoria_cod)?.Nombre ?? "";
    }

    /// <summary>
    /// Los grupos a los que pertenece el recurso (por la carga de la planificación).
    /// </summary>
    public static IEnumerable<Grupo> Grupos(Almacen p_almacen, Recurso p_recurso)
    {
        return p_almacen.Grupos.Where(v_grupo => v_grupo.Recursos_cod.Contains(p_recurso.Cod));
    }

    /// <summary>
    /// Si se pide un extra: todos los extras o ese en particular.
    /// </summary>
    public static bool Incluye(bool? p_extras, bool? p_extras_parte)
    {
        return p_extras == true || p_extras_parte == true;
    }
}
