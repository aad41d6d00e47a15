using Dalrazo.CasosDeUso.Excepciones;

namespace Dalrazo.Planner.Api.CasosDeUso.Planificaciones;

/// <summary>
/// Lo que comparten los casos de uso de las planificaciones. Se llama dentro de lock (Cerrojo).
/// </summary>
internal static class PlanificacionesComun
{
    /// <summary>
    /// Estados de una planificación.
    /// </summary>
    public const string Cargando = "Cargando", SinAplicar = "SinAplicar";

    /// <summary>
    /// La planificación del código dado.
    /// </summary>
    /// <exception cref="InexistenciaException">La planificación no existe.</exception>
    public static Planificacion BuscaPlanificacion(this Almacen p_almacen, string p_planificacion_cod)
    {
        return p_almacen.Planificaciones.FirstOrDefault(v_planificacion => v_planificacion.Cod == p_planificacion_cod)
            ?? throw new InexistenciaException($"No existe la planificación '{p_planificacion_cod}'.");
    }

    /// <summary>
    /// El filtro que lleva la planificación.
    /// </summary>
    /// <exception cref="InexistenciaException">La planificación no lleva el filtro.</exception>
    public static PlanificacionFiltro BuscaFiltro(this Planificacion p_planificacion, string p_filtro_cod)
    {
        return p_planificacion.Filtros.FirstOrDefault(v_filtro => v_filtro.Filtro_cod == p_filtro_cod)
            ?? throw new InexistenciaException($"La planificación '{p_planificacion.Cod}' no tiene el filtro '{p_filtro_cod}'.");
    }

    /// <summary>
    /// El filtro de la configuración.
    /// </summary>
    /// <exception cref="InexistenciaException">La configuración no tiene el filtro.</exception>
    public static Filtro BuscaFiltroDeConfiguracion(this Almacen p_almacen, string p_configuracion_cod, string p_filtro_cod)
    {
        return p_almacen.Filtros.FirstOrDefault(v_filtro => v_filtro.Cod == p_filtro_cod && v_filtro.Configuracion_cod == p_configuracion_cod)
            ?? throw new InexistenciaException($"No existe el filtro '{p_filtro_cod}' en la configuración '{p_configuracion_cod}'.");
    }

    /// <summary>
    /// Nombre de la configuración de la planificación.
    /// </summary>
    public static string ConfiguracionNom(this Almacen p_almacen, Planificacion p_planificacion)
    {
        return p_almacen.Configuraciones.FirstOrDefault(v_configuracion => v_configuracion.Cod == p_planificacion.Configuracion_cod)?.Nombre ?? "";
    }

    /// <summary>
    /// Número de tareas de la planificación.
    /// </summary>
    public static int CantidadTareas(this Almacen p_almacen, Planificacion p_planificacion)
    {
        return p_almacen.Tareas.Count(v_tarea => v_tarea.Planificacion_cod == p_planificacion.Cod);
    }

    /// <summary>
    /// Copia de los filtros, para cambiarla sin tocar el almacén.
    /// </summary>
    public static List<PlanificacionFiltro> Copia(this IEnumerable<PlanificacionFiltro> p_filtros)
    {
        return p_filtros.Select(v_filtro => new PlanificacionFiltro
        {
            Filtro_cod = v_filtro.Filtro_cod,
            Valores = v_filtro.Valores.Select(v_valor => new PlanificacionFiltroValor { Campos = v_valor.Campos.ToList() }).ToList()
        }).ToList();
    }

    /// <summary>
    /// Comprueba los datos de una planificación de la configuración dada.
    /// </summary>
    /// <exception cref="ParametrosIncorrectosException">Falta el nombre, pasa de 40 caracteres, el fin es anterior al inicio, un filtro se repite o sus valores no le encajan.</exception>
    /// <exception cref="InexistenciaException">Un filtro no es de la configuración.</exception>
    public static void Comprueba(this Almacen p_almacen, string p_configuracion_cod, string? p_nombre, DateOnly p_inicio, DateOnly p_fin, List<PlanificacionFiltro>? p_filtros)
    {
        if (string.IsNullOrEmpty(p_nombre) || p_nombre.Length > 40)
        {
            throw new ParametrosIncorrectosException("El nombre es obligatorio y tiene a lo sumo 40 caracteres.");
        }
        if (p_fin < p_inicio)
        {
            throw new ParametrosIncorrectosException("El fin es anterior al inicio.");
        }
        if (p_filtros == null || p_filtros.Any(v_filtro => v_filtro == null))
        {
            throw new ParametrosIncorrectosException("Faltan los filtros.");
        }
        foreach (PlanificacionFiltro v_filtro in p_filtros)
        {
            if (p_filtros.Count(v_otro => v_otro.Filtro_cod == v_filtro.Filtro_cod) > 1)
            {
                throw new ParametrosIncorrectosException($"El filtro '{v_filtro.Filtro_cod}' está repetido.");
            }
            CompruebaValores(p_almacen.BuscaFiltroDeConfiguracion(p_configuracion_cod, v_filtro.Filtro_cod), v_filtro.Valores);
        }
    }

    /// <summary>
    /// Comprueba que los valores encajan en el filtro: cuántos son y un campo por campo del filtro.
    /// </summary>
    /// <exception cref="ParametrosIncorrectosException">Los valores no encajan.</exception>
    public static void CompruebaValores(Filtro p_filtro, List<PlanificacionFiltroValor>? p_valores)
    {
        if (p_valores == null || p_valores.Any(v_valor => v_valor?.Campos == null))
        {
            throw new ParametrosIncorrectosException($"Faltan los valores del filtro '{p_filtro.Cod}'.");
        }
        if (p_valores.Count < p_filtro.Cantidad_min || p_valores.Count > p_filtro.Cantidad_max)
        {
            throw new ParametrosIncorrectosException($"El filtro '{p_filtro.Cod}' lleva de {p_filtro.Cantidad_min} a {p_filtro.Cantidad_max?.ToString() ?? "cualquier número de"} valores.");
        }
        if (p_valores.Any(v_valor => v_valor.Campos.Count != p_filtro.Campos.Count))
        {
            throw new ParametrosIncorrectosException($"Cada valor del filtro '{p_filtro.Cod}' lleva {p_filtro.Campos.Count} campos.");
        }
    }
}
