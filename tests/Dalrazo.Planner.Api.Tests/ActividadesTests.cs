/*
 * Drives the planner API's activity endpoints end to end through the HTTP client of the shared
 * Programa fixture. Every test first calls CreaPlanAsync, which builds its own configuration,
 * planning, resources, tasks and scenario, replans it and waits for the two activities, so each
 * test works only on data it created itself. The tests then list and read activities, change them
 * by PUT and JSON Patch, and read and change their loads, resource options and subtasks. They also
 * split, join and replan activities. Each test checks the values that change and the status code
 * of each rejected request. All times are in minutes, and the expected numbers come from the
 * schedule laid out in CreaPlanAsync's summary.
 */
using System.Net.Http.Json;
using System.Text.Json;

namespace Dalrazo.Planner.Api.Tests;

/// <summary>
/// Actividades de un escenario replanificado: lista, ficha, cambios, cargas, recursos, subtareas,
/// división, unión y replanificación.
/// </summary>
public class ActividadesTests : IClassFixture<Programa>
{
    /// <summary>
    /// Shared by every test of the class; it is also handed to RecargaAsync when the plan's data is
    /// loaded.
    /// </summary>
    private readonly Programa _programa;
    private readonly HttpClient _cliente;

    public ActividadesTests(Programa p_programa)
    {
        _programa = p_programa;
        _cliente = p_programa.Cliente();
    }

    /// <summary>
    /// Un escenario replanificado de una planificación desde el lunes 2026-01-05 con dos tareas:
    /// T1 (Eje: Preparación 60 + Corte 1740 min en Torno o Fresa, consume 2 kg de Acero, del grupo
    /// Ejes) va del 05 a las 00:00 al 06 a las 06:00 con una carga por día (1440 y 360); T2 (Rueda:
    /// depende de T1, Preparación 30 + Corte 90 min en Torno, plazo vencido) va de 06:00 a 08:00.
    /// Los dos recursos tienen capacidad, así que el único aviso de una tarea es el retraso de T2.
    /// </summary>
    private async Task<Plan> CreaPlanAsync()
    {
        // Particion true is what allows the divide and join tests to split activities;
        // DivideFueraDeLaActividadOSinParticionEsProhibido sends these same values with Particion
        // false.
        string v_configuracion = await _cliente.CreaAsync("/configuraciones", new { Nombre = "Conf", Modo_cod = "ADELANTE", Reglas_cod = new[] { "CAPACIDAD" }, Particion = true, Semana = "Lunes" });
        string v_cat_tarea = await _cliente.CreaCategoriaAsync(v_configuracion, "Pedidos", "Tarea");
        string v_cat_recurso = await _cliente.CreaCategoriaAsync(v_configuracion, "Máquinas", "Recurso");
        // The third category gets the extra true flag and is the one given to the group; the
        // update tests give it to a task to get a 400.
        string v_cat_grupo = await _cliente.CreaCategoriaAsync(v_configuracion, "Familias", "Tarea", true);
        // Preparación is adjustable and Corte is not, which is why
        // SubtareasSeListanYSoloSeAjustaElTiempoDeLasAjustables expects 403 only when changing
        // Corte.
        string v_preparacion = await _cliente.CreaAsync($"/configuraciones/{v_configuracion}/subtareas", new { Nombre = "Preparación", Ajustable = true, Tipo = "Inicial" });
        string v_corte = await _cliente.CreaAsync($"/configuraciones/{v_configuracion}/subtareas", new { Nombre = "Corte", Ajustable = false, Tipo = "Unica" });
        string v_plan = await _cliente.CreaEmpresaYPlanificacionAsync(v_configuracion, "2026-01-05", "2026-01-31");
        string v_torno = await _cliente.CreaAsync($"/planificaciones/{v_plan}/recursos", new { Nombre = "Torno", Categoria_cod = v_cat_recurso });
        string v_fresa = await _cliente.CreaAsync($"/planificaciones/{v_plan}/recursos", new { Nombre = "Fresa", Categoria_cod = v_cat_recurso });
        string v_acero = await _cliente.CreaAsync($"/planificaciones/{v_plan}/articulos", new { Nombre = "Acero", Unidad = "kg" });
        // T1's deadline, the 20th, falls after its end on the 6th, while T2's deadline of 05 02:00
        // comes before T2 can even start at 06 06:00, which yields the one Retraso warning.
        string v_t1 = await _cliente.CreaAsync($"/planificaciones/{v_plan}/tareas", new { Nombre = "Eje", Categoria_cod = v_cat_tarea, Creacion = "2026-01-01T00:00:00", Plazo = "2026-01-20T00:00:00", Subcontratada = false });
        string v_t2 = await _cliente.CreaAsync($"/planificaciones/{v_plan}/tareas", new { Nombre = "Rueda", Categoria_cod = v_cat_tarea, Creacion = "2026-01-01T00:00:00", Plazo = "2026-01-05T02:00:00", Subcontratada = false });
        string v_grupo = await _cliente.CreaAsync($"/planificaciones/{v_plan}/grupos", new { Nombre = "Ejes", Categoria_cod = v_cat_grupo });
        // Keyed by the codes just created. T1's resource 1 has two options, Torno by default and
        // Fresa, so the resource tests can switch between them, while T2 only has Torno. Each
        // resource has 7200 minutes of capacity from the 5th to the 10th, and Torno carries 1800 +
        // 120 = 1920 minutes.
        var v_datos = new
        {
            Tareas = new Dictionary<string, object>
            {
                [v_t1] = new
                {
                    Recursos = new[] { new { N_recurso = 1, Tipo = "Máquina", N_opcion_por_defecto = 1, Opciones = new[] { new { N_opcion = 1, Recurso_cod = v_torno, Porcentaje = 1 }, new { N_opcion = 2, Recurso_cod = v_fresa, Porcentaje = 1 } } } },
                    Consumos = new[] { new { Articulo_cod = v_acero, Cantidad = 2 } },
                    Subtareas = new[] { new { Subtarea_cod = v_preparacion, Tiempo = 60 }, new { Subtarea_cod = v_corte, Tiempo = 1740 } }
                },
                [v_t2] = new
                {
                    Recursos = new[] { new { N_recurso = 1, Tipo = "Máquina", N_opcion_por_defecto = 1, Opciones = new[] { new { N_opcion = 1, Recurso_cod = v_torno, Porcentaje = 1 } } } },
                    Dependencias_cod = new[] { v_t1 },
                    Subtareas = new[] { new { Subtarea_cod = v_preparacion, Tiempo = 30 }, new { Subtarea_cod = v_corte, Tiempo = 90 } }
                }
            },
            Recursos = new[] { v_torno, v_fresa }.ToDictionary(v_r => v_r, v_r => (object)new { Capacidades = new[] { new { Inicio = "2026-01-05T00:00:00", Fin = "2026-01-10T00:00:00", Tiempo = 7200 } } }),
            Grupos = new Dictionary<string, object> { [v_grupo] = new { Tareas_cod = new[] { v_t1 } } }
        };
        // Loads the tasks' resources, consumptions, subtasks and dependencies, the capacities and
        // the group members in one call, so it must come after every code above exists.
        await _cliente.RecargaAsync(_programa, v_plan, v_datos);
        string v_escenario = await _cliente.CreaAsync($"/planificaciones/{v_plan}/escenarios", new { Nombre = "Base" });
        // The replan answers 202 and finishes later, which is why the activities are then read by
        // polling.
        await (await _cliente.PostAsync($"/escenarios/{v_escenario}/replanifica", null)).LeeAsync(202);
        // Two activities, one per task, are needed for the Single calls below; if the wait ran out
        // with another count, Single throws.
        JsonElement[] v_actividades = await EsperaActividadesAsync(v_escenario, p_actividades => p_actividades.Length == 2);
        return new Plan(v_configuracion, v_plan, v_escenario, v_cat_tarea, v_cat_grupo, v_preparacion, v_corte, v_torno, v_fresa, v_grupo, v_t1, v_t2,
            v_actividades.Single(v_a => v_a.GetProperty("Tarea_cod").GetString() == v_t1).GetProperty("Cod").GetString()!,
            v_actividades.Single(v_a => v_a.GetProperty("Tarea_cod").GetString() == v_t2).GetProperty("Cod").GetString()!);
    }

    /// <summary>
    /// Codes of everything CreaPlanAsync made; A1 and A2 are the activities of T1 and T2 after the
    /// first replan.
    /// </summary>
    private record Plan(string Configuracion, string Cod, string Escenario, string Cat_tarea, string Cat_grupo, string Preparacion, string Corte, string Torno, string Fresa, string Grupo, string T1, string T2, string A1, string A2);

    /// <summary>
    /// Lee las actividades del escenario, ya planificado, hasta que cumplen p_cumple (unos 5 s como mucho).
    /// </summary>
    private async Task<JsonElement[]> EsperaActividadesAsync(string p_escenario, Func<JsonElement[], bool> p_cumple)
    {
        // Up to 101 reads with 50 ms between them; on the last one the list is returned even if
        // the condition fails, leaving the caller's assertions to fail.
        for (int v_intento = 0; ; v_intento++)
        {
            string? v_estado = (await (await _cliente.GetAsync($"/escenarios/{p_escenario}")).LeeAsync()).GetProperty("Estado").GetString();
            JsonElement[] v_actividades = (await (await _cliente.GetAsync($"/escenarios/{p_escenario}/actividades")).LeeAsync()).EnumerateArray().ToArray();
            // The state alone is not enough: ReplanificaRehaceLasActividadesDelEscenario relies on
            // p_cumple to tell the new activities from the three left by a split.
            if ((v_estado == "Planificado" && p_cumple(v_actividades)) || v_intento == 100)
                return v_actividades;
            await Task.Delay(50);
        }
    }

    /// <summary>
    /// The default query brings every extra; passing an empty string leaves a bare "?" and so the
    /// plain record.
    /// </summary>
    private async Task<JsonElement> FichaAsync(string p_actividad, string p_extras = "extras=true")
    {
        return await (await _cliente.GetAsync($"/actividades/{p_actividad}?{p_extras}")).LeeAsync();
    }

    /// <summary>
    /// Reads the Tiempo of each element as a decimal; used for loads and subtasks alike.
    /// </summary>
    private static decimal[] Tiempos(JsonElement p_lista)
    {
        return p_lista.EnumerateArray().Select(v_e => v_e.GetProperty("Tiempo").GetDecimal()).ToArray();
    }

    [Fact]
    public async Task ListaFiltraOrdenaPaginaYTraeLosExtrasPedidos()
    {
        Plan v_plan = await CreaPlanAsync();
        string v_ruta = $"/escenarios/{v_plan.Escenario}/actividades";
        // A leading minus sorts by Inicio descending, so A2 (06 06:00) comes before A1 (05 00:00).
        JsonElement v_lista = await (await _cliente.GetAsync($"{v_ruta}?orden=-Inicio")).LeeAsync();
        Assert.Equal([v_plan.A2, v_plan.A1], v_lista.Textos());
        // Without extras the Tarea property is present but null.
        Assert.All(v_lista.EnumerateArray(), v_a => Assert.Equal(JsonValueKind.Null, v_a.GetProperty("Tarea").ValueKind));
        // Tiempo>=1000 keeps only A1, with 1800 minutes; A2 has 120.
        Assert.Equal(v_plan.A1, Assert.Single((await (await _cliente.GetAsync($"{v_ruta}?filtros=Tiempo>=1000")).LeeAsync()).EnumerateArray()).GetProperty("Cod").GetString());
        // Pages count from 1: with one element a page in ascending order, page 2 holds A2.
        Assert.Equal(v_plan.A2, Assert.Single((await (await _cliente.GetAsync($"{v_ruta}?orden=Inicio&pagina=2&elementos=1")).LeeAsync()).EnumerateArray()).GetProperty("Cod").GetString());

        // Ascending Inicio puts A1 at index 0 and A2 at index 1.
        JsonElement v_todo = await (await _cliente.GetAsync($"{v_ruta}?orden=Inicio&extras=true")).LeeAsync();
        JsonElement v_a1 = v_todo[0], v_a2 = v_todo[1];
        Assert.Equal("Eje", v_a1.GetProperty("Tarea").GetProperty("Nombre").GetString());
        Assert.Equal("Pedidos", v_a1.GetProperty("Tarea").GetProperty("Categoria_nom").GetString());
        Assert.Equal([v_plan.Grupo], v_a1.GetProperty("Grupos_tareas").Textos());
        Assert.Equal(["Torno"], v_a1.GetProperty("Recursos").Textos("Recurso_nom"));
        // T2 depends on T1, so A1 lists T2 among its dependents and A2 lists T1 among its
        // dependencies.
        Assert.Equal([v_plan.T2], v_a1.GetProperty("Dependientes").Textos());
        Assert.Equal([v_plan.T1], v_a2.GetProperty("Dependencias").Textos());
        Assert.Equal(["Inicial", "Unica"], v_a1.GetProperty("Subtareas").Textos("Tipo"));
        // 1800 minutes from 05 00:00 are cut at midnight: 1440 on the 5th and 360 on the 6th.
        Assert.Equal([1440m, 360m], Tiempos(v_a1.GetProperty("Cargas")));
        JsonElement v_consumo = Assert.Single(v_a1.GetProperty("Consumos").EnumerateArray());
        Assert.Equal(("Acero", "kg", 2m), (v_consumo.GetProperty("Articulo_nom").GetString(), v_consumo.GetProperty("Articulo_uni").GetString(), v_consumo.GetProperty("Cantidad").GetDecimal()));
        // No products were loaded, so the list comes back empty rather than null.
        Assert.Empty(v_a1.GetProperty("Productos").EnumerateArray());

        // Un extra suelto trae solo ese dato.
        JsonElement v_cargas = (await (await _cliente.GetAsync($"{v_ruta}?orden=Inicio&extras_cargas=true")).LeeAsync())[0];
        // A single extra flag fills only its own list: the loads come back and Recursos stays
        // null.
        Assert.Equal(2, v_cargas.GetProperty("Cargas").GetArrayLength());
        Assert.Equal(JsonValueKind.Null, v_cargas.GetProperty("Recursos").ValueKind);
        await (await _cliente.GetAsync("/escenarios/no-existe/actividades")).LeeAsync(404);
    }

    [Fact]
    public async Task FichaSenalaLosAvisosDeSuTareaIgnoradosONo()
    {
        Plan v_plan = await CreaPlanAsync();
        // The plain record still carries the warning flags and the task's deadline.
        JsonElement v_a2 = await FichaAsync(v_plan.A2, "");
        // T2 ends at 06 08:00, after its 05 02:00 deadline, so A2 has an active warning and none
        // ignored yet.
        Assert.Equal((v_plan.T2, true, false), (v_a2.GetProperty("Tarea_cod").GetString(), v_a2.GetProperty("Avisos").GetBoolean(), v_a2.GetProperty("Avisos_ignorados").GetBoolean()));
        Assert.Equal("2026-01-05T02:00:00", v_a2.GetProperty("Plazo").GetString());
        Assert.False((await FichaAsync(v_plan.A1, "")).GetProperty("Avisos").GetBoolean());

        // The only task warning in this scenario is T2's Retraso, so the first element is that
        // one.
        JsonElement v_aviso = (await (await _cliente.GetAsync($"/escenarios/{v_plan.Escenario}/avisos?filtros=Tipo=Retraso")).LeeAsync())[0];
        await (await _cliente.PutAsJsonAsync($"/avisos/{v_aviso.GetProperty("Cod").GetString()}", new { Ignorado = true })).LeeAsync();
        v_a2 = await FichaAsync(v_plan.A2, "");
        // Once that warning is ignored it counts under Avisos_ignorados instead of Avisos.
        Assert.Equal((false, true), (v_a2.GetProperty("Avisos").GetBoolean(), v_a2.GetProperty("Avisos_ignorados").GetBoolean()));
        await (await _cliente.GetAsync("/actividades/no-existe")).LeeAsync(404);
    }

    [Fact]
    public async Task AsignaCambiaLaActividadYLaTareaYRechazaCodigosDesconocidos()
    {
        Plan v_plan = await CreaPlanAsync();
        // Reused below with "with" so that only its category changes.
        var v_tarea = new { Nombre = "Eje largo", Categoria_cod = v_plan.Cat_tarea, Creacion = "2026-01-02T00:00:00", Plazo = "2026-01-25T00:00:00", Subcontratada = true };
        // One PUT sets the next activity, the flags, the earliest start and the task's fields, and
        // the answer already shows the new task deadline as Plazo.
        JsonElement v_a1 = await (await _cliente.PutAsJsonAsync($"/actividades/{v_plan.A1}", new { Siguiente_cod = v_plan.A2, Subcontratada = true, Bloqueada = true, Inicio_min = "2026-01-05T08:00:00", Tarea = v_tarea })).LeeAsync();
        Assert.Equal((v_plan.A2, true, true), (v_a1.GetProperty("Siguiente_cod").GetString(), v_a1.GetProperty("Bloqueada").GetBoolean(), v_a1.GetProperty("Subcontratada").GetBoolean()));
        Assert.Equal("2026-01-05T08:00:00", v_a1.GetProperty("Inicio_min").GetString());
        Assert.Equal("2026-01-25T00:00:00", v_a1.GetProperty("Plazo").GetString());
        Assert.Equal("Eje largo", (await FichaAsync(v_plan.A1, "extras_tarea=true")).GetProperty("Tarea").GetProperty("Nombre").GetString());

        // An unknown linked activity or category gives 404, while a known category of the group
        // kind gives 400, since the code exists but cannot be used for a task.
        await (await _cliente.PutAsJsonAsync($"/actividades/{v_plan.A1}", new { Previa_cod = "no-existe", Subcontratada = false, Bloqueada = false })).LeeAsync(404);
        await (await _cliente.PutAsJsonAsync($"/actividades/{v_plan.A1}", new { Subcontratada = false, Bloqueada = false, Tarea = v_tarea with { Categoria_cod = "no-existe" } })).LeeAsync(404);
        await (await _cliente.PutAsJsonAsync($"/actividades/{v_plan.A1}", new { Subcontratada = false, Bloqueada = false, Tarea = v_tarea with { Categoria_cod = v_plan.Cat_grupo } })).LeeAsync(400);
        await (await _cliente.PutAsJsonAsync("/actividades/no-existe", new { Subcontratada = false, Bloqueada = false })).LeeAsync(404);
    }

    [Fact]
    public async Task ModificaAplicaLasOperacionesYDevuelveLaFichaOLasOperaciones()
    {
        Plan v_plan = await CreaPlanAsync();
        // Without the extra argument the patch answers with the updated record.
        JsonElement v_a1 = await (await _cliente.PatchJsonAsync($"/actividades/{v_plan.A1}", new[] { new { op = "replace", path = "/Bloqueada", value = (object)true } })).LeeAsync();
        Assert.True(v_a1.GetProperty("Bloqueada").GetBoolean());
        // With the extra true argument the answer is the list of operations applied, here the
        // single one.
        JsonElement v_operaciones = await (await _cliente.PatchJsonAsync($"/actividades/{v_plan.A1}", new[] { new { op = "replace", path = "/Tarea/Nombre", value = "Eje corto" } }, true)).LeeAsync();
        Assert.Equal("/Tarea/Nombre", Assert.Single(v_operaciones.EnumerateArray()).GetProperty("path").GetString());
        JsonElement v_ficha = await FichaAsync(v_plan.A1);
        Assert.Equal(("Eje corto", true), (v_ficha.GetProperty("Tarea").GetProperty("Nombre").GetString(), v_ficha.GetProperty("Bloqueada").GetBoolean()));

        // Tiempo cannot be patched (400); it follows from the subtasks, as the subtask test shows.
        await (await _cliente.PatchJsonAsync($"/actividades/{v_plan.A1}", new[] { new { op = "replace", path = "/Tiempo", value = 5 } })).LeeAsync(400);
        await (await _cliente.PatchJsonAsync($"/actividades/{v_plan.A1}", new[] { new { op = "replace", path = "/Previa_cod", value = "no-existe" } })).LeeAsync(404);
        await (await _cliente.PatchJsonAsync($"/actividades/{v_plan.A1}", new[] { new { op = "replace", path = "/Tarea/Categoria_cod", value = v_plan.Cat_grupo } })).LeeAsync(400);
        // A 45-character name and an empty one are both rejected with 400.
        await (await _cliente.PatchJsonAsync($"/actividades/{v_plan.A1}", new[] { new { op = "replace", path = "/Tarea/Nombre", value = new string('x', 45) } })).LeeAsync(400);
        await (await _cliente.PatchJsonAsync($"/actividades/{v_plan.A1}", new[] { new { op = "replace", path = "/Tarea/Nombre", value = "" } })).LeeAsync(400);
        // None of the rejected patches left a change behind: the name is still the one from the
        // accepted patch and the category is still Pedidos.
        JsonElement v_tarea = (await FichaAsync(v_plan.A1)).GetProperty("Tarea");
        Assert.Equal(("Eje corto", v_plan.Cat_tarea), (v_tarea.GetProperty("Nombre").GetString(), v_tarea.GetProperty("Categoria_cod").GetString()));
    }

    /// <summary>
    /// No grouping, Ninguna and Diaria all keep one load per calendar day (1440 + 360). Semanal and
    /// Unica add both days into one load of 1800, which still starts at 05 00:00.
    /// </summary>
    [Theory]
    [InlineData("", new[] { 1440, 360 })]
    [InlineData("Ninguna", new[] { 1440, 360 })]
    [InlineData("Diaria", new[] { 1440, 360 })]
    [InlineData("Semanal", new[] { 1800 })]
    [InlineData("Unica", new[] { 1800 })]
    public async Task CargasSeSumanPorPeriodo(string p_agrupacion, int[] p_tiempos)
    {
        Plan v_plan = await CreaPlanAsync();
        JsonElement v_cargas = await (await _cliente.GetAsync($"/actividades/{v_plan.A1}/cargas?agrupacion={p_agrupacion}")).LeeAsync();
        Assert.Equal(p_tiempos.Select(v_t => (decimal)v_t), Tiempos(v_cargas));
        Assert.Equal("2026-01-05T00:00:00", v_cargas[0].GetProperty("Inicio").GetString());
        await (await _cliente.GetAsync("/actividades/no-existe/cargas")).LeeAsync(404);
    }

    [Fact]
    public async Task RecursosSeListanYSeEligeUnaOpcionDeLaTarea()
    {
        Plan v_plan = await CreaPlanAsync();
        string v_ruta = $"/actividades/{v_plan.A1}/recursos";
        // T1 needs one resource, number 1, and the first replan took its default option 1, Torno.
        JsonElement v_recurso = Assert.Single((await (await _cliente.GetAsync(v_ruta)).LeeAsync()).EnumerateArray());
        Assert.Equal((1, 1, v_plan.Torno, "Máquina", "Máquinas"), (v_recurso.GetProperty("N_recurso").GetInt32(), v_recurso.GetProperty("N_opcion").GetInt32(), v_recurso.GetProperty("Recurso_cod").GetString(), v_recurso.GetProperty("Tipo").GetString(), v_recurso.GetProperty("Categoria_nom").GetString()));
        // PUT and PATCH choose among the task's own options by number: 2 is Fresa and 1 goes back
        // to Torno.
        Assert.Equal("Fresa", (await (await _cliente.PutAsJsonAsync($"{v_ruta}/1", new { N_opcion = 2 })).LeeAsync()).GetProperty("Recurso_nom").GetString());
        Assert.Equal(v_plan.Fresa, (await (await _cliente.GetAsync($"{v_ruta}/1")).LeeAsync()).GetProperty("Recurso_cod").GetString());
        Assert.Equal("Torno", (await (await _cliente.PatchJsonAsync($"{v_ruta}/1", new[] { new { op = "replace", path = "/N_opcion", value = 1 } })).LeeAsync()).GetProperty("Recurso_nom").GetString());
        // With the extra true argument the answer is the operation list, so the change is checked
        // by a GET.
        await (await _cliente.PatchJsonAsync($"{v_ruta}/1", new[] { new { op = "replace", path = "/N_opcion", value = 2 } }, true)).LeeAsync();
        Assert.Equal(2, (await (await _cliente.GetAsync($"{v_ruta}/1")).LeeAsync()).GetProperty("N_opcion").GetInt32());

        // Option 3 is not among T1's options and resource 2 is not among its needs; both give 404.
        await (await _cliente.PutAsJsonAsync($"{v_ruta}/1", new { N_opcion = 3 })).LeeAsync(404);
        await (await _cliente.PutAsJsonAsync($"{v_ruta}/2", new { N_opcion = 1 })).LeeAsync(404);
        await (await _cliente.GetAsync($"{v_ruta}/2")).LeeAsync(404);
    }

    [Fact]
    public async Task SubtareasSeListanYSoloSeAjustaElTiempoDeLasAjustables()
    {
        Plan v_plan = await CreaPlanAsync();
        string v_ruta = $"/actividades/{v_plan.A1}/subtareas";
        // Sorted by name, Corte comes before Preparación, and only Preparación is adjustable.
        JsonElement v_subtareas = await (await _cliente.GetAsync($"{v_ruta}?orden=Subtarea_nom")).LeeAsync();
        Assert.Equal(["Corte", "Preparación"], v_subtareas.Textos("Subtarea_nom"));
        Assert.Equal(["False", "True"], v_subtareas.Textos("Ajustable"));
        // Preparación going from 60 to 90 makes the activity 90 + 1740 = 1830 minutes.
        JsonElement v_preparacion = await (await _cliente.PutAsJsonAsync($"{v_ruta}/{v_plan.Preparacion}", new { Tiempo = 90 })).LeeAsync();
        Assert.Equal((90m, "Inicial"), (v_preparacion.GetProperty("Tiempo").GetDecimal(), v_preparacion.GetProperty("Tipo").GetString()));
        Assert.Equal(1830m, (await FichaAsync(v_plan.A1, "")).GetProperty("Tiempo").GetDecimal());
        await (await _cliente.PatchJsonAsync($"{v_ruta}/{v_plan.Preparacion}", new[] { new { op = "replace", path = "/Tiempo", value = 45 } }, true)).LeeAsync();
        Assert.Equal(45m, (await (await _cliente.GetAsync($"{v_ruta}/{v_plan.Preparacion}")).LeeAsync()).GetProperty("Tiempo").GetDecimal());
        // 45 + 1740 = 1785.
        Assert.Equal(1785m, (await FichaAsync(v_plan.A1, "")).GetProperty("Tiempo").GetDecimal());

        // Corte is not adjustable, so changing its time gives 403, whereas a negative time on an
        // adjustable subtask gives 400.
        await (await _cliente.PutAsJsonAsync($"{v_ruta}/{v_plan.Corte}", new { Tiempo = 10 })).LeeAsync(403);
        await (await _cliente.PatchJsonAsync($"{v_ruta}/{v_plan.Corte}", new[] { new { op = "replace", path = "/Tiempo", value = 10 } })).LeeAsync(403);
        await (await _cliente.PutAsJsonAsync($"{v_ruta}/{v_plan.Preparacion}", new { Tiempo = -1 })).LeeAsync(400);
        await (await _cliente.GetAsync($"{v_ruta}/no-existe")).LeeAsync(404);
    }

    [Fact]
    public async Task DividePorUnInstanteRepartiendoTiemposSubtareasYCargas()
    {
        Plan v_plan = await CreaPlanAsync();
        // The body is the instant as a JSON string. 12:00 is 720 of A1's 1800 minutes, a fraction
        // of 0.4.
        JsonElement v_partes = await (await _cliente.PostAsJsonAsync($"/actividades/{v_plan.A1}/divide", "2026-01-05T12:00:00")).LeeAsync();
        Assert.Equal(2, v_partes.GetArrayLength());
        JsonElement v_izquierda = v_partes[0], v_derecha = v_partes[1];
        // The left part keeps A1's code and start.
        Assert.Equal(v_plan.A1, v_izquierda.GetProperty("Cod").GetString());
        Assert.Equal(("2026-01-05T00:00:00", "2026-01-05T12:00:00", 720m), (v_izquierda.GetProperty("Inicio").GetString(), v_izquierda.GetProperty("Fin").GetString(), v_izquierda.GetProperty("Tiempo").GetDecimal()));
        Assert.Equal(("2026-01-05T12:00:00", "2026-01-06T06:00:00", 1080m), (v_derecha.GetProperty("Inicio").GetString(), v_derecha.GetProperty("Fin").GetString(), v_derecha.GetProperty("Tiempo").GetDecimal()));
        Assert.Equal([720m], Tiempos(v_izquierda.GetProperty("Cargas")));
        // The right part's loads run 720 minutes from 12:00 to midnight, then 360 on the 6th.
        Assert.Equal([720m, 360m], Tiempos(v_derecha.GetProperty("Cargas")));
        // Subtask times split by the same fraction: 60 × 0.4 = 24 and 1740 × 0.4 = 696 on the
        // left, 36 and 1044 on the right.
        Assert.Equal([24m, 696m], Tiempos(v_izquierda.GetProperty("Subtareas")));
        Assert.Equal([36m, 1044m], Tiempos(v_derecha.GetProperty("Subtareas")));
        // The parts are chained: the left names the right as next and the right names A1 as
        // previous.
        Assert.Equal((v_derecha.GetProperty("Cod").GetString(), v_plan.A1), (v_izquierda.GetProperty("Siguiente_cod").GetString(), v_derecha.GetProperty("Previa_cod").GetString()));
        Assert.Equal((v_plan.T1, "Torno"), (v_derecha.GetProperty("Tarea_cod").GetString(), v_derecha.GetProperty("Recursos")[0].GetProperty("Recurso_nom").GetString()));
        // Two parts of T1 plus A2.
        Assert.Equal(3, (await (await _cliente.GetAsync($"/escenarios/{v_plan.Escenario}/actividades")).LeeAsync()).GetArrayLength());
    }

    /// <summary>
    /// A1's own start, its exact end and an instant past the planning all count as outside, so each
    /// gives 403.
    /// </summary>
    [Theory]
    [InlineData("2026-01-05T00:00:00")]
    [InlineData("2026-01-06T06:00:00")]
    [InlineData("2026-02-01T00:00:00")]
    public async Task DivideFueraDeLaActividadOSinParticionEsProhibido(string p_instante)
    {
        Plan v_plan = await CreaPlanAsync();
        await (await _cliente.PostAsJsonAsync($"/actividades/{v_plan.A1}/divide", p_instante)).LeeAsync(403);
        // Same values as in CreaPlanAsync except Particion false; after this even an instant
        // inside A1 gives 403.
        await (await _cliente.PutAsJsonAsync($"/configuraciones/{v_plan.Configuracion}", new { Nombre = "Conf", Modo_cod = "ADELANTE", Reglas_cod = new[] { "CAPACIDAD" }, Particion = false, Semana = "Lunes" })).LeeAsync();
        await (await _cliente.PostAsJsonAsync($"/actividades/{v_plan.A1}/divide", "2026-01-05T12:00:00")).LeeAsync(403);
        await (await _cliente.PostAsJsonAsync("/actividades/no-existe/divide", "2026-01-05T12:00:00")).LeeAsync(404);
        // None of the refused divisions added an activity.
        Assert.Equal(2, (await (await _cliente.GetAsync($"/escenarios/{v_plan.Escenario}/actividades")).LeeAsync()).GetArrayLength());
    }

    [Fact]
    public async Task UneDosPartesDeUnaTareaSumandoTiemposSubtareasYCargas()
    {
        Plan v_plan = await CreaPlanAsync();
        JsonElement v_partes = await (await _cliente.PostAsJsonAsync($"/actividades/{v_plan.A1}/divide", "2026-01-05T12:00:00")).LeeAsync();
        string v_derecha = v_partes[1].GetProperty("Cod").GetString()!;
        // The join is called on the right part with the left part's code as body; the result keeps
        // the right part's code and the left part is deleted.
        JsonElement v_unida = await (await _cliente.PostAsJsonAsync($"/actividades/{v_derecha}/une", v_plan.A1)).LeeAsync();
        Assert.Equal(v_derecha, v_unida.GetProperty("Cod").GetString());
        Assert.Equal(("2026-01-05T00:00:00", "2026-01-06T06:00:00", 1800m), (v_unida.GetProperty("Inicio").GetString(), v_unida.GetProperty("Fin").GetString(), v_unida.GetProperty("Tiempo").GetDecimal()));
        // 24 + 36 = 60 and 696 + 1044 = 1740, the original subtask times.
        Assert.Equal([60m, 1740m], Tiempos(v_unida.GetProperty("Subtareas")));
        // The raw loads of both parts are kept side by side (720, then 720 + 360); grouped by day
        // they add up to 1440 and 360 again.
        Assert.Equal([720m, 720m, 360m], Tiempos(v_unida.GetProperty("Cargas")));
        // No other parts of T1 remain, so both links are null.
        Assert.Equal((JsonValueKind.Null, JsonValueKind.Null), (v_unida.GetProperty("Previa_cod").ValueKind, v_unida.GetProperty("Siguiente_cod").ValueKind));
        Assert.Equal([1440m, 360m], Tiempos(await (await _cliente.GetAsync($"/actividades/{v_derecha}/cargas?agrupacion=Diaria")).LeeAsync()));
        await (await _cliente.GetAsync($"/actividades/{v_plan.A1}")).LeeAsync(404);

        // A2 belongs to another task, and an activity cannot join itself; both give 403.
        await (await _cliente.PostAsJsonAsync($"/actividades/{v_derecha}/une", v_plan.A2)).LeeAsync(403);
        await (await _cliente.PostAsJsonAsync($"/actividades/{v_derecha}/une", v_derecha)).LeeAsync(403);
        await (await _cliente.PostAsJsonAsync($"/actividades/{v_derecha}/une", "no-existe")).LeeAsync(404);
    }

    [Fact]
    public async Task ReplanificaRehaceLasActividadesDelEscenario()
    {
        Plan v_plan = await CreaPlanAsync();
        // The split leaves three activities, with A1 among them.
        await (await _cliente.PostAsJsonAsync($"/actividades/{v_plan.A1}/divide", "2026-01-05T12:00:00")).LeeAsync();
        // Replanning through one activity answers 202 and rebuilds the whole scenario.
        await (await _cliente.PostAsync($"/actividades/{v_plan.A1}/replanifica", null)).LeeAsync(202);
        // The wait needs two activities and no A1, since until the replan ends the list still
        // holds the three from the split.
        JsonElement[] v_actividades = await EsperaActividadesAsync(v_plan.Escenario, p_actividades => p_actividades.Length == 2 && !p_actividades.Any(v_a => v_a.GetProperty("Cod").GetString() == v_plan.A1));
        // One activity per task again.
        Assert.Equal([v_plan.T1, v_plan.T2], v_actividades.Select(v_a => v_a.GetProperty("Tarea_cod").GetString()).Order());
        await (await _cliente.PostAsync("/actividades/no-existe/replanifica", null)).LeeAsync(404);
    }
}
