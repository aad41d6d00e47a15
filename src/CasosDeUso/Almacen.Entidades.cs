using System.ComponentModel.DataAnnotations;

namespace Dalrazo.Planner.Api.CasosDeUso;

/// <summary>The in-memory store: one collection per top-level entity (users, modes and rules come from settings).</summary>
public partial class Almacen
{
    /// <summary>Configurations.</summary>
    public List<Configuracion> Configuraciones { get; } = new();

    /// <summary>Companies.</summary>
    public List<Empresa> Empresas { get; } = new();

    /// <summary>Users' settings.</summary>
    public List<Ajuste> Ajustes { get; } = new();

    /// <summary>Categories of the configurations.</summary>
    public List<Categoria> Categorias { get; } = new();

    /// <summary>Subtask kinds of the configurations.</summary>
    public List<Subtarea> Subtareas { get; } = new();

    /// <summary>Filters of the configurations.</summary>
    public List<Filtro> Filtros { get; } = new();

    /// <summary>Options of the configuration filters.</summary>
    public List<FiltroOpcion> FiltrosOpciones { get; } = new();

    /// <summary>A company's own options of the configuration filters.</summary>
    public List<EmpresaFiltroOpcion> EmpresasFiltrosOpciones { get; } = new();

    /// <summary>Plans of the companies.</summary>
    public List<Planificacion> Planificaciones { get; } = new();

    /// <summary>Articles of the plans.</summary>
    public List<Articulo> Articulos { get; } = new();

    /// <summary>Resources of the plans.</summary>
    public List<Recurso> Recursos { get; } = new();

    /// <summary>Tasks of the plans.</summary>
    public List<Tarea> Tareas { get; } = new();

    /// <summary>Groups of tasks or resources of the plans.</summary>
    public List<Grupo> Grupos { get; } = new();

    /// <summary>Planning scenarios of the plans.</summary>
    public List<Escenario> Escenarios { get; } = new();

    /// <summary>Activities of the scenarios.</summary>
    public List<Actividad> Actividades { get; } = new();

    /// <summary>Warnings of the scenarios.</summary>
    public List<Aviso> Avisos { get; } = new();
}

/// <summary>A configuration; Modo_cod and Reglas_cod name entries of the settings' catalogs.</summary>
public partial class Configuracion
{
    /// <summary>Code.</summary>
    public string Cod { get; set; } = "";
    /// <summary>Name.</summary>
    public string Nombre { get; set; } = "";
    /// <summary>Planning mode code.</summary>
    public string Modo_cod { get; set; } = "";
    /// <summary>Planning rule codes.</summary>
    public List<string> Reglas_cod { get; set; } = new();
    /// <summary>Whether activities may be split.</summary>
    public bool Particion { get; set; }
    /// <summary>First day of the week: "Lunes" or "Domingo".</summary>
    public string Semana { get; set; } = "";
}

/// <summary>A company; Configuracion_nom is read from its configuration.</summary>
public partial class Empresa
{
    /// <summary>Code.</summary>
    public string Cod { get; set; } = "";
    /// <summary>Name.</summary>
    public string Nombre { get; set; } = "";
    /// <summary>Configuration code.</summary>
    public string Configuracion_cod { get; set; } = "";
    /// <summary>Free extra data.</summary>
    public Dictionary<string, string>? Datos_extra { get; set; }
    /// <summary>Codes of the users linked to the company.</summary>
    public List<string> Usuarios_cod { get; set; } = new();
}

/// <summary>A user's setting; its code is unique within the user.</summary>
public partial class Ajuste
{
    /// <summary>Code, given by the route.</summary>
    public string Cod { get; set; } = "";
    /// <summary>Owner user code.</summary>
    public string Usuario_cod { get; set; } = "";
    /// <summary>Free JSON data, stored and returned as given.</summary>
    public object? Datos { get; set; }
}

/// <summary>A category of a configuration.</summary>
public partial class Categoria
{
    /// <summary>Code.</summary>
    public string Cod { get; set; } = "";
    /// <summary>Configuration code.</summary>
    public string Configuracion_cod { get; set; } = "";
    /// <summary>Name.</summary>
    public string Nombre { get; set; } = "";
    /// <summary>Kind: "Tarea" or "Recurso".</summary>
    public string Tipo { get; set; } = "";
    /// <summary>Whether the category is for groups.</summary>
    public bool Grupal { get; set; }
    /// <summary>Free extra data.</summary>
    public Dictionary<string, string>? Datos_extra { get; set; }
}

/// <summary>A subtask kind of a configuration.</summary>
public partial class Subtarea
{
    /// <summary>Code.</summary>
    public string Cod { get; set; } = "";
    /// <summary>Configuration code.</summary>
    public string Configuracion_cod { get; set; } = "";
    /// <summary>Name.</summary>
    public string Nombre { get; set; } = "";
    /// <summary>Whether its time can be adjusted.</summary>
    public bool Ajustable { get; set; }
    /// <summary>Kind: "Unica", "Inicial" or "Diaria".</summary>
    public string Tipo { get; set; } = "";
    /// <summary>Free extra data.</summary>
    public Dictionary<string, string>? Datos_extra { get; set; }
}

/// <summary>A filter of a configuration.</summary>
public partial class Filtro
{
    /// <summary>Code.</summary>
    public string Cod { get; set; } = "";
    /// <summary>Configuration code.</summary>
    public string Configuracion_cod { get; set; } = "";
    /// <summary>Name.</summary>
    public string Nombre { get; set; } = "";
    /// <summary>Section of the list where the filter shows.</summary>
    public int Seccion { get; set; }
    /// <summary>Label of the section.</summary>
    public string? Etiqueta_seccion { get; set; }
    /// <summary>Label of the filter.</summary>
    public string? Etiqueta { get; set; }
    /// <summary>Kind of values: "Libres", "ListadoConfiguracion" or "ListadoEmpresa".</summary>
    public string Tipo_valores { get; set; } = "";
    /// <summary>Least number of values.</summary>
    public int Cantidad_min { get; set; }
    /// <summary>Most number of values; null means no limit.</summary>
    public int? Cantidad_max { get; set; }
    /// <summary>Whether the filter can be repeated.</summary>
    public bool Repetible { get; set; }
    /// <summary>Fields of each value.</summary>
    public List<FiltroCampo> Campos { get; set; } = new();
}

/// <summary>A field of a filter.</summary>
public partial class FiltroCampo
{
    /// <summary>Name.</summary>
    public string Nombre { get; set; } = "";
    /// <summary>Label.</summary>
    [Required, MaxLength(100)]
    public string Etiqueta { get; set; } = "";
    /// <summary>Whether the field may be empty.</summary>
    public bool Nullable { get; set; }
    /// <summary>Kind: "Texto", "Numerico", "FechaHora", "Fecha", "Hora" or "Booleano".</summary>
    public string Tipo { get; set; } = "";
    /// <summary>Least text length.</summary>
    public int? Longitud_min { get; set; }
    /// <summary>Most text length.</summary>
    public int? Longitud_max { get; set; }
    /// <summary>Scale of a number.</summary>
    public int? Precision { get; set; }
    /// <summary>Least value.</summary>
    public object? Valor_min { get; set; }
    /// <summary>Most value.</summary>
    public object? Valor_max { get; set; }
    /// <summary>JavaScript pattern of the value.</summary>
    [MaxLength(200)]
    public string? Patron { get; set; }
}

/// <summary>An option of a configuration filter, numbered within its filter.</summary>
public partial class FiltroOpcion
{
    /// <summary>Filter code.</summary>
    public string Filtro_cod { get; set; } = "";
    /// <summary>Number within the filter.</summary>
    public int N_opcion { get; set; }
    /// <summary>Values of the option's fields.</summary>
    public List<FiltroOpcionCampo> Campos { get; set; } = new();
}

/// <summary>A company's own option of a configuration filter, numbered within the company and filter.</summary>
public partial class EmpresaFiltroOpcion
{
    /// <summary>Company code.</summary>
    public string Empresa_cod { get; set; } = "";
    /// <summary>Filter code.</summary>
    public string Filtro_cod { get; set; } = "";
    /// <summary>Number within the company and filter.</summary>
    public int N_opcion { get; set; }
    /// <summary>Values of the option's fields.</summary>
    public List<FiltroOpcionCampo> Campos { get; set; } = new();
}

/// <summary>The value of one field of a filter option.</summary>
public partial class FiltroOpcionCampo
{
    /// <summary>Field name.</summary>
    public string Nombre { get; set; } = "";
    /// <summary>Value.</summary>
    public object? Valor { get; set; }
}

/// <summary>A plan of a company; Configuracion_nom and Cantidad_tareas are computed.</summary>
public partial class Planificacion
{
    /// <summary>Code.</summary>
    public string Cod { get; set; } = "";
    /// <summary>Company code.</summary>
    public string Empresa_cod { get; set; } = "";
    /// <summary>Configuration code, taken from the company.</summary>
    public string Configuracion_cod { get; set; } = "";
    /// <summary>Name.</summary>
    public string Nombre { get; set; } = "";
    /// <summary>First day.</summary>
    public DateOnly Inicio { get; set; }
    /// <summary>Last day.</summary>
    public DateOnly Fin { get; set; }
    /// <summary>Instant of the last load.</summary>
    public DateTime? Cargada { get; set; }
    /// <summary>Instant of the last application.</summary>
    public DateTime? Aplicada { get; set; }
    /// <summary>Code of the applied scenario.</summary>
    public string? Escenario_cod { get; set; }
    /// <summary>State: "Cargando", "SinAplicar", "Aplicando" or "Aplicada".</summary>
    public string Estado { get; set; } = "";
    /// <summary>Configuration filters with their chosen values.</summary>
    public List<PlanificacionFiltro> Filtros { get; set; } = new();
}

/// <summary>A configuration filter of a plan with its chosen values.</summary>
public partial class PlanificacionFiltro
{
    /// <summary>Filter code.</summary>
    public string Filtro_cod { get; set; } = "";
    /// <summary>Chosen values.</summary>
    public List<PlanificacionFiltroValor> Valores { get; set; } = new();
}

/// <summary>One chosen value of a plan filter, one entry per filter field.</summary>
public partial class PlanificacionFiltroValor
{
    /// <summary>Field values, in the filter's field order.</summary>
    public List<object?> Campos { get; set; } = new();
}

/// <summary>An article of a plan.</summary>
public partial class Articulo
{
    /// <summary>Code.</summary>
    public string Cod { get; set; } = "";
    /// <summary>Plan code.</summary>
    public string Planificacion_cod { get; set; } = "";
    /// <summary>Name.</summary>
    public string Nombre { get; set; } = "";
    /// <summary>Description.</summary>
    public string? Descripcion { get; set; }
    /// <summary>Image.</summary>
    public string? Imagen { get; set; }
    /// <summary>Unit.</summary>
    public string Unidad { get; set; } = "";
    /// <summary>Free extra data.</summary>
    public Dictionary<string, string>? Datos_extra { get; set; }
}

/// <summary>A resource of a plan; Inicio, Fin and Tiempo are computed from its capacities.</summary>
public partial class Recurso
{
    /// <summary>Code.</summary>
    public string Cod { get; set; } = "";
    /// <summary>Plan code.</summary>
    public string Planificacion_cod { get; set; } = "";
    /// <summary>Name.</summary>
    public string Nombre { get; set; } = "";
    /// <summary>Description.</summary>
    public string? Descripcion { get; set; }
    /// <summary>Image.</summary>
    public string? Imagen { get; set; }
    /// <summary>Category code.</summary>
    public string Categoria_cod { get; set; } = "";
    /// <summary>Free extra data.</summary>
    public Dictionary<string, string>? Datos_extra { get; set; }
    /// <summary>Capacities, brought by the plan's load.</summary>
    public List<RecursoCapacidad> Capacidades { get; set; } = new();
}

/// <summary>A span of time a resource is available.</summary>
public partial class RecursoCapacidad
{
    /// <summary>Start.</summary>
    public DateTime Inicio { get; set; }
    /// <summary>End.</summary>
    public DateTime Fin { get; set; }
    /// <summary>Available time in minutes.</summary>
    public decimal Tiempo { get; set; }
}

/// <summary>A task of a plan; its sub-lists are brought by the plan's load.</summary>
public partial class Tarea
{
    /// <summary>Code.</summary>
    public string Cod { get; set; } = "";
    /// <summary>Plan code.</summary>
    public string Planificacion_cod { get; set; } = "";
    /// <summary>Name.</summary>
    public string Nombre { get; set; } = "";
    /// <summary>Description.</summary>
    public string? Descripcion { get; set; }
    /// <summary>Image.</summary>
    public string? Imagen { get; set; }
    /// <summary>Category code.</summary>
    public string Categoria_cod { get; set; } = "";
    /// <summary>Instant of creation.</summary>
    public DateTime Creacion { get; set; }
    /// <summary>Deadline.</summary>
    public DateTime? Plazo { get; set; }
    /// <summary>Whether the task is subcontracted.</summary>
    public bool Subcontratada { get; set; }
    /// <summary>Free extra data.</summary>
    public Dictionary<string, string>? Datos_extra { get; set; }
    /// <summary>Resources the task needs, each with its options.</summary>
    public List<TareaRecurso> Recursos { get; set; } = new();
    /// <summary>Codes of the tasks this one depends on (dependents are the reverse).</summary>
    public List<string> Dependencias_cod { get; set; } = new();
    /// <summary>Articles the task consumes.</summary>
    public List<TareaConsumo> Consumos { get; set; } = new();
    /// <summary>Articles the task produces.</summary>
    public List<TareaProducto> Productos { get; set; } = new();
    /// <summary>Subtasks with their times.</summary>
    public List<TareaSubtarea> Subtareas { get; set; } = new();
}

/// <summary>A resource a task needs, numbered within the task.</summary>
public partial class TareaRecurso
{
    /// <summary>Number within the task.</summary>
    public int N_recurso { get; set; }
    /// <summary>Kind of resource (free text).</summary>
    public string Tipo { get; set; } = "";
    /// <summary>Number of the default option; null when none is chosen.</summary>
    public int? N_opcion_por_defecto { get; set; }
    /// <summary>Resources that can fill this need.</summary>
    public List<TareaRecursoOpcion> Opciones { get; set; } = new();
}

/// <summary>An option of a task's resource need, numbered within it.</summary>
public partial class TareaRecursoOpcion
{
    /// <summary>Number within the resource need.</summary>
    public int N_opcion { get; set; }
    /// <summary>Resource code.</summary>
    public string Recurso_cod { get; set; } = "";
    /// <summary>Share of the resource used, from 0 to 1.</summary>
    public decimal Porcentaje { get; set; } = 1m;
}

/// <summary>An article a task consumes.</summary>
public partial class TareaConsumo
{
    /// <summary>Article code.</summary>
    public string Articulo_cod { get; set; } = "";
    /// <summary>Quantity.</summary>
    public decimal Cantidad { get; set; }
}

/// <summary>An article a task produces.</summary>
public partial class TareaProducto
{
    /// <summary>Article code.</summary>
    public string Articulo_cod { get; set; } = "";
    /// <summary>Quantity.</summary>
    public decimal Cantidad { get; set; }
}

/// <summary>A subtask of a task.</summary>
public partial class TareaSubtarea
{
    /// <summary>Subtask kind code.</summary>
    public string Subtarea_cod { get; set; } = "";
    /// <summary>Time in minutes.</summary>
    public decimal Tiempo { get; set; }
}

/// <summary>A group of tasks or resources of a plan, as its category's Tipo says.</summary>
public partial class Grupo
{
    /// <summary>Code.</summary>
    public string Cod { get; set; } = "";
    /// <summary>Plan code.</summary>
    public string Planificacion_cod { get; set; } = "";
    /// <summary>Name.</summary>
    public string Nombre { get; set; } = "";
    /// <summary>Description.</summary>
    public string? Descripcion { get; set; }
    /// <summary>Image.</summary>
    public string? Imagen { get; set; }
    /// <summary>Category code.</summary>
    public string Categoria_cod { get; set; } = "";
    /// <summary>Free extra data.</summary>
    public Dictionary<string, string>? Datos_extra { get; set; }
    /// <summary>Codes of the member tasks, brought by the plan's load.</summary>
    public List<string> Tareas_cod { get; set; } = new();
    /// <summary>Codes of the member resources, brought by the plan's load.</summary>
    public List<string> Recursos_cod { get; set; } = new();
}

/// <summary>A planning scenario of a plan.</summary>
public partial class Escenario
{
    /// <summary>Code.</summary>
    public string Cod { get; set; } = "";
    /// <summary>Plan code.</summary>
    public string Planificacion_cod { get; set; } = "";
    /// <summary>Name.</summary>
    public string Nombre { get; set; } = "";
    /// <summary>Planning mode code.</summary>
    public string Modo_cod { get; set; } = "";
    /// <summary>Planning rule codes.</summary>
    public List<string> Reglas_cod { get; set; } = new();
    /// <summary>State: "Planificando", "Planificado" or "Aplicando".</summary>
    public string Estado { get; set; } = "";
}

/// <summary>An activity of a scenario for a task; task data, groups, dependencies, consumptions, products and warning flags are computed.</summary>
public partial class Actividad
{
    /// <summary>Code.</summary>
    public string Cod { get; set; } = "";
    /// <summary>Scenario code.</summary>
    public string Escenario_cod { get; set; } = "";
    /// <summary>Task code.</summary>
    public string Tarea_cod { get; set; } = "";
    /// <summary>Code of the next activity.</summary>
    public string? Siguiente_cod { get; set; }
    /// <summary>Code of the previous activity.</summary>
    public string? Previa_cod { get; set; }
    /// <summary>Whether the activity is subcontracted.</summary>
    public bool Subcontratada { get; set; }
    /// <summary>Whether the activity is locked against replanning.</summary>
    public bool Bloqueada { get; set; }
    /// <summary>Earliest start.</summary>
    public DateTime? Inicio_min { get; set; }
    /// <summary>Latest start.</summary>
    public DateTime? Inicio_max { get; set; }
    /// <summary>Earliest end.</summary>
    public DateTime? Fin_min { get; set; }
    /// <summary>Latest end.</summary>
    public DateTime? Fin_max { get; set; }
    /// <summary>Start.</summary>
    public DateTime? Inicio { get; set; }
    /// <summary>End.</summary>
    public DateTime? Fin { get; set; }
    /// <summary>Time in minutes.</summary>
    public decimal Tiempo { get; set; }
    /// <summary>The task's resource needs with the chosen options.</summary>
    public List<ActividadRecurso> Recursos { get; set; } = new();
    /// <summary>Subtasks with their times.</summary>
    public List<ActividadSubtarea> Subtareas { get; set; } = new();
    /// <summary>Loads of the activity.</summary>
    public List<ActividadCarga> Cargas { get; set; } = new();
}

/// <summary>The option chosen for one of the task's resource needs.</summary>
public partial class ActividadRecurso
{
    /// <summary>Number of the task's resource need.</summary>
    public int N_recurso { get; set; }
    /// <summary>Number of the chosen option.</summary>
    public int N_opcion { get; set; }
}

/// <summary>A subtask of an activity; name, Ajustable and Tipo come from the subtask kind.</summary>
public partial class ActividadSubtarea
{
    /// <summary>Subtask kind code.</summary>
    public string Subtarea_cod { get; set; } = "";
    /// <summary>Time in minutes.</summary>
    public decimal Tiempo { get; set; }
}

/// <summary>A load of an activity over a span of time.</summary>
public partial class ActividadCarga
{
    /// <summary>Start.</summary>
    public DateTime Inicio { get; set; }
    /// <summary>End.</summary>
    public DateTime Fin { get; set; }
    /// <summary>Time in minutes.</summary>
    public decimal Tiempo { get; set; }
}

/// <summary>A warning of a scenario; Tarea_nom is read from the task.</summary>
public partial class Aviso
{
    /// <summary>Code.</summary>
    public string Cod { get; set; } = "";
    /// <summary>Scenario code.</summary>
    public string Escenario_cod { get; set; } = "";
    /// <summary>Kind: "Incapacidad", "Retraso", "Sobrecarga", "Carencia" or "Dependencia".</summary>
    public string Tipo { get; set; } = "";
    /// <summary>Title.</summary>
    public string Titulo { get; set; } = "";
    /// <summary>Subtitle.</summary>
    public string Subtitulo { get; set; } = "";
    /// <summary>Task code.</summary>
    public string? Tarea_cod { get; set; }
    /// <summary>Resource code.</summary>
    public string? Recurso_cod { get; set; }
    /// <summary>Article code.</summary>
    public string? Articulo_cod { get; set; }
    /// <summary>Instant the warning refers to.</summary>
    public DateTime Fecha { get; set; }
    /// <summary>Description.</summary>
    public string Descripcion { get; set; } = "";
    /// <summary>Suggested solution.</summary>
    public string Solucion { get; set; } = "";
    /// <summary>Whether the warning is ignored.</summary>
    public bool Ignorado { get; set; }
}
