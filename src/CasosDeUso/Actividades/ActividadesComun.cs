using Dalrazo.CasosDeUso.Excepciones;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades;
using Dalrazo.Planner.Api.CasosDeUso.Tareas;
using Ficha = Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades.IActividadesAsigna.Actividad;

namespace Dalrazo.Planner.Api.CasosDeUso.Actividades;

/// <summary>
/// Búsquedas y fichas comunes de los casos de uso de actividades (dentro del cerrojo del almacén).
/// </summary>
internal static class ActividadesComun
{
    /// <summary>
    /// Los datos adicionales que se piden de una actividad.
    /// </summary>
    public record Extras(bool Tarea, bool Grupos_tareas, bool Grupos_recursos, bool Recursos, bool Dependientes, bool Dependencias, bool Subtareas, bool Cargas, bool Consumos, bool Productos)
    {
        /// <summary>Todos los datos adicionales (los que devuelven las operaciones que cambian actividades).</summary>
        public static Extras Todos { get; } = new(true, true, true, true, true, true, true, true, true, true);

        /// <summary>Cada dato se incluye si se piden todos o ese en particular.</summary>
        public static Extras Crea(bool? p_extras, bool? p_tarea, bool? p_grupos_tarea, bool? p_grupos_recursos, bool? p_recursos, bool? p_dependientes, bool? p_dependencias, bool? p_subtareas, bool? p_cargas, bool? p_consumos, bool? p_productos)
        {
            bool v_todos = p_extras == true;
            return new(v_todos || p_tarea == true, v_todos || p_grupos_tarea == true, v_todos || p_grupos_recursos == true, v_todos || p_recursos == true,
                v_todos || p_dependientes == true, v_todos || p_dependencias == true, v_todos || p_subtareas == true, v_todos || p_cargas == true,
                v_todos || p_consumos == true, v_todos || p_productos == true);
        }
    }

    /// <summary>
    /// La actividad del código dado.
    /// </summary>
    /// <exception cref="InexistenciaException">No existe.</exception>
    public static Actividad Actividad(Almacen p_almacen, string p_actividad_cod)
    {
        return p_almacen.Actividades.FirstOrDefault(v_actividad => v_actividad.Cod == p_actividad_cod)
            ?? throw new InexistenciaException($"No existe la actividad '{p_actividad_cod}'.");
    }

    /// <summary>
    /// La configuración de la planificación del escenario de la actividad (null si no se halla).
    /// </summary>
    public static Configuracion? Configuracion(Almacen p_almacen, Actividad p_actividad)
    {
        string? v_planificacion_cod = p_almacen.Escenarios.FirstOrDefault(v_escenario => v_escenario.Cod == p_actividad.Escenario_cod)?.Planificacion_cod;
        string? v_configuracion_cod = p_almacen.Planificaciones.FirstOrDefault(v_planificacion => v_planificacion.Cod == v_planificacion_cod)?.Configuracion_cod;
        return p_almacen.Configuraciones.FirstOrDefault(v_configuracion => v_configuracion.Cod == v_configuracion_cod);
    }

    /// <summary>
    /// La ficha de la actividad con los datos adicionales pedidos (los demás, a null).
    /// </summary>
    public static Ficha Ficha(Almacen p_almacen, Actividad p_actividad, Extras p_extras)
    {
        Tarea? v_tarea = p_almacen.Tareas.FirstOrDefault(v_tarea => v_tarea.Cod == p_actividad.Tarea_cod);
        List<Aviso> v_avisos = p_almacen.Avisos.Where(v_aviso => v_aviso.Escenario_cod == p_actividad.Escenario_cod && v_aviso.Tarea_cod == p_actividad.Tarea_cod).ToList();
        IActividadesRecursosAsigna.Recurso[] v_recursos = p_actividad.Recursos.Select(v_recurso => Recurso(p_almacen, p_actividad, v_recurso)).ToArray();
        return new Ficha(p_actividad.Cod, p_actividad.Escenario_cod, p_actividad.Tarea_cod, p_actividad.Siguiente_cod, p_actividad.Previa_cod,
            p_actividad.Subcontratada, p_actividad.Bloqueada, v_avisos.Any(v_aviso => !v_aviso.Ignorado), v_avisos.Any(v_aviso => v_aviso.Ignorado), v_tarea?.Plazo,
            p_actividad.Inicio_min, p_actividad.Inicio_max, p_actividad.Fin_min, p_actividad.Fin_max, p_actividad.Inicio, p_actividad.Fin, p_actividad.Tiempo,
            p_extras.Tarea && v_tarea != null
                ? new Ficha.ActividadTarea(v_tarea.Cod, v_tarea.Planificacion_cod, v_tarea.Nombre, v_tarea.Descripcion, v_tarea.Imagen, v_tarea.Categoria_cod, Categoria_nom(p_almacen, v_tarea.Categoria_cod), v_tarea.Creacion, v_tarea.Plazo, v_tarea.Subcontratada, v_tarea.Datos_extra)
                : null,
            p_extras.Grupos_tareas
                ? Grupos(p_almacen, p_almacen.Grupos.Where(v_grupo => v_grupo.Tareas_cod.Contains(p_actividad.Tarea_cod)))
                : null,
            p_extras.Grupos_recursos
                ? Grupos(p_almacen, p_almacen.Grupos.Where(v_grupo => v_recursos.Any(v_recurso => v_grupo.Recursos_cod.Contains(v_recurso.Recurso_cod))))
                : null,
            p_extras.Recursos
                ? v_recursos.Select(v_recurso => new Ficha.ActividadRecurso(v_recurso.Tarea_cod, v_recurso.N_recurso, v_recurso.N_opcion, v_recurso.Tipo, v_recurso.Recurso_cod, v_recurso.Recurso_nom, v_recurso.Recurso_por, v_recurso.Recurso_des, v_recurso.Recurso_ima, v_recurso.Categoria_cod, v_recurso.Categoria_nom)).ToArray()
                : null,
            p_extras.Dependencias
                ? (v_tarea?.Dependencias_cod ?? new()).Select(v_cod => p_almacen.Tareas.FirstOrDefault(v_otra => v_otra.Cod == v_cod)).OfType<Tarea>()
                    .Select(v_otra => new Ficha.ActividadDependencia(v_otra.Cod, v_otra.Planificacion_cod, v_otra.Nombre, v_otra.Descripcion, v_otra.Imagen, v_otra.Categoria_cod, Categoria_nom(p_almacen, v_otra.Categoria_cod), v_otra.Creacion, v_otra.Plazo, v_otra.Subcontratada, v_otra.Datos_extra)).ToArray()
                : null,
            p_extras.Dependientes
                ? p_almacen.Tareas.Where(v_otra => v_otra.Dependencias_cod.Contains(p_actividad.Tarea_cod))
                    .Select(v_otra => new Ficha.ActividadDependiente(v_otra.Cod, v_otra.Planificacion_cod, v_otra.Nombre, v_otra.Descripcion, v_otra.Imagen, v_otra.Categoria_cod, Categoria_nom(p_almacen, v_otra.Categoria_cod), v_otra.Creacion, v_otra.Plazo, v_otra.Subcontratada, v_otra.Datos_extra)).ToArray()
                : null,
            p_extras.Subtareas
                ? p_actividad.Subtareas.Select(v_subtarea => Subtarea(p_almacen, p_actividad, v_subtarea))
                    .Select(v_subtarea => new Ficha.ActividadSubtarea(v_subtarea.Tarea_cod, v_subtarea.Subtarea_cod, v_subtarea.Subtarea_nom, v_subtarea.Tiempo, v_subtarea.Ajustable, (Ficha.ActividadSubtarea.ActividadSubtareaTipo)v_subtarea.Tipo)).ToArray()
                : null,
            p_extras.Cargas
                ? p_actividad.Cargas.Select(v_carga => new Ficha.ActividadCarga(v_carga.Inicio, v_carga.Fin, v_carga.Tiempo)).ToArray()
                : null,
            p_extras.Consumos
                ? (v_tarea?.Consumos ?? new()).Select(v_consumo =>
                {
                    Articulo? v_articulo = p_almacen.Articulos.FirstOrDefault(v_articulo => v_articulo.Cod == v_consumo.Articulo_cod);
                    return new Ficha.ActividadConsumo(v_consumo.Articulo_cod, v_articulo?.Nombre ?? "", v_articulo?.Descripcion, v_articulo?.Imagen, v_articulo?.Unidad ?? "", v_consumo.Cantidad);
                }).ToArray()
                : null,
            p_extras.Productos
                ? (v_tarea?.Productos ?? new()).Select(v_producto =>
                {
                    Articulo? v_articulo = p_almacen.Articulos.FirstOrDefault(v_articulo => v_articulo.Cod == v_producto.Articulo_cod);
                    return new Ficha.ActividadProducto(v_producto.Articulo_cod, v_articulo?.Nombre ?? "", v_articulo?.Descripcion, v_articulo?.Imagen, v_articulo?.Unidad ?? "", v_producto.Cantidad);
                }).ToArray()
                : null);
    }

    /// <summary>
    /// El recurso elegido en la actividad, con los datos de la necesidad de su tarea, de la opción
    /// y del recurso.
    /// </summary>
    public static IActividadesRecursosAsigna.Recurso Recurso(Almacen p_almacen, Actividad p_actividad, ActividadRecurso p_recurso)
    {
        TareaRecurso? v_necesidad = p_almacen.Tareas.FirstOrDefault(v_tarea => v_tarea.Cod == p_actividad.Tarea_cod)?.Recursos.FirstOrDefault(v_necesidad => v_necesidad.N_recurso == p_recurso.N_recurso);
        TareaRecursoOpcion? v_opcion = v_necesidad?.Opciones.FirstOrDefault(v_opcion => v_opcion.N_opcion == p_recurso.N_opcion);
        Recurso? v_recurso = p_almacen.Recursos.FirstOrDefault(v_recurso => v_recurso.Cod == v_opcion?.Recurso_cod);
        return new IActividadesRecursosAsigna.Recurso(p_actividad.Tarea_cod, p_recurso.N_recurso, p_recurso.N_opcion, v_necesidad?.Tipo ?? "", v_opcion?.Recurso_cod ?? "",
            v_recurso?.Nombre ?? "", v_opcion?.Porcentaje ?? 0, v_recurso?.Descripcion, v_recurso?.Imagen, v_recurso?.Categoria_cod ?? "", Categoria_nom(p_almacen, v_recurso?.Categoria_cod));
    }

    /// <summary>
    /// La subtarea de la actividad con el nombre, Ajustable y Tipo de su clase de subtarea.
    /// </summary>
    public static IActividadesSubtareasAsigna.Subtarea Subtarea(Almacen p_almacen, Actividad p_actividad, ActividadSubtarea p_subtarea)
    {
        Subtarea? v_clase = p_almacen.Subtareas.FirstOrDefault(v_clase => v_clase.Cod == p_subtarea.Subtarea_cod);
        return new IActividadesSubtareasAsigna.Subtarea(p_actividad.Tarea_cod, p_subtarea.Subtarea_cod, v_clase?.Nombre ?? "", p_subtarea.Tiempo, v_clase?.Ajustable ?? false,
            Enum.TryParse(v_clase?.Tipo, out IActividadesSubtareasAsigna.Subtarea.SubtareaTipo v_tipo) ? v_tipo : IActividadesSubtareasAsigna.Subtarea.SubtareaTipo.Unica);
    }

    /// <summary>
    /// El recurso de la actividad para la necesidad de recurso dada de su tarea.
    /// </summary>
    /// <exception cref="InexistenciaException">La actividad no tiene opción elegida para esa necesidad.</exception>
    public static ActividadRecurso RecursoDeActividad(Actividad p_actividad, int p_n_recurso)
    {
        return p_actividad.Recursos.FirstOrDefault(v_recurso => v_recurso.N_recurso == p_n_recurso)
            ?? throw new InexistenciaException($"La actividad '{p_actividad.Cod}' no tiene el recurso {p_n_recurso}.");
    }

    /// <summary>
    /// Elige en la actividad la opción dada para una necesidad de recurso de su tarea.
    /// </summary>
    /// <exception cref="InexistenciaException">La tarea no tiene esa necesidad o la necesidad no tiene esa opción.</exception>
    public static ActividadRecurso EligeRecurso(Almacen p_almacen, Actividad p_actividad, int p_n_recurso, int p_n_opcion)
    {
        TareaRecurso v_necesidad = p_almacen.Tareas.FirstOrDefault(v_tarea => v_tarea.Cod == p_actividad.Tarea_cod)?.Recursos.FirstOrDefault(v_necesidad => v_necesidad.N_recurso == p_n_recurso)
            ?? throw new InexistenciaException($"La tarea '{p_actividad.Tarea_cod}' no tiene el recurso {p_n_recurso}.");
        if (!v_necesidad.Opciones.Any(v_opcion => v_opcion.N_opcion == p_n_opcion))
        {
            throw new InexistenciaException($"El recurso {p_n_recurso} de la tarea '{p_actividad.Tarea_cod}' no tiene la opción {p_n_opcion}.");
        }
        ActividadRecurso? v_recurso = p_actividad.Recursos.FirstOrDefault(v_recurso => v_recurso.N_recurso == p_n_recurso);
        if (v_recurso == null)
        {
            v_recurso = new ActividadRecurso { N_recurso = p_n_recurso };
            p_actividad.Recursos.Add(v_recurso);
        }
        v_recurso.N_opcion = p_n_opcion;
        return v_recurso;
    }

    /// <summary>
    /// La subtarea de la actividad del código dado.
    /// </summary>
    /// <exception cref="InexistenciaException">La actividad no tiene esa subtarea.</exception>
    public static ActividadSubtarea SubtareaDeActividad(Actividad p_actividad, string p_subtarea_cod)
    {
        return p_actividad.Subtareas.FirstOrDefault(v_subtarea => v_subtarea.Subtarea_cod == p_subtarea_cod)
            ?? throw new InexistenciaException($"La actividad '{p_actividad.Cod}' no tiene la subtarea '{p_subtarea_cod}'.");
    }

    /// <summary>
    /// Asigna el tiempo de una subtarea de la actividad; la diferencia pasa al tiempo de la actividad.
    /// </summary>
    /// <exception cref="OperacionDenegadaException">La clase de subtarea no es ajustable.</exception>
    /// <exception cref="ParametrosIncorrectosException">El tiempo es negativo.</exception>
    public static void AsignaTiempo(Almacen p_almacen, Actividad p_actividad, ActividadSubtarea p_subtarea, decimal p_tiempo)
    {
        if (p_almacen.Subtareas.FirstOrDefault(v_clase => v_clase.Cod == p_subtarea.Subtarea_cod) is { Ajustable: false })
        {
            throw new OperacionDenegadaException($"El tiempo de la subtarea '{p_subtarea.Subtarea_cod}' no es ajustable.");
        }
        if (p_tiempo < 0)
        {
            throw new ParametrosIncorrectosException("El tiempo no puede ser negativo.");
        }
        p_actividad.Tiempo += p_tiempo - p_subtarea.Tiempo;
        p_subtarea.Tiempo = p_tiempo;
    }

    /// <summary>
    /// Los datos que se asignan a una actividad (los de IActividadesAsigna); PATCH se aplica sobre ellos.
    /// </summary>
    public class Asignables
    {
        public string? Siguiente_cod { get; set; }
        public string? Previa_cod { get; set; }
        public bool Subcontratada { get; set; }
        public bool Bloqueada { get; set; }
        public DateTime? Inicio_min { get; set; }
        public DateTime? Inicio_max { get; set; }
        public DateTime? Fin_min { get; set; }
        public DateTime? Fin_max { get; set; }
        public IActividadesAsigna.ActividadTarea? Tarea { get; set; }
    }

    /// <summary>
    /// Asigna los datos a la actividad y, si vienen los de la tarea, a su tarea.
    /// </summary>
    /// <exception cref="InexistenciaException">La previa o la siguiente no es del escenario, o la categoría no es de la configuración.</exception>
    /// <exception cref="ParametrosIncorrectosException">La categoría es de recursos o grupal.</exception>
    public static void Asigna(Almacen p_almacen, Actividad p_actividad, Asignables p_datos)
    {
        foreach (string? v_cod in new[] { p_datos.Siguiente_cod, p_datos.Previa_cod })
        {
            if (v_cod != null && !p_almacen.Actividades.Any(v_otra => v_otra.Cod == v_cod && v_otra.Escenario_cod == p_actividad.Escenario_cod))
            {
                throw new InexistenciaException($"No existe la actividad '{v_cod}' en el escenario.");
            }
        }
        if (p_datos.Tarea != null)
        {
            Tarea v_tarea = p_almacen.Tareas.FirstOrDefault(v_tarea => v_tarea.Cod == p_actividad.Tarea_cod)
                ?? throw new InexistenciaException($"No existe la tarea '{p_actividad.Tarea_cod}'.");
            p_almacen.DameCategoriaDeTarea(p_almacen.DamePlanificacion(v_tarea.Planificacion_cod), p_datos.Tarea.Categoria_cod);
            v_tarea.Nombre = p_datos.Tarea.Nombre;
            v_tarea.Descripcion = p_datos.Tarea.Descripcion;
            v_tarea.Imagen = p_datos.Tarea.Imagen;
            v_tarea.Categoria_cod = p_datos.Tarea.Categoria_cod;
            v_tarea.Creacion = p_datos.Tarea.Creacion;
            v_tarea.Plazo = p_datos.Tarea.Plazo;
            v_tarea.Subcontratada = p_datos.Tarea.Subcontratada;
            v_tarea.Datos_extra = p_datos.Tarea.Datos_extra;
        }
        p_actividad.Siguiente_cod = p_datos.Siguiente_cod;
        p_actividad.Previa_cod = p_datos.Previa_cod;
        p_actividad.Subcontratada = p_datos.Subcontratada;
        p_actividad.Bloqueada = p_datos.Bloqueada;
        p_actividad.Inicio_min = p_datos.Inicio_min;
        p_actividad.Inicio_max = p_datos.Inicio_max;
        p_actividad.Fin_min = p_datos.Fin_min;
        p_actividad.Fin_max = p_datos.Fin_max;
    }

    private static Ficha.ActividadGrupo[] Grupos(Almacen p_almacen, IEnumerable<Grupo> p_grupos)
    {
        return p_grupos.Select(v_grupo => new Ficha.ActividadGrupo(v_grupo.Cod, v_grupo.Planificacion_cod, v_grupo.Nombre, v_grupo.Descripcion, v_grupo.Imagen, v_grupo.Categoria_cod, Categoria_nom(p_almacen, v_grupo.Categoria_cod), v_grupo.Datos_extra)).ToArray();
    }

    private static string Categoria_nom(Almacen p_almacen, string? p_categoria_cod)
    {
        return p_almacen.Categorias.FirstOrDefault(v_categoria => v_categoria.Cod == p_categoria_cod)?.Nombre ?? "";
    }
}
