using System.Text.Json;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Planificaciones;

namespace Dalrazo.Planner.Api.CasosDeUso.Planificaciones;

/// <summary>
/// Carga la planificación del sistema de producción, que aquí sustituye un fichero JSON (el ajuste
/// Planner:Produccion, relativo a la raíz del contenido): por código de planificación, las listas
/// de sus tareas, recursos y grupos que ningún punto de acceso escribe. Cada tarea, recurso o grupo
/// de la planificación que el fichero nombra recibe esas listas; los demás conservan las suyas.
/// Una planificación que el fichero no nombra (o sin fichero) no carga nada, pero queda cargada.
/// </summary>
public class PlanificacionesRecarga : IPlanificacionesRecarga
{
    private readonly Almacen _almacen;
    private readonly IHostEnvironment _entorno;

    public PlanificacionesRecarga(Almacen p_almacen, IHostEnvironment p_entorno)
    {
        _almacen = p_almacen;
        _entorno = p_entorno;
    }

    public async Task EjecutaAsync(string p_planificacion_cod)
    {
        lock (_almacen.Cerrojo)
        {
            _almacen.BuscaPlanificacion(p_planificacion_cod);
        }
        Dictionary<string, Produccion>? v_produccion = null;
        if (_almacen.Opciones.Produccion != null)
        {
            string v_ruta = Path.Combine(_entorno.ContentRootPath, _almacen.Opciones.Produccion);
            if (File.Exists(v_ruta))
            {
                await using FileStream v_fichero = File.OpenRead(v_ruta);
                v_produccion = await JsonSerializer.DeserializeAsync<Dictionary<string, Produccion>>(v_fichero);
            }
        }
        lock (_almacen.Cerrojo)
        {
            Planificacion v_planificacion = _almacen.BuscaPlanificacion(p_planificacion_cod);
            if (v_produccion != null && v_produccion.TryGetValue(v_planificacion.Cod, out Produccion? v_datos) && v_datos != null)
            {
                foreach ((string v_cod, Tarea v_cargada) in v_datos.Tareas ?? new())
                {
                    Tarea? v_tarea = _almacen.Tareas.FirstOrDefault(v_tarea => v_tarea.Cod == v_cod && v_tarea.Planificacion_cod == v_planificacion.Cod);
                    if (v_tarea != null && v_cargada != null)
                    {
                        v_tarea.Recursos = v_cargada.Recursos ?? new();
                        v_tarea.Dependencias_cod = v_cargada.Dependencias_cod ?? new();
                        v_tarea.Consumos = v_cargada.Consumos ?? new();
                        v_tarea.Productos = v_cargada.Productos ?? new();
                        v_tarea.Subtareas = v_cargada.Subtareas ?? new();
                    }
                }
                foreach ((string v_cod, Recurso v_cargado) in v_datos.Recursos ?? new())
                {
                    Recurso? v_recurso = _almacen.Recursos.FirstOrDefault(v_recurso => v_recurso.Cod == v_cod && v_recurso.Planificacion_cod == v_planificacion.Cod);
                    if (v_recurso != null && v_cargado != null)
                    {
                        v_recurso.Capacidades = v_cargado.Capacidades ?? new();
                    }
                }
                foreach ((string v_cod, Grupo v_cargado) in v_datos.Grupos ?? new())
                {
                    Grupo? v_grupo = _almacen.Grupos.FirstOrDefault(v_grupo => v_grupo.Cod == v_cod && v_grupo.Planificacion_cod == v_planificacion.Cod);
                    if (v_grupo != null && v_cargado != null)
                    {
                        v_grupo.Tareas_cod = v_cargado.Tareas_cod ?? new();
                        v_grupo.Recursos_cod = v_cargado.Recursos_cod ?? new();
                    }
                }
            }
            v_planificacion.Cargada = DateTime.Now;
            v_planificacion.Estado = PlanificacionesComun.SinAplicar;
        }
    }

    /// <summary>
    /// Lo que el fichero trae de una planificación, por código de tarea, recurso y grupo.
    /// </summary>
    public class Produccion
    {
        public Dictionary<string, Tarea>? Tareas { get; set; }
        public Dictionary<string, Recurso>? Recursos { get; set; }
        public Dictionary<string, Grupo>? Grupos { get; set; }
    }
}
