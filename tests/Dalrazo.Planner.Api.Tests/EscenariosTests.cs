/*
 * Drives the scenarios of a planning through HTTP: creation (blank or copied from another
 * scenario), lists, PUT and JSON Patch edits, deletion, replanning, application to the planning,
 * and the warnings replanning raises. CreaPlanAsync builds a fresh configuration, company,
 * planning, two resources and three tasks, then loads their needs and capacity. Each test
 * therefore works on its own planning while sharing the Programa fixture. Replanning and applying
 * answer 202 and finish later, so EsperaAsync polls until the wanted state appears. AplicaAsync
 * then reads the activities the fixture writes to its applications file, and tests check their
 * times against the loaded minutes.
 */
using System.Net;
using System.Net.Http.Json;
using System.Text.Json;

namespace Dalrazo.Planner.Api.Tests;

/// <summary>
/// Escenarios de una planificación (alta, lectura, cambio, baja, replanificación y aplicación) y sus avisos.
/// </summary>
public class EscenariosTests : IClassFixture<Programa>
{
    /// <summary>
    /// The shared fixture also gives the path of the applications file that AplicaAsync reads.
    /// </summary>
    private readonly Programa _programa;
    /// <summary>
    /// xUnit creates a new class instance per test, so each test gets its own client from the
    /// shared fixture.
    /// </summary>
    private readonly HttpClient _cliente;

    public EscenariosTests(Programa p_programa)
    {
        _programa = p_programa;
        _cliente = p_programa.Cliente();
    }

    /// <summary>
    /// Una planificación cargada desde el 2026-01-05: dos recursos, R1 con 8 h de capacidad y R2 sin
    /// capacidad; T1 (60 + 30 min en R1, plazo holgado), T2 (depende de T1, 120 min en R1 o R2, por
    /// defecto R1, plazo vencido) y T3 (45 min en R2, sin plazo).
    /// </summary>
    private async Task<Plan> CreaPlanAsync(string p_modo = "ATRAS", decimal p_capacidad = 480)
    {
        // The mode and rules given here become the defaults of scenarios created without their
        // own. p_modo lets a test change the mode, and DEPENDENCIAS is the only rule.
        string v_configuracion = await _cliente.CreaAsync("/configuraciones", new { Nombre = "Conf", Modo_cod = p_modo, Reglas_cod = new[] { "DEPENDENCIAS" }, Particion = false, Semana = "Lunes" });
        string v_cat_tarea = await _cliente.CreaCategoriaAsync(v_configuracion, "Pedidos", "Tarea");
        string v_cat_recurso = await _cliente.CreaCategoriaAsync(v_configuracion, "Máquinas", "Recurso");
        string v_plan = await _cliente.CreaEmpresaYPlanificacionAsync(v_configuracion, "2026-01-05", "2026-01-31");
        string v_r1 = await _cliente.CreaAsync($"/planificaciones/{v_plan}/recursos", new { Nombre = "Torno", Categoria_cod = v_cat_recurso });
        string v_r2 = await _cliente.CreaAsync($"/planificaciones/{v_plan}/recursos", new { Nombre = "Fresa", Categoria_cod = v_cat_recurso });
        string v_t1 = await CreaTareaAsync(v_plan, v_cat_tarea, "Corte", "2026-01-20T00:00:00");
        string v_t2 = await CreaTareaAsync(v_plan, v_cat_tarea, "Pulido", "2026-01-05T02:00:00");
        string v_t3 = await CreaTareaAsync(v_plan, v_cat_tarea, "Pintura", null);
        // Needs, dependencies and subtask minutes are loaded after creation because they are keyed
        // by the codes just returned. T1 totals 60 + 30 = 90 minutes. Only R1 receives a capacity
        // window, of p_capacidad minutes, so R2 has none.
        var v_datos = new
        {
            Tareas = new Dictionary<string, object>
            {
                [v_t1] = new { Recursos = new[] { Necesidad(1, null, v_r1) }, Dependencias_cod = Array.Empty<string>(), Subtareas = new[] { new { Subtarea_cod = "S1", Tiempo = 60 }, new { Subtarea_cod = "S2", Tiempo = 30 } } },
                [v_t2] = new { Recursos = new[] { Necesidad(1, 1, v_r1, v_r2) }, Dependencias_cod = new[] { v_t1 }, Subtareas = new[] { new { Subtarea_cod = "S1", Tiempo = 120 } } },
                [v_t3] = new { Recursos = new[] { Necesidad(1, 1, v_r2) }, Dependencias_cod = Array.Empty<string>(), Subtareas = new[] { new { Subtarea_cod = "S1", Tiempo = 45 } } }
            },
            Recursos = new Dictionary<string, object>
            {
                [v_r1] = new { Capacidades = new[] { new { Inicio = "2026-01-05T08:00:00", Fin = "2026-01-05T16:00:00", Tiempo = p_capacidad } } }
            }
        };
        await _cliente.RecargaAsync(_programa, v_plan, v_datos);
        return new Plan(v_plan, v_cat_tarea, v_r1, v_r2, v_t1, v_t2, v_t3);
    }

    /// <summary>
    /// Holds the codes of everything CreaPlanAsync made, so tests can add tasks in the same
    /// category, find activities by task and match warnings against resources.
    /// </summary>
    private record Plan(string Cod, string Cat_tarea, string R1, string R2, string T1, string T2, string T3);

    /// <summary>
    /// Options are numbered from 1 in the order of p_recursos, each with Porcentaje 1, and
    /// p_por_defecto gives the default option number or null. For Necesidad(1, 1, R1, R2), option 1
    /// is R1 and option 2 is R2.
    /// </summary>
    private static object Necesidad(int p_n_recurso, int? p_por_defecto, params string[] p_recursos)
    {
        return new { N_recurso = p_n_recurso, Tipo = "Máquina", N_opcion_por_defecto = p_por_defecto, Opciones = p_recursos.Select((v_recurso, v_i) => new { N_opcion = v_i + 1, Recurso_cod = v_recurso, Porcentaje = 1 }).ToArray() };
    }

    private Task<string> CreaTareaAsync(string p_plan, string p_categoria, string p_nombre, string? p_plazo)
    {
        // All tasks share the same creation time and are not subcontracted; only the name,
        // category and deadline vary.
        return _cliente.CreaAsync($"/planificaciones/{p_plan}/tareas", new { Nombre = p_nombre, Categoria_cod = p_categoria, Creacion = "2026-01-01T00:00:00", Plazo = p_plazo, Subcontratada = false });
    }

    private Task<string> CreaEscenarioAsync(string p_plan, string p_nombre = "Base", string? p_origen = null)
    {
        // The origin scenario is sent as the escenario_cod query parameter only when given, which
        // makes the new scenario a copy of it.
        return _cliente.CreaAsync($"/planificaciones/{p_plan}/escenarios" + (p_origen == null ? "" : $"?escenario_cod={p_origen}"), new { Nombre = p_nombre });
    }

    /// <summary>
    /// Lee la ficha de p_ruta hasta que cumple p_cumple (unos 5 s como mucho).
    /// </summary>
    private async Task<JsonElement> EsperaAsync(string p_ruta, Func<JsonElement, bool> p_cumple)
    {
        // Makes up to 101 reads with 50 ms pauses between them. The latest reading is returned as
        // soon as the condition holds or on the last attempt. Callers assert on it, so a timeout
        // shows up as a failed assertion rather than an exception.
        for (int v_intento = 0; ; v_intento++)
        {
            JsonElement v_ficha = await (await _cliente.GetAsync(p_ruta)).LeeAsync();
            if (p_cumple(v_ficha) || v_intento == 100)
                return v_ficha;
            await Task.Delay(50);
        }
    }

    private async Task ReplanificaAsync(string p_escenario)
    {
        // A 202 means replanning was accepted but may still be running. The scenario counts as
        // done only when its Estado reads Planificado.
        await (await _cliente.PostAsync($"/escenarios/{p_escenario}/replanifica", null)).LeeAsync(202);
        Assert.Equal("Planificado", (await EsperaAsync($"/escenarios/{p_escenario}", v_e => v_e.GetProperty("Estado").GetString() == "Planificado")).GetProperty("Estado").GetString());
    }

    /// <summary>
    /// Aplica el escenario, espera a que la planificación quede aplicada y devuelve sus actividades
    /// del fichero de aplicaciones.
    /// </summary>
    private async Task<JsonElement> AplicaAsync(string p_plan, string p_escenario)
    {
        // Waits until the planning names this scenario and reads Aplicada. This matters when the
        // same planning was applied earlier, from this or another scenario.
        await (await _cliente.PostAsync($"/escenarios/{p_escenario}/aplica", null)).LeeAsync(202);
        JsonElement v_plan = await EsperaAsync($"/planificaciones/{p_plan}", v_p => v_p.GetProperty("Escenario_cod").ValueKind == JsonValueKind.String && v_p.GetProperty("Escenario_cod").GetString() == p_escenario && v_p.GetProperty("Estado").GetString() == "Aplicada");
        Assert.Equal("Aplicada", v_plan.GetProperty("Estado").GetString());
        Assert.Equal(p_escenario, v_plan.GetProperty("Escenario_cod").GetString());
        Assert.Equal(JsonValueKind.String, v_plan.GetProperty("Aplicada").ValueKind);
        // The file holds one entry per planning code. Clone keeps the returned element usable
        // apart from the parsed document.
        return JsonDocument.Parse(File.ReadAllText(_programa.Produccion + ".aplicada.json")).RootElement.GetProperty(p_plan).Clone();
    }

    /// <summary>
    /// Single fails the test if a task has no activity or more than one.
    /// </summary>
    private static JsonElement DeTarea(JsonElement p_actividades, string p_tarea) => p_actividades.EnumerateArray().Single(v_a => v_a.GetProperty("Tarea_cod").GetString() == p_tarea);

    private static DateTime Fecha(JsonElement p_elemento, string p_campo) => p_elemento.GetProperty(p_campo).GetDateTime();

    // Escenarios

    [Fact]
    public async Task CreaListaYFichaDeEscenarios()
    {
        Plan v_plan = await CreaPlanAsync();
        // An explicit mode and rules are stored as sent, and a new scenario starts as Planificado.
        JsonElement v_creado = await (await _cliente.PostAsJsonAsync($"/planificaciones/{v_plan.Cod}/escenarios", new { Nombre = "Propio", Modo_cod = "PLAZO", Reglas_cod = new[] { "CAPACIDAD", "MATERIALES" } })).LeeAsync(201);
        Assert.Equal(v_plan.Cod, v_creado.GetProperty("Planificacion_cod").GetString());
        Assert.Equal("PLAZO", v_creado.GetProperty("Modo_cod").GetString());
        Assert.Equal(["CAPACIDAD", "MATERIALES"], v_creado.GetProperty("Reglas_cod").EnumerateArray().Select(v_r => v_r.GetString()));
        Assert.Equal("Planificado", v_creado.GetProperty("Estado").GetString());

        // Sin modo ni reglas toma los de la configuración de la planificación.
        string v_defecto = await CreaEscenarioAsync(v_plan.Cod, "Por defecto");
        JsonElement v_ficha = await (await _cliente.GetAsync($"/escenarios/{v_defecto}")).LeeAsync();
        Assert.Equal("ATRAS", v_ficha.GetProperty("Modo_cod").GetString());
        Assert.Equal("DEPENDENCIAS", Assert.Single(v_ficha.GetProperty("Reglas_cod").EnumerateArray()).GetString());

        // Descending order puts "Propio" before "Por defecto", because at the second letter 'r'
        // sorts after 'o'.
        JsonElement v_lista = await (await _cliente.GetAsync($"/planificaciones/{v_plan.Cod}/escenarios?orden=-Nombre")).LeeAsync();
        Assert.Equal(["Propio", "Por defecto"], v_lista.EnumerateArray().Select(v_e => v_e.GetProperty("Nombre").GetString()));
        JsonElement v_filtrada = await (await _cliente.GetAsync($"/planificaciones/{v_plan.Cod}/escenarios?filtros=Modo_cod=PLAZO")).LeeAsync();
        Assert.Equal("Propio", Assert.Single(v_filtrada.EnumerateArray()).GetProperty("Nombre").GetString());
        // With two scenarios and one per page, exactly one remains on page 2.
        Assert.Single((await (await _cliente.GetAsync($"/planificaciones/{v_plan.Cod}/escenarios?orden=Nombre&pagina=2&elementos=1")).LeeAsync()).EnumerateArray());
    }

    /// <summary>
    /// Four bodies: an unknown mode, a rule list holding an unknown rule, an empty name and an
    /// overlong name.
    /// </summary>
    [Theory]
    [InlineData("{\"Nombre\":\"X\",\"Modo_cod\":\"LENTO\"}")]
    [InlineData("{\"Nombre\":\"X\",\"Reglas_cod\":[\"CAPACIDAD\",\"VOLAR\"]}")]
    [InlineData("{\"Nombre\":\"\"}")]
    [InlineData("{\"Nombre\":\"Un nombre de escenario de más de cuarenta letras\"}")]
    public async Task CrearConDatosIncorrectosEs400(string p_cuerpo)
    {
        Plan v_plan = await CreaPlanAsync();
        HttpResponseMessage v_respuesta = await _cliente.PostAsync($"/planificaciones/{v_plan.Cod}/escenarios", new StringContent(p_cuerpo, System.Text.Encoding.UTF8, "application/json"));
        Assert.Equal(HttpStatusCode.BadRequest, v_respuesta.StatusCode);
        // The planning is new, so zero scenarios proves the rejected request stored nothing.
        Assert.Equal(0, (await (await _cliente.GetAsync($"/planificaciones/{v_plan.Cod}/escenarios")).LeeAsync()).GetArrayLength());
    }

    [Fact]
    public async Task CodigosDesconocidosSon404()
    {
        Plan v_plan = await CreaPlanAsync();
        Assert.Equal(HttpStatusCode.NotFound, (await _cliente.GetAsync("/planificaciones/NO/escenarios")).StatusCode);
        Assert.Equal(HttpStatusCode.NotFound, (await _cliente.PostAsJsonAsync("/planificaciones/NO/escenarios", new { Nombre = "X" })).StatusCode);
        // A missing origin scenario answers 404, while an origin from another planning answers
        // 400, as checked further down.
        Assert.Equal(HttpStatusCode.NotFound, (await _cliente.PostAsJsonAsync($"/planificaciones/{v_plan.Cod}/escenarios?escenario_cod=NO", new { Nombre = "X" })).StatusCode);
        Assert.Equal(HttpStatusCode.NotFound, (await _cliente.GetAsync("/escenarios/NO")).StatusCode);
        Assert.Equal(HttpStatusCode.NotFound, (await _cliente.PutAsJsonAsync("/escenarios/NO", new { Nombre = "X" })).StatusCode);
        Assert.Equal(HttpStatusCode.NotFound, (await _cliente.PatchJsonAsync("/escenarios/NO", new[] { new { op = "replace", path = "/Nombre", value = "X" } })).StatusCode);
        Assert.Equal(HttpStatusCode.NotFound, (await _cliente.DeleteAsync("/escenarios/NO")).StatusCode);
        Assert.Equal(HttpStatusCode.NotFound, (await _cliente.PostAsync("/escenarios/NO/replanifica", null)).StatusCode);
        Assert.Equal(HttpStatusCode.NotFound, (await _cliente.PostAsync("/escenarios/NO/aplica", null)).StatusCode);
        Assert.Equal(HttpStatusCode.NotFound, (await _cliente.GetAsync("/escenarios/NO/avisos")).StatusCode);
        Assert.Equal(HttpStatusCode.NotFound, (await _cliente.GetAsync("/avisos/NO")).StatusCode);
        Assert.Equal(HttpStatusCode.NotFound, (await _cliente.PutAsJsonAsync("/avisos/NO", new { Ignorado = true })).StatusCode);
        Assert.Equal(HttpStatusCode.NotFound, (await _cliente.PatchJsonAsync("/avisos/NO", new[] { new { op = "replace", path = "/Ignorado", value = true } })).StatusCode);
    }

    [Fact]
    public async Task AsignaCambiaNombreYModoYSinReglasLasConserva()
    {
        Plan v_plan = await CreaPlanAsync();
        string v_escenario = await CreaEscenarioAsync(v_plan.Cod);
        // A PUT without Reglas_cod keeps the existing DEPENDENCIAS, yet an empty array in the next
        // PUT clears them. Omitting the field and sending it empty therefore differ.
        JsonElement v_asignado = await (await _cliente.PutAsJsonAsync($"/escenarios/{v_escenario}", new { Nombre = "Nuevo", Modo_cod = "PLAZO" })).LeeAsync();
        Assert.Equal("Nuevo", v_asignado.GetProperty("Nombre").GetString());
        Assert.Equal("PLAZO", v_asignado.GetProperty("Modo_cod").GetString());
        Assert.Equal("DEPENDENCIAS", Assert.Single(v_asignado.GetProperty("Reglas_cod").EnumerateArray()).GetString());
        Assert.Equal("Planificado", v_asignado.GetProperty("Estado").GetString());

        JsonElement v_vacias = await (await _cliente.PutAsJsonAsync($"/escenarios/{v_escenario}", new { Nombre = "Nuevo", Reglas_cod = Array.Empty<string>() })).LeeAsync();
        Assert.Equal(0, v_vacias.GetProperty("Reglas_cod").GetArrayLength());
        // The rejected PUT leaves the mode that the first PUT set.
        Assert.Equal(HttpStatusCode.BadRequest, (await _cliente.PutAsJsonAsync($"/escenarios/{v_escenario}", new { Nombre = "Nuevo", Modo_cod = "LENTO" })).StatusCode);
        Assert.Equal("PLAZO", (await (await _cliente.GetAsync($"/escenarios/{v_escenario}")).LeeAsync()).GetProperty("Modo_cod").GetString());
    }

    [Fact]
    public async Task ModificaAplicaElParcheYDevuelveElEscenarioOLasOperaciones()
    {
        Plan v_plan = await CreaPlanAsync();
        string v_escenario = await CreaEscenarioAsync(v_plan.Cod);
        // "/Reglas_cod/-" appends to the end of the array as in JSON Patch, giving DEPENDENCIAS
        // then CAPACIDAD, and the state stays Planificado.
        JsonElement v_modificado = await (await _cliente.PatchJsonAsync($"/escenarios/{v_escenario}", new object[]
        {
            new { op = "replace", path = "/Nombre", value = "Parcheado" },
            new { op = "add", path = "/Reglas_cod/-", value = "CAPACIDAD" }
        })).LeeAsync();
        Assert.Equal("Parcheado", v_modificado.GetProperty("Nombre").GetString());
        Assert.Equal(["DEPENDENCIAS", "CAPACIDAD"], v_modificado.GetProperty("Reglas_cod").EnumerateArray().Select(v_r => v_r.GetString()));
        Assert.Equal("Planificado", v_modificado.GetProperty("Estado").GetString());

        // Passing true makes the reply the applied operations instead of the scenario; the change
        // is still stored.
        JsonElement v_operaciones = await (await _cliente.PatchJsonAsync($"/escenarios/{v_escenario}", new[] { new { op = "replace", path = "/Modo_cod", value = "ADELANTE" } }, true)).LeeAsync();
        Assert.Equal("/Modo_cod", Assert.Single(v_operaciones.EnumerateArray()).GetProperty("path").GetString());
        Assert.Equal("ADELANTE", (await (await _cliente.GetAsync($"/escenarios/{v_escenario}")).LeeAsync()).GetProperty("Modo_cod").GetString());
    }

    [Theory]
    [InlineData("/Modo_cod", "\"LENTO\"")]
    [InlineData("/Reglas_cod/-", "\"VOLAR\"")]
    [InlineData("/Nombre", "\"\"")]
    [InlineData("/Estado", "\"Aplicando\"")]
    [InlineData("/Planificacion_cod", "\"OTRA\"")]
    public async Task UnParcheIncorrectoEs400YNoCambiaNada(string p_ruta, string p_valor)
    {
        Plan v_plan = await CreaPlanAsync();
        string v_escenario = await CreaEscenarioAsync(v_plan.Cod);
        // The first operation is valid and the second is not. Finding the name still "Base"
        // afterwards shows that the whole patch is refused, not only the bad operation. Paths
        // ending in "-" need "add", and values go through JsonDocument so each case sends its raw
        // JSON.
        var v_operaciones = new object[]
        {
            new { op = "replace", path = "/Nombre", value = "Cambiado" },
            new { op = p_ruta.EndsWith('-') ? "add" : "replace", path = p_ruta, value = JsonDocument.Parse(p_valor).RootElement }
        };
        Assert.Equal(HttpStatusCode.BadRequest, (await _cliente.PatchJsonAsync($"/escenarios/{v_escenario}", v_operaciones)).StatusCode);
        JsonElement v_ficha = await (await _cliente.GetAsync($"/escenarios/{v_escenario}")).LeeAsync();
        Assert.Equal("Base", v_ficha.GetProperty("Nombre").GetString());
        Assert.Equal("ATRAS", v_ficha.GetProperty("Modo_cod").GetString());
        Assert.Equal("Planificado", v_ficha.GetProperty("Estado").GetString());
    }

    [Fact]
    public async Task EliminaQuitaElEscenarioYSusAvisos()
    {
        Plan v_plan = await CreaPlanAsync();
        string v_escenario = await CreaEscenarioAsync(v_plan.Cod);
        // The scenario is replanned first so it has warnings; index 0 needs at least one. With
        // capacity 480 this plan still gets Incapacidad and Retraso.
        await ReplanificaAsync(v_escenario);
        string v_aviso = (await (await _cliente.GetAsync($"/escenarios/{v_escenario}/avisos")).LeeAsync())[0].GetProperty("Cod").GetString()!;
        Assert.Equal(HttpStatusCode.NoContent, (await _cliente.DeleteAsync($"/escenarios/{v_escenario}")).StatusCode);
        Assert.Equal(HttpStatusCode.NotFound, (await _cliente.GetAsync($"/escenarios/{v_escenario}")).StatusCode);
        // Deleting the scenario also removes its warnings.
        Assert.Equal(HttpStatusCode.NotFound, (await _cliente.GetAsync($"/avisos/{v_aviso}")).StatusCode);
        Assert.Equal(0, (await (await _cliente.GetAsync($"/planificaciones/{v_plan.Cod}/escenarios")).LeeAsync()).GetArrayLength());
    }

    // Replanificación y aplicación

    [Fact]
    public async Task ReplanificaColocaLasTareasUnaTrasOtraEnSusRecursos()
    {
        Plan v_plan = await CreaPlanAsync();
        string v_escenario = await CreaEscenarioAsync(v_plan.Cod);
        await (await _cliente.PostAsync($"/escenarios/{v_escenario}/replanifica", null)).LeeAsync(202);
        // Read straight after the 202, the scenario may still be Planificando or already
        // Planificado.
        string? v_estado = (await (await _cliente.GetAsync($"/escenarios/{v_escenario}")).LeeAsync()).GetProperty("Estado").GetString();
        Assert.Contains(v_estado, new[] { "Planificando", "Planificado" });
        Assert.Equal("Planificado", (await EsperaAsync($"/escenarios/{v_escenario}", v_e => v_e.GetProperty("Estado").GetString() == "Planificado")).GetProperty("Estado").GetString());

        JsonElement v_actividades = await AplicaAsync(v_plan.Cod, v_escenario);
        Assert.Equal(3, v_actividades.GetArrayLength());
        JsonElement v_corte = DeTarea(v_actividades, v_plan.T1);
        // T1 starts at midnight and runs 60 + 30 = 90 minutes, ending at 1:30 with a single load
        // of 90.
        Assert.Equal(new DateTime(2026, 1, 5, 0, 0, 0), Fecha(v_corte, "Inicio"));
        Assert.Equal(new DateTime(2026, 1, 5, 1, 30, 0), Fecha(v_corte, "Fin"));
        Assert.Equal(90, v_corte.GetProperty("Tiempo").GetDecimal());
        Assert.Equal(2, v_corte.GetProperty("Subtareas").GetArrayLength());
        Assert.Equal(90, Assert.Single(v_corte.GetProperty("Cargas").EnumerateArray()).GetProperty("Tiempo").GetDecimal());
        // Tras T1, de la que depende, en su opción por defecto (R1).
        JsonElement v_pulido = DeTarea(v_actividades, v_plan.T2);
        // T2's 120 minutes start when T1 ends, running from 1:30 to 3:30 on option 1, which
        // Necesidad numbered as R1.
        Assert.Equal(new DateTime(2026, 1, 5, 1, 30, 0), Fecha(v_pulido, "Inicio"));
        Assert.Equal(new DateTime(2026, 1, 5, 3, 30, 0), Fecha(v_pulido, "Fin"));
        JsonElement v_recurso = Assert.Single(v_pulido.GetProperty("Recursos").EnumerateArray());
        Assert.Equal(1, v_recurso.GetProperty("N_opcion").GetInt32());
        // R2 está libre desde el inicio.
        JsonElement v_pintura = DeTarea(v_actividades, v_plan.T3);
        // T3's 45 minutes run from midnight to 0:45 on R2, alongside T1.
        Assert.Equal(new DateTime(2026, 1, 5, 0, 0, 0), Fecha(v_pintura, "Inicio"));
        Assert.Equal(new DateTime(2026, 1, 5, 0, 45, 0), Fecha(v_pintura, "Fin"));
    }

    [Fact]
    public async Task UnaActividadQueCruzaMedianocheTieneUnaCargaPorDia()
    {
        Plan v_plan = await CreaPlanAsync();
        // T4 needs only R1, has no dependencies and lasts 1500 minutes.
        string v_t4 = await CreaTareaAsync(v_plan.Cod, v_plan.Cat_tarea, "Larga", null);
        await _cliente.RecargaAsync(_programa, v_plan.Cod, new
        {
            Tareas = new Dictionary<string, object> { [v_t4] = new { Recursos = new[] { Necesidad(1, null, v_plan.R1) }, Subtareas = new[] { new { Subtarea_cod = "S1", Tiempo = 1500 } } } }
        });
        string v_escenario = await CreaEscenarioAsync(v_plan.Cod);
        await ReplanificaAsync(v_escenario);
        JsonElement v_larga = DeTarea(await AplicaAsync(v_plan.Cod, v_escenario), v_t4);
        // T1 y T2 ocupan R1 hasta las 3:30; la larga va de 3:30 del día 5 a 4:30 del día 6.
        Assert.Equal(new DateTime(2026, 1, 6, 4, 30, 0), Fecha(v_larga, "Fin"));
        // Loads split at midnight. From 3:30 to 24:00 is 20.5 h, or 1230 minutes; the remaining
        // 1500 − 1230 = 270 minutes fall on the next day.
        Assert.Equal([1230m, 270m], v_larga.GetProperty("Cargas").EnumerateArray().Select(v_c => v_c.GetProperty("Tiempo").GetDecimal()));
    }

    [Fact]
    public async Task CrearDesdeOtroEscenarioCopiaModoReglasActividadesYAvisos()
    {
        Plan v_plan = await CreaPlanAsync();
        JsonElement v_base = await (await _cliente.PostAsJsonAsync($"/planificaciones/{v_plan.Cod}/escenarios", new { Nombre = "Base", Modo_cod = "PLAZO", Reglas_cod = new[] { "MATERIALES" } })).LeeAsync(201);
        string v_origen = v_base.GetProperty("Cod").GetString()!;
        // The origin is replanned so it has activities and warnings to copy.
        await ReplanificaAsync(v_origen);
        JsonElement v_avisos_origen = await (await _cliente.GetAsync($"/escenarios/{v_origen}/avisos?orden=Tipo")).LeeAsync();

        string v_copia = await CreaEscenarioAsync(v_plan.Cod, "Copia", v_origen);
        JsonElement v_ficha = await (await _cliente.GetAsync($"/escenarios/{v_copia}")).LeeAsync();
        Assert.Equal("PLAZO", v_ficha.GetProperty("Modo_cod").GetString());
        Assert.Equal("MATERIALES", Assert.Single(v_ficha.GetProperty("Reglas_cod").EnumerateArray()).GetString());
        JsonElement v_avisos_copia = await (await _cliente.GetAsync($"/escenarios/{v_copia}/avisos?orden=Tipo")).LeeAsync();
        // The copy has the origin's warning types in the same order but none of its codes, so the
        // warnings are duplicated as new records.
        Assert.Equal(v_avisos_origen.EnumerateArray().Select(v_a => v_a.GetProperty("Tipo").GetString()), v_avisos_copia.EnumerateArray().Select(v_a => v_a.GetProperty("Tipo").GetString()));
        Assert.Empty(v_avisos_copia.EnumerateArray().Select(v_a => v_a.GetProperty("Cod").GetString()).Intersect(v_avisos_origen.EnumerateArray().Select(v_a => v_a.GetProperty("Cod").GetString())));

        // The copy was never replanned, yet applying it yields three activities stamped with its
        // own code, with T2 still ending at 3:30. The activities were therefore copied too.
        JsonElement v_actividades = await AplicaAsync(v_plan.Cod, v_copia);
        Assert.Equal(3, v_actividades.GetArrayLength());
        Assert.All(v_actividades.EnumerateArray(), v_a => Assert.Equal(v_copia, v_a.GetProperty("Escenario_cod").GetString()));
        Assert.Equal(new DateTime(2026, 1, 5, 3, 30, 0), Fecha(DeTarea(v_actividades, v_plan.T2), "Fin"));

        // El escenario de partida ha de ser de la misma planificación.
        Plan v_otro = await CreaPlanAsync();
        // An origin scenario that belongs to another planning is rejected with 400.
        Assert.Equal(HttpStatusCode.BadRequest, (await _cliente.PostAsJsonAsync($"/planificaciones/{v_otro.Cod}/escenarios?escenario_cod={v_origen}", new { Nombre = "X" })).StatusCode);
    }

    [Fact]
    public async Task AplicarAnotaLaPlanificacionYGuardaCadaPlanificacionEnElFichero()
    {
        // Two plannings with one scenario each; only the first scenario is replanned.
        Plan v_plan = await CreaPlanAsync();
        Plan v_otro = await CreaPlanAsync();
        string v_escenario = await CreaEscenarioAsync(v_plan.Cod);
        string v_otro_escenario = await CreaEscenarioAsync(v_otro.Cod);
        await ReplanificaAsync(v_escenario);
        await AplicaAsync(v_plan.Cod, v_escenario);
        // Sin replanificar no tiene actividades; la otra planificación sigue en el fichero.
        Assert.Equal(0, (await AplicaAsync(v_otro.Cod, v_otro_escenario)).GetArrayLength());
        // Applying an already applied scenario again works and yields its three activities once
        // more.
        Assert.Equal(3, (await AplicaAsync(v_plan.Cod, v_escenario)).GetArrayLength());
        // After applying, the scenario's own state returns to Planificado.
        Assert.Equal("Planificado", (await EsperaAsync($"/escenarios/{v_escenario}", v_e => v_e.GetProperty("Estado").GetString() == "Planificado")).GetProperty("Estado").GetString());
    }

    // Avisos

    [Fact]
    public async Task ReplanificarLevantaLosAvisosDeSuPlanSencillo()
    {
        // With 200 minutes of capacity, R1's 90 + 120 = 210 minutes exceed it, which adds a
        // Sobrecarga warning.
        Plan v_plan = await CreaPlanAsync(p_capacidad: 200);
        string v_escenario = await CreaEscenarioAsync(v_plan.Cod);
        await ReplanificaAsync(v_escenario);
        JsonElement v_avisos = await (await _cliente.GetAsync($"/escenarios/{v_escenario}/avisos")).LeeAsync();
        // Sorting by type gives a fixed order to compare against. The null parts show that a
        // warning names a task, a resource or both.
        var v_tipos = v_avisos.EnumerateArray().Select(v_a => (v_a.GetProperty("Tipo").GetString(), v_a.GetProperty("Tarea_cod").GetString(), v_a.GetProperty("Recurso_cod").GetString())).OrderBy(v_t => v_t.Item1).ToArray();
        // T2 acaba a las 3:30 con plazo a las 2:00; R2 (de T3) no tiene capacidad; R1 carga 210 de 200 min.
        Assert.Equal(new (string?, string?, string?)[] { ("Incapacidad", v_plan.T3, v_plan.R2), ("Retraso", v_plan.T2, null), ("Sobrecarga", null, v_plan.R1) }, v_tipos);

        JsonElement v_retraso = await (await _cliente.GetAsync($"/escenarios/{v_escenario}/avisos?filtros=Tipo=Retraso")).LeeAsync();
        JsonElement v_aviso = Assert.Single(v_retraso.EnumerateArray());
        Assert.Equal("Pulido", v_aviso.GetProperty("Tarea_nom").GetString());
        // The delay warning's Fecha is T2's end at 3:30, not its 2:00 deadline.
        Assert.Equal(new DateTime(2026, 1, 5, 3, 30, 0), Fecha(v_aviso, "Fecha"));
        Assert.False(v_aviso.GetProperty("Ignorado").GetBoolean());
        Assert.False(string.IsNullOrEmpty(v_aviso.GetProperty("Titulo").GetString()));
        Assert.False(string.IsNullOrEmpty(v_aviso.GetProperty("Solucion").GetString()));

        // Replanificar sustituye los avisos: con capacidad de sobra no hay sobrecarga.
        await _cliente.RecargaAsync(_programa, v_plan.Cod, new { Recursos = new Dictionary<string, object> { [v_plan.R1] = new { Capacidades = new[] { new { Inicio = "2026-01-05T08:00:00", Fin = "2026-01-05T16:00:00", Tiempo = 480 } } } } });
        await ReplanificaAsync(v_escenario);
        JsonElement v_nuevos = await (await _cliente.GetAsync($"/escenarios/{v_escenario}/avisos?orden=Tipo")).LeeAsync();
        Assert.Equal(["Incapacidad", "Retraso"], v_nuevos.EnumerateArray().Select(v_a => v_a.GetProperty("Tipo").GetString()));
        // The old warning's code now answers 404, so replanning replaces warnings with new records
        // rather than updating them.
        Assert.Equal(HttpStatusCode.NotFound, (await _cliente.GetAsync($"/avisos/{v_aviso.GetProperty("Cod").GetString()}")).StatusCode);
    }

    [Fact]
    public async Task UnaDependenciaCircularOAjenaEsUnAvisoDeDependencia()
    {
        Plan v_plan = await CreaPlanAsync();
        // T1 is given a dependency on T2, and T3 a dependency on "FUERA", a code that no task has.
        await _cliente.RecargaAsync(_programa, v_plan.Cod, new
        {
            Tareas = new Dictionary<string, object>
            {
                [v_plan.T1] = new { Recursos = new[] { Necesidad(1, null, v_plan.R1) }, Dependencias_cod = new[] { v_plan.T2 }, Subtareas = new[] { new { Subtarea_cod = "S1", Tiempo = 10 } } },
                [v_plan.T3] = new { Recursos = new[] { Necesidad(1, null, v_plan.R1) }, Dependencias_cod = new[] { "FUERA" }, Subtareas = new[] { new { Subtarea_cod = "S1", Tiempo = 10 } } }
            }
        });
        string v_escenario = await CreaEscenarioAsync(v_plan.Cod);
        await ReplanificaAsync(v_escenario);
        JsonElement v_avisos = await (await _cliente.GetAsync($"/escenarios/{v_escenario}/avisos?filtros=Tipo=Dependencia&orden=Tarea_cod")).LeeAsync();
        // Only T1 and T3 get Dependencia warnings. Both sides are sorted locally, so the
        // comparison does not depend on the server's order.
        Assert.Equal(new[] { v_plan.T1, v_plan.T3 }.Order(), v_avisos.EnumerateArray().Select(v_a => v_a.GetProperty("Tarea_cod").GetString()!).Order());
        // The dependency warnings do not stop planning: all three tasks still get activities.
        Assert.Equal(3, (await AplicaAsync(v_plan.Cod, v_escenario)).GetArrayLength());
    }

    [Fact]
    public async Task UnAvisoSeIgnoraConPutYConPatch()
    {
        Plan v_plan = await CreaPlanAsync(p_capacidad: 200);
        string v_escenario = await CreaEscenarioAsync(v_plan.Cod);
        await ReplanificaAsync(v_escenario);
        // With capacity 200 and ordered by type, the three codes are Incapacidad, Retraso and
        // Sobrecarga. Each is ignored by a different route below.
        string[] v_avisos = (await (await _cliente.GetAsync($"/escenarios/{v_escenario}/avisos?orden=Tipo")).LeeAsync()).EnumerateArray().Select(v_a => v_a.GetProperty("Cod").GetString()!).ToArray();

        JsonElement v_asignado = await (await _cliente.PutAsJsonAsync($"/avisos/{v_avisos[0]}", new { Ignorado = true })).LeeAsync();
        Assert.True(v_asignado.GetProperty("Ignorado").GetBoolean());
        Assert.Equal("Incapacidad", v_asignado.GetProperty("Tipo").GetString());
        JsonElement v_modificado = await (await _cliente.PatchJsonAsync($"/avisos/{v_avisos[1]}", new[] { new { op = "replace", path = "/Ignorado", value = true } })).LeeAsync();
        Assert.True(v_modificado.GetProperty("Ignorado").GetBoolean());
        JsonElement v_operaciones = await (await _cliente.PatchJsonAsync($"/avisos/{v_avisos[2]}", new[] { new { op = "replace", path = "/Ignorado", value = true } }, true)).LeeAsync();
        Assert.Equal("/Ignorado", Assert.Single(v_operaciones.EnumerateArray()).GetProperty("path").GetString());

        // All three read back as ignored, whether through PUT, a patch, or a patch returning its
        // operations.
        JsonElement v_ignorados = await (await _cliente.GetAsync($"/escenarios/{v_escenario}/avisos?filtros=Ignorado=true")).LeeAsync();
        Assert.Equal(3, v_ignorados.GetArrayLength());
        // A PUT with false turns ignoring back off, and the stored warning agrees.
        Assert.False((await (await _cliente.PutAsJsonAsync($"/avisos/{v_avisos[0]}", new { Ignorado = false })).LeeAsync()).GetProperty("Ignorado").GetBoolean());
        Assert.False((await (await _cliente.GetAsync($"/avisos/{v_avisos[0]}")).LeeAsync()).GetProperty("Ignorado").GetBoolean());

        // Sólo Ignorado se puede cambiar.
        Assert.Equal(HttpStatusCode.BadRequest, (await _cliente.PatchJsonAsync($"/avisos/{v_avisos[1]}", new[] { new { op = "replace", path = "/Titulo", value = "Otro" } })).StatusCode);
        // A non-boolean value for Ignorado is also rejected.
        Assert.Equal(HttpStatusCode.BadRequest, (await _cliente.PatchJsonAsync($"/avisos/{v_avisos[1]}", new[] { new { op = "replace", path = "/Ignorado", value = "quizá" } })).StatusCode);
    }
}
