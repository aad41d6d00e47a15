/*
 * Tests the task and group endpoints of the HTTP API, and the per-task sub-lists: resources and
 * their options, dependencies both ways, consumptions, products, subtasks and group membership.
 * Plain fields are created and changed through POST and PUT. The sub-lists and group members come
 * only from a load sent with `RecargaAsync`, which the tests then read back through GET routes.
 * xUnit builds a new test class for each test, so each test gets a fresh client from the shared
 * `Programa`. Each test also builds its own configuration and planning with
 * `CreaPlanificacionAsync`, so lists hold only what that test made. The last tests check the 404
 * and 400 answers.
 */
using System.Net;
using System.Net.Http.Json;
using System.Text.Json;

namespace Dalrazo.Planner.Api.Tests;

/// <summary>
/// Tareas de una planificación y sus sub-listas (que trae la carga), grupos de tareas y de recursos.
/// </summary>
public class TareasTests : IClassFixture<Programa>
{
    private readonly Programa _programa;
    /// <summary>
    /// Made once in the constructor from the shared fixture; every helper and test sends its
    /// requests through it.
    /// </summary>
    private readonly HttpClient _cliente;

    public TareasTests(Programa p_programa)
    {
        _programa = p_programa;
        _cliente = p_programa.Cliente();
    }

    /// <summary>
    /// Códigos de una planificación creada con la API y de su configuración y categorías.
    /// </summary>
    private record Plan(string Planificacion, string Configuracion, string Fabricacion, string Maquinas, string Secciones, string Familias);

    /// <summary>
    /// Crea una configuración con una categoría de tareas, una de recursos, una grupal de recursos y una
    /// grupal de tareas, una empresa y una planificación.
    /// </summary>
    private async Task<Plan> CreaPlanificacionAsync()
    {
        // Each call creates a new configuration, so two plans made in one test have different
        // categories. This is how the tests get a category or group from another configuration.
        string v_configuracion = await _cliente.CreaConfiguracionAsync("Conf");
        string v_fabricacion = await _cliente.CreaCategoriaAsync(v_configuracion, "Fabricación", "Tarea");
        string v_maquinas = await _cliente.CreaCategoriaAsync(v_configuracion, "Máquinas", "Recurso");
        string v_secciones = await _cliente.CreaCategoriaAsync(v_configuracion, "Secciones", "Recurso", true);
        string v_familias = await _cliente.CreaCategoriaAsync(v_configuracion, "Familias", "Tarea", true);
        string v_planificacion = await _cliente.CreaEmpresaYPlanificacionAsync(v_configuracion);
        return new Plan(v_planificacion, v_configuracion, v_fabricacion, v_maquinas, v_secciones, v_familias);
    }

    /// <summary>
    /// Fixed creation time, `Subcontratada` false and, unless given, a null `Plazo`, so tests only
    /// state the name and category they check.
    /// </summary>
    private static object Tarea(string p_nombre, string p_categoria, string? p_plazo = null) =>
        new { Nombre = p_nombre, Categoria_cod = p_categoria, Creacion = "2026-01-02T10:00:00", Plazo = p_plazo, Subcontratada = false };

    /// <summary>
    /// Reads the response body of a GET for tests that only need the JSON.
    /// </summary>
    private async Task<JsonElement> GetAsync(string p_ruta) => await (await _cliente.GetAsync(p_ruta)).LeeAsync();

    /// <summary>
    /// Una planificación con dos tareas (Cortar y Soldar, que depende de Cortar), dos recursos, dos
    /// artículos y la carga que llena las sub-listas de Soldar.
    /// </summary>
    private async Task<(Plan Plan, string Cortar, string Soldar, string Torno, string Fresa, string Chapa, string Tubo)> CreaTareasCargadasAsync()
    {
        Plan v_plan = await CreaPlanificacionAsync();
        // Cortar and Soldar are created through the API with only plain fields; all of their
        // sub-lists come from the load below.
        string v_cortar = await _cliente.CreaAsync($"/planificaciones/{v_plan.Planificacion}/tareas", Tarea("Cortar", v_plan.Fabricacion));
        string v_soldar = await _cliente.CreaAsync($"/planificaciones/{v_plan.Planificacion}/tareas", Tarea("Soldar", v_plan.Fabricacion));
        string v_torno = await _cliente.CreaAsync($"/planificaciones/{v_plan.Planificacion}/recursos", new { Nombre = "Torno", Descripcion = "CNC", Categoria_cod = v_plan.Maquinas });
        string v_fresa = await _cliente.CreaAsync($"/planificaciones/{v_plan.Planificacion}/recursos", new { Nombre = "Fresa", Categoria_cod = v_plan.Maquinas });
        string v_chapa = await _cliente.CreaAsync($"/planificaciones/{v_plan.Planificacion}/articulos", new { Nombre = "Chapa", Imagen = "chapa.png", Unidad = "kg" });
        string v_tubo = await _cliente.CreaAsync($"/planificaciones/{v_plan.Planificacion}/articulos", new { Nombre = "Tubo", Unidad = "m" });
        // Only Soldar gets sub-lists. Its resource 1 has two options and defaults to option 2
        // (Fresa at 0.5). Resource 2 has one option with no percentage and no default. Soldar
        // depends on Cortar, consumes 2.5 of Chapa and 4 of Tubo, produces 1 of Tubo, and has
        // subtasks PREPARAR (30) and SOLDAR (90.5). Cortar is left with empty sub-lists.
        await _cliente.RecargaAsync(_programa, v_plan.Planificacion, new
        {
            Tareas = new Dictionary<string, object>
            {
                [v_soldar] = new
                {
                    Recursos = new object[]
                    {
                        new { N_recurso = 1, Tipo = "Máquina", N_opcion_por_defecto = 2, Opciones = new object[]
                        {
                            new { N_opcion = 1, Recurso_cod = v_torno, Porcentaje = 1 },
                            new { N_opcion = 2, Recurso_cod = v_fresa, Porcentaje = 0.5 }
                        } },
                        new { N_recurso = 2, Tipo = "Operario", N_opcion_por_defecto = (int?)null, Opciones = new object[]
                        {
                            new { N_opcion = 1, Recurso_cod = v_torno }
                        } }
                    },
                    Dependencias_cod = new[] { v_cortar },
                    Consumos = new object[] { new { Articulo_cod = v_chapa, Cantidad = 2.5 }, new { Articulo_cod = v_tubo, Cantidad = 4 } },
                    Productos = new object[] { new { Articulo_cod = v_tubo, Cantidad = 1 } },
                    Subtareas = new object[] { new { Subtarea_cod = "PREPARAR", Tiempo = 30 }, new { Subtarea_cod = "SOLDAR", Tiempo = 90.5 } }
                }
            }
        });
        return (v_plan, v_cortar, v_soldar, v_torno, v_fresa, v_chapa, v_tubo);
    }

    // Tareas

    [Fact]
    public async Task LasTareasSeCreanYSeListanPorPlanificacion()
    {
        Plan v_plan = await CreaPlanificacionAsync();
        Plan v_otro = await CreaPlanificacionAsync();
        // The creation response already carries the planning code, the category name taken from
        // the category, and the extra data, so a client need not read the task again.
        JsonElement v_creada = await (await _cliente.PostAsJsonAsync($"/planificaciones/{v_plan.Planificacion}/tareas",
            new { Nombre = "Cortar", Descripcion = "Chapa", Categoria_cod = v_plan.Fabricacion, Creacion = "2026-01-02T10:00:00", Plazo = "2026-02-01T18:00:00",
                Subcontratada = true, Datos_extra = new Dictionary<string, string> { ["Lote"] = "7" } })).LeeAsync(201);
        Assert.Equal(v_plan.Planificacion, v_creada.GetProperty("Planificacion_cod").GetString());
        Assert.Equal("Fabricación", v_creada.GetProperty("Categoria_nom").GetString());
        Assert.True(v_creada.GetProperty("Subcontratada").GetBoolean());
        Assert.Equal("7", v_creada.GetProperty("Datos_extra").GetProperty("Lote").GetString());
        string v_soldar = await _cliente.CreaAsync($"/planificaciones/{v_plan.Planificacion}/tareas", Tarea("Soldar", v_plan.Fabricacion));
        // A task in a second planning must not show up in the first planning's list.
        await _cliente.CreaAsync($"/planificaciones/{v_otro.Planificacion}/tareas", Tarea("Otra", v_otro.Fabricacion));

        // Sorting by name descending puts Soldar before Cortar. The list is compared by codes.
        JsonElement v_lista = await GetAsync($"/planificaciones/{v_plan.Planificacion}/tareas?orden=-Nombre");
        Assert.Equal(new[] { v_soldar, v_creada.GetProperty("Cod").GetString()! }, v_lista.Textos());
        // Only Cortar was created with `Subcontratada` true.
        JsonElement v_filtrada = await GetAsync($"/planificaciones/{v_plan.Planificacion}/tareas?filtros=Subcontratada=true");
        Assert.Equal(new[] { "Cortar" }, v_filtrada.Textos("Nombre"));
    }

    [Fact]
    public async Task LaFichaDeUnaTareaDaSusDatosYElNombreDeSuCategoria()
    {
        Plan v_plan = await CreaPlanificacionAsync();
        string v_tarea = await _cliente.CreaAsync($"/planificaciones/{v_plan.Planificacion}/tareas", Tarea("Cortar", v_plan.Fabricacion, "2026-03-01T12:00:00"));
        JsonElement v_ficha = await GetAsync($"/tareas/{v_tarea}");
        Assert.Equal("Cortar", v_ficha.GetProperty("Nombre").GetString());
        Assert.Equal("Fabricación", v_ficha.GetProperty("Categoria_nom").GetString());
        Assert.Equal(new DateTime(2026, 3, 1, 12, 0, 0), v_ficha.GetProperty("Plazo").GetDateTime());
        // `Descripcion` was not sent, so it comes back as JSON null rather than being absent.
        Assert.Equal(JsonValueKind.Null, v_ficha.GetProperty("Descripcion").ValueKind);
    }

    [Fact]
    public async Task AsignarUnaTareaCambiaSusDatosYNoSusSubListas()
    {
        var v_datos = await CreaTareasCargadasAsync();
        string v_montaje = await _cliente.CreaCategoriaAsync(v_datos.Plan.Configuracion, "Montaje", "Tarea");
        // The body leaves out `Plazo` and moves the task to the new Montaje category.
        JsonElement v_asignada = await (await _cliente.PutAsJsonAsync($"/tareas/{v_datos.Soldar}",
            new { Nombre = "Soldar TIG", Categoria_cod = v_montaje, Creacion = "2026-01-03T08:00:00", Subcontratada = true })).LeeAsync();
        Assert.Equal("Soldar TIG", v_asignada.GetProperty("Nombre").GetString());
        Assert.Equal("Montaje", v_asignada.GetProperty("Categoria_nom").GetString());
        // PUT replaces all plain fields, so the missing `Plazo` becomes null.
        Assert.Equal(JsonValueKind.Null, v_asignada.GetProperty("Plazo").ValueKind);
        JsonElement v_ficha = await GetAsync($"/tareas/{v_datos.Soldar}");
        Assert.Equal(new DateTime(2026, 1, 3, 8, 0, 0), v_ficha.GetProperty("Creacion").GetDateTime());
        // The two consumptions from the load are still there, so a PUT replaces the task's own
        // fields but not its sub-lists.
        Assert.Equal(2, (await GetAsync($"/tareas/{v_datos.Soldar}/consumos")).GetArrayLength());
    }

    [Fact]
    public async Task EliminarUnaTareaLaQuitaDeLasDependenciasYDeLosGrupos()
    {
        var v_datos = await CreaTareasCargadasAsync();
        string v_grupo = await _cliente.CreaAsync($"/planificaciones/{v_datos.Plan.Planificacion}/grupos", new { Nombre = "Familia", Categoria_cod = v_datos.Plan.Familias });
        // Puts both tasks in a task group, so the delete below has a dependency and a group
        // membership to clean up.
        await _cliente.RecargaAsync(_programa, v_datos.Plan.Planificacion, new
        {
            Grupos = new Dictionary<string, object> { [v_grupo] = new { Tareas_cod = new[] { v_datos.Cortar, v_datos.Soldar } } }
        });

        Assert.Equal(HttpStatusCode.NoContent, (await _cliente.DeleteAsync($"/tareas/{v_datos.Cortar}")).StatusCode);
        await (await _cliente.GetAsync($"/tareas/{v_datos.Cortar}")).LeeAsync(404);
        Assert.Equal(new[] { v_datos.Soldar }, (await GetAsync($"/planificaciones/{v_datos.Plan.Planificacion}/tareas")).Textos());
        // Soldar depended on Cortar; deleting Cortar also removes that dependency, and removes
        // Cortar from the group, leaving only Soldar.
        Assert.Empty((await GetAsync($"/tareas/{v_datos.Soldar}/dependencias")).EnumerateArray());
        Assert.Equal(new[] { v_datos.Soldar }, (await GetAsync($"/grupos/{v_grupo}/tareas")).Textos());
        // A second delete of the same code gives 404, not 204.
        await (await _cliente.DeleteAsync($"/tareas/{v_datos.Cortar}")).LeeAsync(404);
    }

    [Fact]
    public async Task LaCategoriaDeUnaTareaHaDeSerDeTareasNoGrupalYDeSuConfiguracion()
    {
        Plan v_plan = await CreaPlanificacionAsync();
        Plan v_otro = await CreaPlanificacionAsync();
        string v_ruta = $"/planificaciones/{v_plan.Planificacion}/tareas";
        // Máquinas is a resource category, so 400. Familias is a task category but grouped, so
        // also 400.
        await (await _cliente.PostAsJsonAsync(v_ruta, Tarea("Cortar", v_plan.Maquinas))).LeeAsync(400);
        await (await _cliente.PostAsJsonAsync(v_ruta, Tarea("Cortar", v_plan.Familias))).LeeAsync(400);
        // A valid category from another configuration gives 404, not 400: the category is looked
        // up only within this planning's configuration. An unknown planning gives 404 as well.
        await (await _cliente.PostAsJsonAsync(v_ruta, Tarea("Cortar", v_otro.Fabricacion))).LeeAsync(404);
        await (await _cliente.PostAsJsonAsync("/planificaciones/nada/tareas", Tarea("Cortar", v_plan.Fabricacion))).LeeAsync(404);

        string v_tarea = await _cliente.CreaAsync(v_ruta, Tarea("Cortar", v_plan.Fabricacion));
        // Secciones is grouped and for resources, so 400. An unknown category or an unknown task
        // gives 404.
        await (await _cliente.PutAsJsonAsync($"/tareas/{v_tarea}", Tarea("Cortar", v_plan.Secciones))).LeeAsync(400);
        await (await _cliente.PutAsJsonAsync($"/tareas/{v_tarea}", Tarea("Cortar", "nada"))).LeeAsync(404);
        await (await _cliente.PutAsJsonAsync("/tareas/nada", Tarea("Cortar", v_plan.Fabricacion))).LeeAsync(404);
        // None of the failed PUTs changed the stored category.
        Assert.Equal(v_plan.Fabricacion, (await GetAsync($"/tareas/{v_tarea}")).GetProperty("Categoria_cod").GetString());
    }

    // Sub-listas de una tarea

    [Fact]
    public async Task LosRecursosDeUnaTareaDanSuOpcionPorDefectoConLosDatosDelRecurso()
    {
        var v_datos = await CreaTareasCargadasAsync();
        JsonElement v_recursos = await GetAsync($"/tareas/{v_datos.Soldar}/recursos");
        // Resource numbers are compared as text, in the order 1, 2.
        Assert.Equal(new[] { "1", "2" }, v_recursos.Textos("N_recurso"));
        Assert.Equal("Máquina", v_recursos[0].GetProperty("Tipo").GetString());
        // The default option is option 2 from the load, shown with its resource's name, percentage
        // and category name rather than just the resource code.
        JsonElement v_defecto = v_recursos[0].GetProperty("Opcion_por_defecto");
        Assert.Equal(2, v_defecto.GetProperty("N_opcion").GetInt32());
        Assert.Equal(v_datos.Fresa, v_defecto.GetProperty("Recurso_cod").GetString());
        Assert.Equal("Fresa", v_defecto.GetProperty("Recurso_nom").GetString());
        Assert.Equal(0.5m, v_defecto.GetProperty("Porcentaje").GetDecimal());
        Assert.Equal("Máquinas", v_defecto.GetProperty("Categoria_nom").GetString());
        // Resource 2 was loaded with no default option number, so its default is JSON null.
        Assert.Equal(JsonValueKind.Null, v_recursos[1].GetProperty("Opcion_por_defecto").ValueKind);
        // Sub-lists take the same `filtros` parameter as the top-level lists. Only resource 2 is
        // of type Operario.
        Assert.Equal(new[] { "2" }, (await GetAsync($"/tareas/{v_datos.Soldar}/recursos?filtros=Tipo=Operario")).Textos("N_recurso"));
        Assert.Empty((await GetAsync($"/tareas/{v_datos.Cortar}/recursos")).EnumerateArray());
    }

    [Fact]
    public async Task LasOpcionesDeUnRecursoDeLaTareaDanLosDatosDeSusRecursos()
    {
        var v_datos = await CreaTareasCargadasAsync();
        JsonElement v_opciones = await GetAsync($"/tareas/{v_datos.Soldar}/recursos/1/opciones");
        // The options come in option-number order, Torno then Fresa, each with the name,
        // description and category of its resource.
        Assert.Equal(new[] { v_datos.Torno, v_datos.Fresa }, v_opciones.Textos("Recurso_cod"));
        Assert.Equal("Torno", v_opciones[0].GetProperty("Recurso_nom").GetString());
        Assert.Equal("CNC", v_opciones[0].GetProperty("Recurso_des").GetString());
        Assert.Equal(1m, v_opciones[0].GetProperty("Porcentaje").GetDecimal());
        Assert.Equal(v_datos.Plan.Maquinas, v_opciones[1].GetProperty("Categoria_cod").GetString());
        // Una opción que la carga trae sin porcentaje cuenta el recurso entero.
        Assert.Equal(1m, (await GetAsync($"/tareas/{v_datos.Soldar}/recursos/2/opciones"))[0].GetProperty("Porcentaje").GetDecimal());
        // Only option 2, with 0.5, has a percentage below 1.
        Assert.Equal(new[] { "2" }, (await GetAsync($"/tareas/{v_datos.Soldar}/recursos/1/opciones?filtros=Porcentaje<1")).Textos("N_opcion"));
        // Soldar has only resources 1 and 2, so resource 3 gives 404 instead of an empty list.
        await (await _cliente.GetAsync($"/tareas/{v_datos.Soldar}/recursos/3/opciones")).LeeAsync(404);
    }

    [Fact]
    public async Task LasDependenciasYLosDependientesSonLasDosDireccionesDeLaCarga()
    {
        var v_datos = await CreaTareasCargadasAsync();
        JsonElement v_dependencias = await GetAsync($"/tareas/{v_datos.Soldar}/dependencias");
        // The load says Soldar depends on Cortar. Soldar's dependencies list Cortar, and Cortar's
        // dependents list Soldar. Each entry is a full task with its category name.
        Assert.Equal(new[] { v_datos.Cortar }, v_dependencias.Textos());
        Assert.Equal("Fabricación", v_dependencias[0].GetProperty("Categoria_nom").GetString());
        Assert.Equal(new[] { v_datos.Soldar }, (await GetAsync($"/tareas/{v_datos.Cortar}/dependientes")).Textos());
        // The relation runs one way only: Cortar has no dependencies and Soldar has no dependents.
        Assert.Empty((await GetAsync($"/tareas/{v_datos.Cortar}/dependencias")).EnumerateArray());
        Assert.Empty((await GetAsync($"/tareas/{v_datos.Soldar}/dependientes")).EnumerateArray());
    }

    [Fact]
    public async Task LosConsumosDanLosDatosDelArticuloYLaCantidad()
    {
        var v_datos = await CreaTareasCargadasAsync();
        JsonElement v_consumos = await GetAsync($"/tareas/{v_datos.Soldar}/consumos");
        // Each consumption joins the article's name, image and unit to the quantity from the load.
        Assert.Equal(new[] { v_datos.Chapa, v_datos.Tubo }, v_consumos.Textos("Articulo_cod"));
        Assert.Equal("Chapa", v_consumos[0].GetProperty("Articulo_nom").GetString());
        Assert.Equal("chapa.png", v_consumos[0].GetProperty("Articulo_ima").GetString());
        Assert.Equal("kg", v_consumos[0].GetProperty("Articulo_uni").GetString());
        Assert.Equal(2.5m, v_consumos[0].GetProperty("Cantidad").GetDecimal());
        // Tubo (4) passes `Cantidad>3`; Chapa (2.5) does not.
        Assert.Equal(new[] { "Tubo" }, (await GetAsync($"/tareas/{v_datos.Soldar}/consumos?filtros=Cantidad>3")).Textos("Articulo_nom"));
    }

    [Fact]
    public async Task LosProductosDanLosDatosDelArticuloYLaCantidad()
    {
        var v_datos = await CreaTareasCargadasAsync();
        JsonElement v_producto = Assert.Single((await GetAsync($"/tareas/{v_datos.Soldar}/productos")).EnumerateArray());
        // A product entry is shaped differently from a consumption: `Cod`, `Nombre` and `Unidad`
        // are the article's own fields, with the quantity added.
        Assert.Equal(v_datos.Tubo, v_producto.GetProperty("Cod").GetString());
        Assert.Equal("Tubo", v_producto.GetProperty("Nombre").GetString());
        Assert.Equal("m", v_producto.GetProperty("Unidad").GetString());
        Assert.Equal(1m, v_producto.GetProperty("Cantidad").GetDecimal());
    }

    [Fact]
    public async Task LasSubtareasDanSuTiempo()
    {
        var v_datos = await CreaTareasCargadasAsync();
        JsonElement v_subtareas = await GetAsync($"/tareas/{v_datos.Soldar}/subtareas?orden=-Tiempo");
        // Sorting by time descending puts SOLDAR (90.5) before PREPARAR (30).
        Assert.Equal(new[] { "SOLDAR", "PREPARAR" }, v_subtareas.Textos("Subtarea_cod"));
        Assert.Equal(90.5m, v_subtareas[0].GetProperty("Tiempo").GetDecimal());
    }

    [Fact]
    public async Task UnRecursoOUnArticuloQueYaNoExisteSaleSinNombre()
    {
        var v_datos = await CreaTareasCargadasAsync();
        // Deletes the resource behind the default option and the article behind the first
        // consumption.
        Assert.Equal(HttpStatusCode.NoContent, (await _cliente.DeleteAsync($"/recursos/{v_datos.Fresa}")).StatusCode);
        Assert.Equal(HttpStatusCode.NoContent, (await _cliente.DeleteAsync($"/articulos/{v_datos.Chapa}")).StatusCode);
        JsonElement v_defecto = (await GetAsync($"/tareas/{v_datos.Soldar}/recursos"))[0].GetProperty("Opcion_por_defecto");
        // Unlike a deleted task, which is removed from dependencies and groups, a deleted resource
        // or article stays in the sub-lists by code, and its name comes back as an empty string,
        // not null.
        Assert.Equal(v_datos.Fresa, v_defecto.GetProperty("Recurso_cod").GetString());
        Assert.Equal("", v_defecto.GetProperty("Recurso_nom").GetString());
        JsonElement v_consumo = (await GetAsync($"/tareas/{v_datos.Soldar}/consumos"))[0];
        Assert.Equal(v_datos.Chapa, v_consumo.GetProperty("Articulo_cod").GetString());
        Assert.Equal("", v_consumo.GetProperty("Articulo_nom").GetString());
    }

    // Grupos

    [Fact]
    public async Task LosGruposSeCreanYSeListanPorPlanificacion()
    {
        Plan v_plan = await CreaPlanificacionAsync();
        Plan v_otro = await CreaPlanificacionAsync();
        // A group's category can be the grouped resource category. `Descripcion` was not sent, so
        // it comes back null.
        JsonElement v_creado = await (await _cliente.PostAsJsonAsync($"/planificaciones/{v_plan.Planificacion}/grupos",
            new { Nombre = "Mecanizado", Categoria_cod = v_plan.Secciones })).LeeAsync(201);
        Assert.Equal("Secciones", v_creado.GetProperty("Categoria_nom").GetString());
        Assert.Equal(JsonValueKind.Null, v_creado.GetProperty("Descripcion").ValueKind);
        string v_familia = await _cliente.CreaAsync($"/planificaciones/{v_plan.Planificacion}/grupos",
            new { Nombre = "Familia", Descripcion = "Piezas", Categoria_cod = v_plan.Familias, Datos_extra = new Dictionary<string, string> { ["A"] = "1" } });
        await _cliente.CreaAsync($"/planificaciones/{v_otro.Planificacion}/grupos", new { Nombre = "Otro", Categoria_cod = v_otro.Secciones });

        // Ascending by name puts Familia before Mecanizado. The group of the other planning is
        // left out.
        JsonElement v_lista = await GetAsync($"/planificaciones/{v_plan.Planificacion}/grupos?orden=Nombre");
        Assert.Equal(new[] { v_familia, v_creado.GetProperty("Cod").GetString()! }, v_lista.Textos());
        // Groups can be filtered on the joined category name, not only on their own fields.
        Assert.Equal(new[] { "Familia" }, (await GetAsync($"/planificaciones/{v_plan.Planificacion}/grupos?filtros=Categoria_nom=Familias")).Textos("Nombre"));
    }

    [Fact]
    public async Task UnGrupoSeLeeSeAsignaYSeElimina()
    {
        Plan v_plan = await CreaPlanificacionAsync();
        string v_grupo = await _cliente.CreaAsync($"/planificaciones/{v_plan.Planificacion}/grupos", new { Nombre = "Mecanizado", Categoria_cod = v_plan.Secciones });
        JsonElement v_ficha = await GetAsync($"/grupos/{v_grupo}");
        Assert.Equal("Mecanizado", v_ficha.GetProperty("Nombre").GetString());
        Assert.Equal(v_plan.Planificacion, v_ficha.GetProperty("Planificacion_cod").GetString());

        // A PUT can move a group from a resource grouped category to a task grouped category.
        JsonElement v_asignado = await (await _cliente.PutAsJsonAsync($"/grupos/{v_grupo}",
            new { Nombre = "Taller", Imagen = "taller.png", Categoria_cod = v_plan.Familias })).LeeAsync();
        Assert.Equal("Familias", v_asignado.GetProperty("Categoria_nom").GetString());
        Assert.Equal("taller.png", (await GetAsync($"/grupos/{v_grupo}")).GetProperty("Imagen").GetString());

        Assert.Equal(HttpStatusCode.NoContent, (await _cliente.DeleteAsync($"/grupos/{v_grupo}")).StatusCode);
        await (await _cliente.GetAsync($"/grupos/{v_grupo}")).LeeAsync(404);
        // After the delete the group is gone from its planning's list as well.
        Assert.Empty((await GetAsync($"/planificaciones/{v_plan.Planificacion}/grupos")).EnumerateArray());
    }

    [Fact]
    public async Task LaCategoriaDeUnGrupoHaDeSerGrupalYDeSuConfiguracion()
    {
        Plan v_plan = await CreaPlanificacionAsync();
        Plan v_otro = await CreaPlanificacionAsync();
        string v_ruta = $"/planificaciones/{v_plan.Planificacion}/grupos";
        // Máquinas is not grouped, so 400. A grouped category from another configuration gives
        // 404.
        await (await _cliente.PostAsJsonAsync(v_ruta, new { Nombre = "G", Categoria_cod = v_plan.Maquinas })).LeeAsync(400);
        await (await _cliente.PostAsJsonAsync(v_ruta, new { Nombre = "G", Categoria_cod = v_otro.Secciones })).LeeAsync(404);
        string v_grupo = await _cliente.CreaAsync(v_ruta, new { Nombre = "G", Categoria_cod = v_plan.Secciones });
        // Fabricación is a task category but not grouped, so 400. An unknown group gives 404, and
        // the stored category is unchanged.
        await (await _cliente.PutAsJsonAsync($"/grupos/{v_grupo}", new { Nombre = "G", Categoria_cod = v_plan.Fabricacion })).LeeAsync(400);
        await (await _cliente.PutAsJsonAsync("/grupos/nada", new { Nombre = "G", Categoria_cod = v_plan.Secciones })).LeeAsync(404);
        Assert.Equal(v_plan.Secciones, (await GetAsync($"/grupos/{v_grupo}")).GetProperty("Categoria_cod").GetString());
    }

    [Fact]
    public async Task LosMiembrosDeLosGruposSonLosQueTraeLaCarga()
    {
        var v_datos = await CreaTareasCargadasAsync();
        string v_planificacion = v_datos.Plan.Planificacion;
        string v_familia = await _cliente.CreaAsync($"/planificaciones/{v_planificacion}/grupos", new { Nombre = "Familia", Categoria_cod = v_datos.Plan.Familias });
        string v_urgentes = await _cliente.CreaAsync($"/planificaciones/{v_planificacion}/grupos", new { Nombre = "Urgentes", Categoria_cod = v_datos.Plan.Familias });
        string v_seccion = await _cliente.CreaAsync($"/planificaciones/{v_planificacion}/grupos", new { Nombre = "Sección", Categoria_cod = v_datos.Plan.Secciones });
        // Two task groups and one resource group. Soldar is in both task groups, Cortar only in
        // Familia, and Torno in the section group.
        await _cliente.RecargaAsync(_programa, v_planificacion, new
        {
            Grupos = new Dictionary<string, object>
            {
                [v_familia] = new { Tareas_cod = new[] { v_datos.Soldar, v_datos.Cortar } },
                [v_urgentes] = new { Tareas_cod = new[] { v_datos.Soldar } },
                [v_seccion] = new { Recursos_cod = new[] { v_datos.Torno } }
            }
        });

        // Members come in the order the load gave them, Soldar then Cortar, not in name or
        // creation order.
        Assert.Equal(new[] { v_datos.Soldar, v_datos.Cortar }, (await GetAsync($"/grupos/{v_familia}/tareas")).Textos());
        JsonElement v_filtradas = await GetAsync($"/grupos/{v_familia}/tareas?filtros=Nombre=Cortar");
        Assert.Equal("Fabricación", Assert.Single(v_filtradas.EnumerateArray()).GetProperty("Categoria_nom").GetString());
        // The section group has only resources, so its task list is empty.
        Assert.Empty((await GetAsync($"/grupos/{v_seccion}/tareas")).EnumerateArray());

        Assert.Equal(new[] { v_familia, v_urgentes }, (await GetAsync($"/tareas/{v_datos.Soldar}/grupos")).Textos());
        Assert.Equal(new[] { v_familia }, (await GetAsync($"/tareas/{v_datos.Cortar}/grupos")).Textos());
        // Soldar's groups sorted by name descending are Urgentes, Familia; `elementos=1` keeps
        // only the first.
        Assert.Equal(new[] { "Urgentes" }, (await GetAsync($"/tareas/{v_datos.Soldar}/grupos?orden=-Nombre&elementos=1")).Textos("Nombre"));

        // Group membership can also be read from the resource side. Fresa was put in no group.
        JsonElement v_del_torno = await GetAsync($"/recursos/{v_datos.Torno}/grupos");
        Assert.Equal(new[] { v_seccion }, v_del_torno.Textos());
        Assert.Equal("Secciones", v_del_torno[0].GetProperty("Categoria_nom").GetString());
        Assert.Empty((await GetAsync($"/recursos/{v_datos.Fresa}/grupos")).EnumerateArray());
    }

    // Errores

    [Theory]
    [InlineData("/planificaciones/nada/tareas")]
    [InlineData("/tareas/nada")]
    [InlineData("/tareas/nada/recursos")]
    [InlineData("/tareas/nada/recursos/1/opciones")]
    [InlineData("/tareas/nada/dependencias")]
    [InlineData("/tareas/nada/dependientes")]
    [InlineData("/tareas/nada/consumos")]
    [InlineData("/tareas/nada/productos")]
    [InlineData("/tareas/nada/subtareas")]
    [InlineData("/tareas/nada/grupos")]
    [InlineData("/planificaciones/nada/grupos")]
    [InlineData("/grupos/nada")]
    [InlineData("/grupos/nada/tareas")]
    [InlineData("/recursos/nada/grupos")]
    public async Task UnCodigoDesconocidoEs404(string p_ruta)
    {
        JsonElement v_problema = await (await _cliente.GetAsync(p_ruta)).LeeAsync(404);
        // The error body names the requested path in `Instance`.
        Assert.Equal(p_ruta, v_problema.GetProperty("Instance").GetString());
        // Each case also checks that deleting an unknown group gives 404.
        await (await _cliente.DeleteAsync("/grupos/nada")).LeeAsync(404);
    }

    /// <summary>
    /// A filter or sort on a field the list does not have gives 400. So do page 0, since pages
    /// count from 1, and a page number that is not a number.
    /// </summary>
    [Theory]
    [InlineData("tareas?filtros=Color=rojo")]
    [InlineData("tareas?pagina=0&elementos=1")]
    [InlineData("grupos?orden=Color")]
    [InlineData("grupos?pagina=uno")]
    public async Task UnaListaMalPedidaEs400(string p_lista)
    {
        Plan v_plan = await CreaPlanificacionAsync();
        await (await _cliente.GetAsync($"/planificaciones/{v_plan.Planificacion}/{p_lista}")).LeeAsync(400);
    }
}
