using Dalrazo.CasosDeUso.Excepciones;

namespace Dalrazo.Planner.Api.CasosDeUso.Tareas;

/// <summary>
/// Búsquedas en el almacén que comparten los casos de uso de las tareas y de los grupos; se llaman
/// dentro de lock (Cerrojo).
/// </summary>
internal static class Consultas
{
    /// <exception cref="InexistenciaException">No existe la planificación.</exception>
    public static Planificacion DamePlanificacion(this Almacen p_almacen, string? p_planificacion_cod)
    {
        return p_almacen.Planificaciones.FirstOrDefault(v_planificacion => v_planificacion.Cod == p_planificacion_cod)
            ?? throw new InexistenciaException($"No existe la planificación '{p_planificacion_cod}'.");
    }

    /// <exception cref="InexistenciaException">No existe la tarea.</exception>
    public static Tarea DameTarea(this Almacen p_almacen, string? p_tarea_cod)
    {
        return p_almacen.Tareas.FirstOrDefault(v_tarea => v_tarea.Cod == p_tarea_cod)
            ?? throw new InexistenciaException($"No existe la tarea '{p_tarea_cod}'.");
    }

    /// <exception cref="InexistenciaException">No existe el grupo.</exception>
    public static Grupo DameGrupo(this Almacen p_almacen, string? p_grupo_cod)
    {
        return p_almacen.Grupos.FirstOrDefault(v_grupo => v_grupo.Cod == p_grupo_cod)
            ?? throw new InexistenciaException($"No existe el grupo '{p_grupo_cod}'.");
    }

    /// <summary>
    /// La categoría de la configuración de la planificación.
    /// </summary>
    /// <exception cref="InexistenciaException">La configuración de la planificación no tiene esa categoría.</exception>
    public static Categoria DameCategoria(this Almacen p_almacen, Planificacion p_planificacion, string? p_categoria_cod)
    {
        return p_almacen.Categorias.FirstOrDefault(v_categoria => v_categoria.Cod == p_categoria_cod && v_categoria.Configuracion_cod == p_planificacion.Configuracion_cod)
            ?? throw new InexistenciaException($"No existe la categoría '{p_categoria_cod}' en la configuración de la planificación.");
    }

    /// <summary>
    /// La categoría de una tarea: una categoría de tareas, no grupal, de la configuración de la planificación.
    /// </summary>
    /// <exception cref="InexistenciaException">La configuración de la planificación no tiene esa categoría.</exception>
    /// <exception cref="ParametrosIncorrectosException">La categoría es de recursos o grupal.</exception>
    public static Categoria DameCategoriaDeTarea(this Almacen p_almacen, Planificacion p_planificacion, string? p_categoria_cod)
    {
        Categoria v_categoria = p_almacen.DameCategoria(p_planificacion, p_categoria_cod);
        if (v_categoria.Tipo != "Tarea" || v_categoria.Grupal)
        {
            throw new ParametrosIncorrectosException($"La categoría '{p_categoria_cod}' no es una categoría de tareas.");
        }
        return v_categoria;
    }

    /// <summary>
    /// La categoría de un grupo: una categoría grupal de la configuración de la planificación.
    /// </summary>
    /// <exception cref="InexistenciaException">La configuración de la planificación no tiene esa categoría.</exception>
    /// <exception cref="ParametrosIncorrectosException">La categoría no es grupal.</exception>
    public static Categoria DameCategoriaDeGrupo(this Almacen p_almacen, Planificacion p_planificacion, string? p_categoria_cod)
    {
        Categoria v_categoria = p_almacen.DameCategoria(p_planificacion, p_categoria_cod);
        if (!v_categoria.Grupal)
        {
            throw new ParametrosIncorrectosException($"La categoría '{p_categoria_cod}' no es una categoría grupal.");
        }
        return v_categoria;
    }

    /// <summary>
    /// El nombre de una categoría; vacío si ya no existe.
    /// </summary>
    public static string DameCategoriaNom(this Almacen p_almacen, string p_categoria_cod)
    {
        return p_almacen.Categorias.FirstOrDefault(v_categoria => v_categoria.Cod == p_categoria_cod)?.Nombre ?? "";
    }

    /// <summary>
    /// Las tareas de los códigos dados que existen, en el orden de los códigos.
    /// </summary>
    public static IEnumerable<Tarea> DameTareas(this Almacen p_almacen, IEnumerable<string> p_tareas_cod)
    {
        return p_tareas_cod.Select(v_cod => p_almacen.Tareas.FirstOrDefault(v_tarea => v_tarea.Cod == v_cod)).OfType<Tarea>();
    }
}
