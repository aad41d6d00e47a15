/*
 * Integration tests for planning endpoints. They cover plans under a company, the filter values
 * stored per plan, and the reload that reads a production file and marks the plan loaded.
 * PreparaAsync builds a "Taller" configuration with two filters and a company; Plan builds a plan
 * body from raw JSON so field values can be positional arrays mixing text and numbers. Plan reads
 * show each filter value as a positional array, while /planificaciones/{plan}/filtros shows each
 * field as an object with Valor. Reload tests must create the entities first, then write the file
 * at the fixture's Produccion path, then post /recarga, and only then read the lists.
 */
using System.Net;
using System.Net.Http.Json;
using System.Text.Json;

namespace Dalrazo.Planner.Api.Tests;

/// <summary>
/// One Programa instance is shared by all tests here; each test isolates itself by calling
/// PreparaAsync for a fresh configuration and company.
/// </summary>
public class PlanificacionesTests : IClassFixture<Programa>
{
    /// <summary>
    /// Used only for its Produccion path, which the reload test writes to.
    /// </summary>
    private readonly Programa _programa;
    private readonly HttpClient _cliente;

    public PlanificacionesTests(Programa p_programa)
    {
        _programa = p_programa;
        _cliente = p_programa.Cliente();
    }

    /// <summary>
    /// Una configuración con un filtro de dos campos (de 1 a 2 valores) y otro de un campo, y una
    /// empresa con ella.
    /// </summary>
    private async Task<(string Empresa, string Filtro, string Otro, string Configuracion)> PreparaAsync()
    {
        // The configuration name "Taller" is what plans later report as Configuracion_nom.
        string v_configuracion = await _cliente.CreaConfiguracionAsync("Taller");
        // First filter: each plan needs 1 to 2 values of it. Each value has a required text field
        // followed by a nullable numeric one.
        string v_filtro = await _cliente.CreaAsync($"/configuraciones/{v_configuracion}/filtros", new
        {
            Seccion = 1, Tipo_valores = "libres", Cantidad_min = 1, Cantidad_max = 2, Repetible = false,
            Campos = new object[] { new { Etiqueta = "Sección", Nullable = false, Tipo = "Texto" }, new { Etiqueta = "Turno", Nullable = true, Tipo = "Numerico" } }
        });
        // Second filter: no minimum count and no maximum sent. Each value has a single nullable
        // text field.
        string v_otro = await _cliente.CreaAsync($"/configuraciones/{v_configuracion}/filtros", new
        {
            Seccion = 1, Tipo_valores = "libres", Cantidad_min = 0, Repetible = false, Campos = new object[] { new { Etiqueta = "Línea", Nullable = true, Tipo = "Texto" } }
        });
        // Returns the company, both filter codes and the configuration code, in that order.
        return (await _cliente.CreaAsync("/empresas", new { Nombre = "Norte", Configuracion_cod = v_configuracion }), v_filtro, v_otro, v_configuracion);
    }

    /// <summary>
    /// Parses text into a JsonElement. PostAsJsonAsync then serializes the element as it stands, so
    /// the raw JSON shape reaches the server unchanged.
    /// </summary>
    private static JsonElement Json(string p_texto) => JsonDocument.Parse(p_texto).RootElement;

    /// <summary>
    /// The single value ["Corte",1] matches the first filter's fields in order: text, then number.
    /// </summary>
    private static object Plan(string p_nombre, string p_filtro, string p_inicio = "2026-01-05", string p_fin = "2026-01-09") =>
        Json($$"""{"Nombre":"{{p_nombre}}","Inicio":"{{p_inicio}}","Fin":"{{p_fin}}","Filtros":[{"Filtro_cod":"{{p_filtro}}","Valores":[{"Campos":["Corte",1]}]}]}""");

    /// <summary>
    /// Creates a plan with the default dates and returns its Cod.
    /// </summary>
    private Task<string> CreaPlanAsync(string p_empresa, string p_filtro, string p_nombre = "Semana 2")
    {
        return _cliente.CreaAsync($"/empresas/{p_empresa}/planificaciones", Plan(p_nombre, p_filtro));
    }

    [Fact]
    public async Task DosPlanesSeCreanListanYLeenConLaConfiguracionDeSuEmpresa()
    {
        (string v_empresa, string v_filtro, _, _) = await PreparaAsync();
        // Posted through PostAsJsonAsync rather than CreaPlanAsync so the full response body can
        // be inspected.
        var v_creado = await (await _cliente.PostAsJsonAsync($"/empresas/{v_empresa}/planificaciones", Plan("Semana 2", v_filtro))).LeeAsync(201);
        await CreaPlanAsync(v_empresa, v_filtro, "Semana 3");
        Assert.Equal("Taller", v_creado.GetProperty("Configuracion_nom").GetString());
        // A new plan starts in "Cargando" with Cargada null, because no reload has run yet.
        Assert.Equal("Cargando", v_creado.GetProperty("Estado").GetString());
        Assert.Equal(JsonValueKind.Null, v_creado.GetProperty("Cargada").ValueKind);
        // The creation response keeps filter values as positional arrays, so Campos[0] is the text
        // "Corte".
        Assert.Equal("Corte", v_creado.GetProperty("Filtros")[0].GetProperty("Valores")[0].GetProperty("Campos")[0].GetString());

        // Descending by Nombre puts "Semana 3" before "Semana 2".
        var v_lista = await (await _cliente.GetAsync($"/empresas/{v_empresa}/planificaciones?orden=-Nombre")).LeeAsync();
        Assert.Equal(["Semana 3", "Semana 2"], v_lista.EnumerateArray().Select(v_plan => v_plan.GetProperty("Nombre").GetString()));
        // Conditions are joined with ';' and both must hold, which leaves only the "Semana 2"
        // plan.
        var v_filtrada = await (await _cliente.GetAsync($"/empresas/{v_empresa}/planificaciones?filtros=Nombre=Semana 2;Estado=Cargando")).LeeAsync();
        Assert.Equal(v_creado.GetProperty("Cod").GetString(), Assert.Single(v_filtrada.EnumerateArray()).GetProperty("Cod").GetString());

        var v_ficha = await (await _cliente.GetAsync($"/planificaciones/{v_creado.GetProperty("Cod").GetString()}")).LeeAsync();
        Assert.Equal("2026-01-05", v_ficha.GetProperty("Inicio").GetString());
        // A plan with no tasks reports Cantidad_tareas 0.
        Assert.Equal(0, v_ficha.GetProperty("Cantidad_tareas").GetInt32());
        Assert.Equal(v_empresa, v_ficha.GetProperty("Empresa_cod").GetString());
    }

    [Theory]
    [InlineData("empresa", 404)]
    [InlineData("fin", 400)]
    [InlineData("filtro", 404)]
    [InlineData("sinvalores", 400)]
    [InlineData("campos", 400)]
    [InlineData("repetido", 400)]
    [InlineData("nombre", 400)]
    public async Task CrearConDatosQueNoEncajanSeRechaza(string p_caso, int p_estado)
    {
        (string v_empresa, string v_filtro, string v_otro, _) = await PreparaAsync();
        // A valid value for the first filter, used by the cases that break something else.
        string v_valor = $$"""{"Filtro_cod":"{{v_filtro}}","Valores":[{"Campos":["Corte",1]}]}""";
        // Each case breaks one rule. "filtro" uses an unknown code, giving 404. "sinvalores" gives
        // no values although the minimum is 1. "campos" gives two values to the one-field filter.
        // "repetido" lists the same filter twice.
        string v_filtros = p_caso switch
        {
            "filtro" => """[{"Filtro_cod":"nada","Valores":[]}]""",
            "sinvalores" => $$"""[{"Filtro_cod":"{{v_filtro}}","Valores":[]}]""",
            "campos" => $$"""[{"Filtro_cod":"{{v_otro}}","Valores":[{"Campos":["A","B"]}]}]""",
            "repetido" => $"[{v_valor},{v_valor}]",
            _ => $"[{v_valor}]"
        };
        // The "nombre" case uses a 41-character name. The "fin" case ends the plan one day before
        // it starts.
        string v_cuerpo = $$"""{"Nombre":"{{(p_caso == "nombre" ? new string('x', 41) : "Plan")}}","Inicio":"2026-01-05","Fin":"{{(p_caso == "fin" ? "2026-01-04" : "2026-01-09")}}","Filtros":{{v_filtros}}}""";
        // The "empresa" case posts to an unknown company, giving 404.
        var v_respuesta = await _cliente.PostAsJsonAsync($"/empresas/{(p_caso == "empresa" ? "nada" : v_empresa)}/planificaciones", Json(v_cuerpo));
        await v_respuesta.LeeAsync(p_estado);
        // Whatever the case, no plan was stored for the real company.
        Assert.Empty((await (await _cliente.GetAsync($"/empresas/{v_empresa}/planificaciones")).LeeAsync()).EnumerateArray());
    }

    [Fact]
    public async Task AsignarSustituyeNombreFechasYFiltros()
    {
        (string v_empresa, string v_filtro, string v_otro, _) = await PreparaAsync();
        string v_plan = await CreaPlanAsync(v_empresa, v_filtro);
        // The replacement carries only the second filter, with one null value, which its nullable
        // field accepts.
        var v_asignado = await (await _cliente.PutAsJsonAsync($"/planificaciones/{v_plan}",
            Json($$"""{"Nombre":"Otra","Inicio":"2026-02-02","Fin":"2026-02-06","Filtros":[{"Filtro_cod":"{{v_otro}}","Valores":[{"Campos":[null]}]}]}"""))).LeeAsync();
        Assert.Equal("Otra", v_asignado.GetProperty("Nombre").GetString());
        var v_ficha = await (await _cliente.GetAsync($"/planificaciones/{v_plan}")).LeeAsync();
        Assert.Equal("2026-02-06", v_ficha.GetProperty("Fin").GetString());
        // The first filter is gone; the replacement's filter list is stored exactly as sent.
        Assert.Equal(v_otro, Assert.Single(v_ficha.GetProperty("Filtros").EnumerateArray()).GetProperty("Filtro_cod").GetString());
        // PUT to an unknown plan yields 404.
        await (await _cliente.PutAsJsonAsync("/planificaciones/nada", Plan("Otra", v_filtro))).LeeAsync(404);
    }

    [Fact]
    public async Task ModificarDevuelveElPlanOLasOperacionesYUnResultadoMaloNoSeGuarda()
    {
        (string v_empresa, string v_filtro, _, _) = await PreparaAsync();
        string v_plan = await CreaPlanAsync(v_empresa, v_filtro);
        var v_modificado = await (await _cliente.PatchJsonAsync($"/planificaciones/{v_plan}",
            new[] { new { op = "replace", path = "/Nombre", value = "Nueva" }, new { op = "replace", path = "/Fin", value = "2026-01-16" } })).LeeAsync();
        Assert.Equal("Nueva", v_modificado.GetProperty("Nombre").GetString());
        Assert.Equal("2026-01-16", v_modificado.GetProperty("Fin").GetString());

        // "-" appends a second value to the first filter, which allows at most 2. The true
        // argument returns the operations list instead of the plan.
        var v_operaciones = await (await _cliente.PatchJsonAsync($"/planificaciones/{v_plan}",
            new[] { new { op = "add", path = "/Filtros/0/Valores/-", value = Json("""{"Campos":["Pintura",2]}""") } }, true)).LeeAsync();
        Assert.Equal("/Filtros/0/Valores/-", Assert.Single(v_operaciones.EnumerateArray()).GetProperty("path").GetString());

        // Moving Inicio to after the current Fin (2026-01-16) gives 400. The Nombre change in the
        // same patch is not kept either.
        await (await _cliente.PatchJsonAsync($"/planificaciones/{v_plan}", new[] { new { op = "replace", path = "/Nombre", value = "Mala" }, new { op = "replace", path = "/Inicio", value = "2026-03-01" } })).LeeAsync(400);
        // Estado cannot be changed through a patch; trying gives 400.
        await (await _cliente.PatchJsonAsync($"/planificaciones/{v_plan}", new[] { new { op = "replace", path = "/Estado", value = "Aplicada" } })).LeeAsync(400);
        await (await _cliente.PatchJsonAsync("/planificaciones/nada", new[] { new { op = "replace", path = "/Nombre", value = "X" } })).LeeAsync(404);
        var v_ficha = await (await _cliente.GetAsync($"/planificaciones/{v_plan}")).LeeAsync();
        Assert.Equal("Nueva", v_ficha.GetProperty("Nombre").GetString());
        Assert.Equal("Cargando", v_ficha.GetProperty("Estado").GetString());
        // The values appended by the operations-only patch are still stored.
        Assert.Equal(2, v_ficha.GetProperty("Filtros")[0].GetProperty("Valores").GetArrayLength());
    }

    [Fact]
    public async Task EliminarQuitaElPlanConLoSuyoYUnaSegundaVezEs404()
    {
        (string v_empresa, string v_filtro, _, _) = await PreparaAsync();
        string v_plan = await CreaPlanAsync(v_empresa, v_filtro);
        // An article is created under the plan so the delete has dependent data to remove.
        string v_articulo = await _cliente.CreaAsync($"/planificaciones/{v_plan}/articulos", new { Nombre = "Chapa", Unidad = "kg" });
        Assert.Equal(HttpStatusCode.NoContent, (await _cliente.DeleteAsync($"/planificaciones/{v_plan}")).StatusCode);
        await (await _cliente.GetAsync($"/planificaciones/{v_plan}")).LeeAsync(404);
        // The plan's article is removed along with it.
        await (await _cliente.GetAsync($"/articulos/{v_articulo}")).LeeAsync(404);
        await (await _cliente.DeleteAsync($"/planificaciones/{v_plan}")).LeeAsync(404);
    }

    [Fact]
    public async Task FiltrosDelPlanSeListanLeenAsignanYModifican()
    {
        (string v_empresa, string v_filtro, _, _) = await PreparaAsync();
        string v_plan = await CreaPlanAsync(v_empresa, v_filtro);
        var v_lista = await (await _cliente.GetAsync($"/planificaciones/{v_plan}/filtros?filtros=Filtro_cod={v_filtro}")).LeeAsync();
        // This endpoint shows each field as an object with Valor, unlike the positional arrays in
        // the plan itself.
        Assert.Equal("Corte", Assert.Single(v_lista.EnumerateArray()).GetProperty("Valores")[0].GetProperty("Campos")[0].GetProperty("Valor").GetString());

        // Two values replace the single one; the second field of the first value is null, which
        // the nullable Turno accepts.
        var v_asignado = await (await _cliente.PutAsJsonAsync($"/planificaciones/{v_plan}/filtros/{v_filtro}",
            Json("""{"Valores":[{"Campos":[{"Valor":"Montaje"},{"Valor":null}]},{"Campos":[{"Valor":"Pintura"},{"Valor":1}]}]}"""))).LeeAsync();
        Assert.Equal(JsonValueKind.Null, v_asignado.GetProperty("Valores")[0].GetProperty("Campos")[1].GetProperty("Valor").ValueKind);

        var v_modificado = await (await _cliente.PatchJsonAsync($"/planificaciones/{v_plan}/filtros/{v_filtro}",
            new[] { new { op = "replace", path = "/Valores/1/Campos/1/Valor", value = 2 } })).LeeAsync();
        Assert.Equal(2, v_modificado.GetProperty("Valores")[1].GetProperty("Campos")[1].GetProperty("Valor").GetInt32());
        // Removing value 0 leaves one value, which still meets the minimum of 1.
        var v_operaciones = await (await _cliente.PatchJsonAsync($"/planificaciones/{v_plan}/filtros/{v_filtro}",
            new[] { new { op = "remove", path = "/Valores/0" } }, true)).LeeAsync();
        Assert.Equal("remove", Assert.Single(v_operaciones.EnumerateArray()).GetProperty("op").GetString());

        var v_ficha = await (await _cliente.GetAsync($"/planificaciones/{v_plan}/filtros/{v_filtro}")).LeeAsync();
        // Only the "Pintura" value remains.
        Assert.Equal("Pintura", Assert.Single(v_ficha.GetProperty("Valores").EnumerateArray()).GetProperty("Campos")[0].GetProperty("Valor").GetString());
        var v_plan_ficha = await (await _cliente.GetAsync($"/planificaciones/{v_plan}")).LeeAsync();
        // The plan read shows the same data as a positional array, so Campos[1] is the patched 2.
        Assert.Equal(2, v_plan_ficha.GetProperty("Filtros")[0].GetProperty("Valores")[0].GetProperty("Campos")[1].GetInt32());
    }

    [Fact]
    public async Task FiltrosQueElPlanNoLlevaO404YValoresQueNoEncajan400()
    {
        (string v_empresa, string v_filtro, string v_otro, _) = await PreparaAsync();
        string v_plan = await CreaPlanAsync(v_empresa, v_filtro);
        // The second filter exists in the configuration but is not in this plan, so it answers
        // 404.
        await (await _cliente.GetAsync($"/planificaciones/{v_plan}/filtros/{v_otro}")).LeeAsync(404);
        await (await _cliente.GetAsync("/planificaciones/nada/filtros")).LeeAsync(404);
        await (await _cliente.PutAsJsonAsync($"/planificaciones/{v_plan}/filtros/{v_otro}", Json("""{"Valores":[{"Campos":[{"Valor":"A"}]}]}"""))).LeeAsync(404);
        // A single field for the two-field filter is rejected with 400.
        await (await _cliente.PutAsJsonAsync($"/planificaciones/{v_plan}/filtros/{v_filtro}", Json("""{"Valores":[{"Campos":[{"Valor":"A"}]}]}"""))).LeeAsync(400);
        // Removing the only value would leave zero values, below the minimum of 1, so the patch
        // gives 400.
        await (await _cliente.PatchJsonAsync($"/planificaciones/{v_plan}/filtros/{v_filtro}", new[] { new { op = "remove", path = "/Valores/0" } })).LeeAsync(400);
        var v_ficha = await (await _cliente.GetAsync($"/planificaciones/{v_plan}/filtros/{v_filtro}")).LeeAsync();
        // The failed PUT and PATCH left the original "Corte" value in place.
        Assert.Equal("Corte", Assert.Single(v_ficha.GetProperty("Valores").EnumerateArray()).GetProperty("Campos")[0].GetProperty("Valor").GetString());
    }

    [Fact]
    public async Task RecargarMarcaElPlanCargadoYUnPlanQueNoExisteEs404()
    {
        (string v_empresa, string v_filtro, _, _) = await PreparaAsync();
        string v_plan = await CreaPlanAsync(v_empresa, v_filtro);
        // The reload answers 202 Accepted, and the GET that follows already sees its effect.
        Assert.Equal(HttpStatusCode.Accepted, (await _cliente.PostAsync($"/planificaciones/{v_plan}/recarga", null)).StatusCode);
        var v_ficha = await (await _cliente.GetAsync($"/planificaciones/{v_plan}")).LeeAsync();
        Assert.Equal("SinAplicar", v_ficha.GetProperty("Estado").GetString());
        // Cargada is compared with local DateTime.Now, allowing one minute of slack.
        Assert.True(v_ficha.GetProperty("Cargada").GetDateTime() > DateTime.Now.AddMinutes(-1));
        await (await _cliente.PostAsync("/planificaciones/nada/recarga", null)).LeeAsync(404);
    }

    /// <summary>
    /// Creates a task in the given plan with fixed data and returns its Cod.
    /// </summary>
    private Task<string> TareaAsync(string p_plan, string p_categoria) =>
        _cliente.CreaAsync($"/planificaciones/{p_plan}/tareas", new { Nombre = "Cortar", Categoria_cod = p_categoria, Creacion = "2026-01-02T09:00:00", Subcontratada = false });

    /// <summary>
    /// Returns the Cod of each element in the list at the given route, in response order.
    /// </summary>
    private async Task<string[]> CodsAsync(string p_ruta) =>
        (await (await _cliente.GetAsync(p_ruta)).LeeAsync()).EnumerateArray().Select(v_elemento => v_elemento.GetProperty("Cod").GetString()!).ToArray();

    [Fact]
    public async Task RecargarEscribeLasListasDeLoQueElFicheroNombraDelPlanYLoDemasLasConserva()
    {
        (string v_empresa, string v_filtro, _, string v_configuracion) = await PreparaAsync();
        // The second plan exists to hold a task that belongs to a different plan.
        string v_plan = await CreaPlanAsync(v_empresa, v_filtro), v_otro_plan = await CreaPlanAsync(v_empresa, v_filtro);
        string v_de_tareas = await _cliente.CreaAsync($"/configuraciones/{v_configuracion}/categorias", new { Nombre = "Operaciones", Tipo = "Tarea", Grupal = false });
        string v_de_recursos = await _cliente.CreaAsync($"/configuraciones/{v_configuracion}/categorias", new { Nombre = "Máquinas", Tipo = "Recurso", Grupal = false });
        // A grouped task category, used for the group whose task list the file writes.
        string v_de_grupos = await _cliente.CreaAsync($"/configuraciones/{v_configuracion}/categorias", new { Nombre = "Pedidos", Tipo = "Tarea", Grupal = true });
        string v_subtarea = await _cliente.CreaAsync($"/configuraciones/{v_configuracion}/subtareas", new { Nombre = "Preparación", Ajustable = true, Tipo = "Inicial" });
        string v_articulo = await _cliente.CreaAsync($"/planificaciones/{v_plan}/articulos", new { Nombre = "Chapa", Unidad = "kg" });
        string v_t1 = await TareaAsync(v_plan, v_de_tareas), v_t2 = await TareaAsync(v_plan, v_de_tareas), v_ajena = await TareaAsync(v_otro_plan, v_de_tareas);
        string v_recurso = await _cliente.CreaAsync($"/planificaciones/{v_plan}/recursos", new { Nombre = "Torno", Categoria_cod = v_de_recursos });
        string v_grupo = await _cliente.CreaAsync($"/planificaciones/{v_plan}/grupos", new { Nombre = "Pedido 1", Categoria_cod = v_de_grupos });

        // Writes a production file keyed by this plan's code and reloads the plan. The file always
        // carries the same resource capacity and a group holding t1 and t2. Only the Tareas
        // entries vary between calls.
        async Task RecargaAsync(string p_tareas)
        {
            // In a $$ raw string, single braces are literal JSON and {{…}} interpolates.
            File.WriteAllText(_programa.Produccion, $$"""
                { "{{v_plan}}": { "Tareas": { {{p_tareas}} },
                    "Recursos": { "{{v_recurso}}": { "Capacidades": [ { "Inicio": "2026-01-05T08:00:00", "Fin": "2026-01-05T16:00:00", "Tiempo": 480 } ] } },
                    "Grupos": { "{{v_grupo}}": { "Tareas_cod": [ "{{v_t1}}", "{{v_t2}}" ] } } } }
                """);
            Assert.Equal(HttpStatusCode.Accepted, (await _cliente.PostAsync($"/planificaciones/{v_plan}/recarga", null)).StatusCode);
        }
        // First reload: t2 gets a dependency on t1.
        await RecargaAsync($$""" "{{v_t2}}": { "Dependencias_cod": [ "{{v_t1}}" ] } """);
        // Second reload: it names t1 with a resource, a consumption and a subtask, plus a task
        // from the other plan and the unknown code "nada". It does not name t2.
        await RecargaAsync($$"""
            "{{v_t1}}": { "Recursos": [ { "N_recurso": 1, "Tipo": "Máquina", "N_opcion_por_defecto": 1, "Opciones": [ { "N_opcion": 1, "Recurso_cod": "{{v_recurso}}" } ] } ],
                          "Consumos": [ { "Articulo_cod": "{{v_articulo}}", "Cantidad": 2 } ], "Subtareas": [ { "Subtarea_cod": "{{v_subtarea}}", "Tiempo": 30 } ] },
            "{{v_ajena}}": { "Dependencias_cod": [ "{{v_t1}}" ] }, "nada": { "Dependencias_cod": [ "{{v_t1}}" ] }
            """);

        Assert.Single((await (await _cliente.GetAsync($"/tareas/{v_t1}/recursos")).LeeAsync()).EnumerateArray());
        Assert.Equal(2m, Assert.Single((await (await _cliente.GetAsync($"/tareas/{v_t1}/consumos")).LeeAsync()).EnumerateArray()).GetProperty("Cantidad").GetDecimal());
        Assert.Single((await (await _cliente.GetAsync($"/tareas/{v_t1}/subtareas")).LeeAsync()).EnumerateArray());
        // t2 keeps its dependency from the first reload even though the second file did not name
        // it.
        Assert.Equal([v_t1], await CodsAsync($"/tareas/{v_t2}/dependencias"));
        // The other plan's task was named under this plan's key, yet it received no dependency.
        Assert.Empty(await CodsAsync($"/tareas/{v_ajena}/dependencias"));
        // The group's tasks come back in the order the file listed them.
        Assert.Equal([v_t1, v_t2], await CodsAsync($"/grupos/{v_grupo}/tareas"));
        // The resource's Tiempo matches the 480 given in its capacity.
        Assert.Equal(480m, (await (await _cliente.GetAsync($"/recursos/{v_recurso}")).LeeAsync()).GetProperty("Tiempo").GetDecimal());
        var v_ficha = await (await _cliente.GetAsync($"/planificaciones/{v_plan}")).LeeAsync();
        // The two tasks created in this plan are counted; the other plan's task is not.
        Assert.Equal(2, v_ficha.GetProperty("Cantidad_tareas").GetInt32());
        Assert.Equal("SinAplicar", v_ficha.GetProperty("Estado").GetString());

        // Un plan que el fichero no nombra no carga nada, pero queda cargado.
        Assert.Equal(HttpStatusCode.Accepted, (await _cliente.PostAsync($"/planificaciones/{v_otro_plan}/recarga", null)).StatusCode);
        Assert.Equal("SinAplicar", (await (await _cliente.GetAsync($"/planificaciones/{v_otro_plan}")).LeeAsync()).GetProperty("Estado").GetString());
        // The other plan's task still has no dependencies, since the file names only the first
        // plan.
        Assert.Empty(await CodsAsync($"/tareas/{v_ajena}/dependencias"));
    }
}
