using System.Net;
using System.Net.Http.Json;
using System.Text.Json;
using Microsoft.Extensions.DependencyInjection;
using Dalrazo.Planner.Api.CasosDeUso;

namespace Dalrazo.Planner.Api.Tests;

public class PlanificacionesTests : IClassFixture<Programa>
{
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
    private async Task<(string Empresa, string Filtro, string Otro)> PreparaAsync()
    {
        string v_configuracion = await _cliente.CreaConfiguracionAsync("Taller");
        string v_filtro = await _cliente.CreaAsync($"/configuraciones/{v_configuracion}/filtros", new
        {
            Seccion = 1, Tipo_valores = "libres", Cantidad_min = 1, Cantidad_max = 2, Repetible = false,
            Campos = new object[] { new { Etiqueta = "Sección", Nullable = false, Tipo = "Texto" }, new { Etiqueta = "Turno", Nullable = true, Tipo = "Numerico" } }
        });
        string v_otro = await _cliente.CreaAsync($"/configuraciones/{v_configuracion}/filtros", new
        {
            Seccion = 1, Tipo_valores = "libres", Cantidad_min = 0, Repetible = false, Campos = new object[] { new { Etiqueta = "Línea", Nullable = true, Tipo = "Texto" } }
        });
        return (await _cliente.CreaAsync("/empresas", new { Nombre = "Norte", Configuracion_cod = v_configuracion }), v_filtro, v_otro);
    }

    private static JsonElement Json(string p_texto) => JsonDocument.Parse(p_texto).RootElement;

    private static object Plan(string p_nombre, string p_filtro, string p_inicio = "2026-01-05", string p_fin = "2026-01-09") =>
        Json($$"""{"Nombre":"{{p_nombre}}","Inicio":"{{p_inicio}}","Fin":"{{p_fin}}","Filtros":[{"Filtro_cod":"{{p_filtro}}","Valores":[{"Campos":["Corte",1]}]}]}""");

    private Task<string> CreaPlanAsync(string p_empresa, string p_filtro, string p_nombre = "Semana 2")
    {
        return _cliente.CreaAsync($"/empresas/{p_empresa}/planificaciones", Plan(p_nombre, p_filtro));
    }

    [Fact]
    public async Task DosPlanesSeCreanListanYLeenConLaConfiguracionDeSuEmpresa()
    {
        (string v_empresa, string v_filtro, _) = await PreparaAsync();
        var v_creado = await (await _cliente.PostAsJsonAsync($"/empresas/{v_empresa}/planificaciones", Plan("Semana 2", v_filtro))).LeeAsync(201);
        await CreaPlanAsync(v_empresa, v_filtro, "Semana 3");
        Assert.Equal("Taller", v_creado.GetProperty("Configuracion_nom").GetString());
        Assert.Equal("Cargando", v_creado.GetProperty("Estado").GetString());
        Assert.Equal(JsonValueKind.Null, v_creado.GetProperty("Cargada").ValueKind);
        Assert.Equal("Corte", v_creado.GetProperty("Filtros")[0].GetProperty("Valores")[0].GetProperty("Campos")[0].GetString());

        var v_lista = await (await _cliente.GetAsync($"/empresas/{v_empresa}/planificaciones?orden=-Nombre")).LeeAsync();
        Assert.Equal(["Semana 3", "Semana 2"], v_lista.EnumerateArray().Select(v_plan => v_plan.GetProperty("Nombre").GetString()));
        var v_filtrada = await (await _cliente.GetAsync($"/empresas/{v_empresa}/planificaciones?filtros=Nombre=Semana 2;Estado=Cargando")).LeeAsync();
        Assert.Equal(v_creado.GetProperty("Cod").GetString(), Assert.Single(v_filtrada.EnumerateArray()).GetProperty("Cod").GetString());

        var v_ficha = await (await _cliente.GetAsync($"/planificaciones/{v_creado.GetProperty("Cod").GetString()}")).LeeAsync();
        Assert.Equal("2026-01-05", v_ficha.GetProperty("Inicio").GetString());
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
        (string v_empresa, string v_filtro, string v_otro) = await PreparaAsync();
        string v_valor = $$"""{"Filtro_cod":"{{v_filtro}}","Valores":[{"Campos":["Corte",1]}]}""";
        string v_filtros = p_caso switch
        {
            "filtro" => """[{"Filtro_cod":"nada","Valores":[]}]""",
            "sinvalores" => $$"""[{"Filtro_cod":"{{v_filtro}}","Valores":[]}]""",
            "campos" => $$"""[{"Filtro_cod":"{{v_otro}}","Valores":[{"Campos":["A","B"]}]}]""",
            "repetido" => $"[{v_valor},{v_valor}]",
            _ => $"[{v_valor}]"
        };
        string v_cuerpo = $$"""{"Nombre":"{{(p_caso == "nombre" ? new string('x', 41) : "Plan")}}","Inicio":"2026-01-05","Fin":"{{(p_caso == "fin" ? "2026-01-04" : "2026-01-09")}}","Filtros":{{v_filtros}}}""";
        var v_respuesta = await _cliente.PostAsJsonAsync($"/empresas/{(p_caso == "empresa" ? "nada" : v_empresa)}/planificaciones", Json(v_cuerpo));
        await v_respuesta.LeeAsync(p_estado);
        Assert.Empty((await (await _cliente.GetAsync($"/empresas/{v_empresa}/planificaciones")).LeeAsync()).EnumerateArray());
    }

    [Fact]
    public async Task AsignarSustituyeNombreFechasYFiltros()
    {
        (string v_empresa, string v_filtro, string v_otro) = await PreparaAsync();
        string v_plan = await CreaPlanAsync(v_empresa, v_filtro);
        var v_asignado = await (await _cliente.PutAsJsonAsync($"/planificaciones/{v_plan}",
            Json($$"""{"Nombre":"Otra","Inicio":"2026-02-02","Fin":"2026-02-06","Filtros":[{"Filtro_cod":"{{v_otro}}","Valores":[{"Campos":[null]}]}]}"""))).LeeAsync();
        Assert.Equal("Otra", v_asignado.GetProperty("Nombre").GetString());
        var v_ficha = await (await _cliente.GetAsync($"/planificaciones/{v_plan}")).LeeAsync();
        Assert.Equal("2026-02-06", v_ficha.GetProperty("Fin").GetString());
        Assert.Equal(v_otro, Assert.Single(v_ficha.GetProperty("Filtros").EnumerateArray()).GetProperty("Filtro_cod").GetString());
        await (await _cliente.PutAsJsonAsync("/planificaciones/nada", Plan("Otra", v_filtro))).LeeAsync(404);
    }

    [Fact]
    public async Task ModificarDevuelveElPlanOLasOperacionesYUnResultadoMaloNoSeGuarda()
    {
        (string v_empresa, string v_filtro, _) = await PreparaAsync();
        string v_plan = await CreaPlanAsync(v_empresa, v_filtro);
        var v_modificado = await (await _cliente.PatchJsonAsync($"/planificaciones/{v_plan}",
            new[] { new { op = "replace", path = "/Nombre", value = "Nueva" }, new { op = "replace", path = "/Fin", value = "2026-01-16" } })).LeeAsync();
        Assert.Equal("Nueva", v_modificado.GetProperty("Nombre").GetString());
        Assert.Equal("2026-01-16", v_modificado.GetProperty("Fin").GetString());

        var v_operaciones = await (await _cliente.PatchJsonAsync($"/planificaciones/{v_plan}",
            new[] { new { op = "add", path = "/Filtros/0/Valores/-", value = Json("""{"Campos":["Pintura",2]}""") } }, true)).LeeAsync();
        Assert.Equal("/Filtros/0/Valores/-", Assert.Single(v_operaciones.EnumerateArray()).GetProperty("path").GetString());

        await (await _cliente.PatchJsonAsync($"/planificaciones/{v_plan}", new[] { new { op = "replace", path = "/Nombre", value = "Mala" }, new { op = "replace", path = "/Inicio", value = "2026-03-01" } })).LeeAsync(400);
        await (await _cliente.PatchJsonAsync($"/planificaciones/{v_plan}", new[] { new { op = "replace", path = "/Estado", value = "Aplicada" } })).LeeAsync(400);
        await (await _cliente.PatchJsonAsync("/planificaciones/nada", new[] { new { op = "replace", path = "/Nombre", value = "X" } })).LeeAsync(404);
        var v_ficha = await (await _cliente.GetAsync($"/planificaciones/{v_plan}")).LeeAsync();
        Assert.Equal("Nueva", v_ficha.GetProperty("Nombre").GetString());
        Assert.Equal("Cargando", v_ficha.GetProperty("Estado").GetString());
        Assert.Equal(2, v_ficha.GetProperty("Filtros")[0].GetProperty("Valores").GetArrayLength());
    }

    [Fact]
    public async Task EliminarQuitaElPlanYUnaSegundaVezEs404()
    {
        (string v_empresa, string v_filtro, _) = await PreparaAsync();
        string v_plan = await CreaPlanAsync(v_empresa, v_filtro);
        Assert.Equal(HttpStatusCode.NoContent, (await _cliente.DeleteAsync($"/planificaciones/{v_plan}")).StatusCode);
        await (await _cliente.GetAsync($"/planificaciones/{v_plan}")).LeeAsync(404);
        await (await _cliente.DeleteAsync($"/planificaciones/{v_plan}")).LeeAsync(404);
    }

    [Fact]
    public async Task FiltrosDelPlanSeListanLeenAsignanYModifican()
    {
        (string v_empresa, string v_filtro, _) = await PreparaAsync();
        string v_plan = await CreaPlanAsync(v_empresa, v_filtro);
        var v_lista = await (await _cliente.GetAsync($"/planificaciones/{v_plan}/filtros?filtros=Filtro_cod={v_filtro}")).LeeAsync();
        Assert.Equal("Corte", Assert.Single(v_lista.EnumerateArray()).GetProperty("Valores")[0].GetProperty("Campos")[0].GetProperty("Valor").GetString());

        var v_asignado = await (await _cliente.PutAsJsonAsync($"/planificaciones/{v_plan}/filtros/{v_filtro}",
            Json("""{"Valores":[{"Campos":[{"Valor":"Montaje"},{"Valor":null}]},{"Campos":[{"Valor":"Pintura"},{"Valor":1}]}]}"""))).LeeAsync();
        Assert.Equal(JsonValueKind.Null, v_asignado.GetProperty("Valores")[0].GetProperty("Campos")[1].GetProperty("Valor").ValueKind);

        var v_modificado = await (await _cliente.PatchJsonAsync($"/planificaciones/{v_plan}/filtros/{v_filtro}",
            new[] { new { op = "replace", path = "/Valores/1/Campos/1/Valor", value = 2 } })).LeeAsync();
        Assert.Equal(2, v_modificado.GetProperty("Valores")[1].GetProperty("Campos")[1].GetProperty("Valor").GetInt32());
        var v_operaciones = await (await _cliente.PatchJsonAsync($"/planificaciones/{v_plan}/filtros/{v_filtro}",
            new[] { new { op = "remove", path = "/Valores/0" } }, true)).LeeAsync();
        Assert.Equal("remove", Assert.Single(v_operaciones.EnumerateArray()).GetProperty("op").GetString());

        var v_ficha = await (await _cliente.GetAsync($"/planificaciones/{v_plan}/filtros/{v_filtro}")).LeeAsync();
        Assert.Equal("Pintura", Assert.Single(v_ficha.GetProperty("Valores").EnumerateArray()).GetProperty("Campos")[0].GetProperty("Valor").GetString());
        var v_plan_ficha = await (await _cliente.GetAsync($"/planificaciones/{v_plan}")).LeeAsync();
        Assert.Equal(2, v_plan_ficha.GetProperty("Filtros")[0].GetProperty("Valores")[0].GetProperty("Campos")[1].GetInt32());
    }

    [Fact]
    public async Task FiltrosQueElPlanNoLlevaO404YValoresQueNoEncajan400()
    {
        (string v_empresa, string v_filtro, string v_otro) = await PreparaAsync();
        string v_plan = await CreaPlanAsync(v_empresa, v_filtro);
        await (await _cliente.GetAsync($"/planificaciones/{v_plan}/filtros/{v_otro}")).LeeAsync(404);
        await (await _cliente.GetAsync("/planificaciones/nada/filtros")).LeeAsync(404);
        await (await _cliente.PutAsJsonAsync($"/planificaciones/{v_plan}/filtros/{v_otro}", Json("""{"Valores":[{"Campos":[{"Valor":"A"}]}]}"""))).LeeAsync(404);
        await (await _cliente.PutAsJsonAsync($"/planificaciones/{v_plan}/filtros/{v_filtro}", Json("""{"Valores":[{"Campos":[{"Valor":"A"}]}]}"""))).LeeAsync(400);
        await (await _cliente.PatchJsonAsync($"/planificaciones/{v_plan}/filtros/{v_filtro}", new[] { new { op = "remove", path = "/Valores/0" } })).LeeAsync(400);
        var v_ficha = await (await _cliente.GetAsync($"/planificaciones/{v_plan}/filtros/{v_filtro}")).LeeAsync();
        Assert.Equal("Corte", Assert.Single(v_ficha.GetProperty("Valores").EnumerateArray()).GetProperty("Campos")[0].GetProperty("Valor").GetString());
    }

    [Fact]
    public async Task RecargarMarcaElPlanCargadoYUnPlanQueNoExisteEs404()
    {
        (string v_empresa, string v_filtro, _) = await PreparaAsync();
        string v_plan = await CreaPlanAsync(v_empresa, v_filtro);
        Assert.Equal(HttpStatusCode.Accepted, (await _cliente.PostAsync($"/planificaciones/{v_plan}/recarga", null)).StatusCode);
        var v_ficha = await (await _cliente.GetAsync($"/planificaciones/{v_plan}")).LeeAsync();
        Assert.Equal("SinAplicar", v_ficha.GetProperty("Estado").GetString());
        Assert.True(v_ficha.GetProperty("Cargada").GetDateTime() > DateTime.Now.AddMinutes(-1));
        await (await _cliente.PostAsync("/planificaciones/nada/recarga", null)).LeeAsync(404);
    }

    /// <summary>
    /// PROVISIONAL: hasta que tareas y recursos estén en main, las tareas, el recurso y el grupo se
    /// escriben en el almacén y se leen de él.
    /// </summary>
    [Fact]
    public async Task RecargarEscribeLasListasDeLoQueElFicheroNombraDelPlan()
    {
        (string v_empresa, string v_filtro, _) = await PreparaAsync();
        string v_plan = await CreaPlanAsync(v_empresa, v_filtro), v_otro_plan = await CreaPlanAsync(v_empresa, v_filtro);
        Almacen v_almacen = _programa.Services.GetRequiredService<Almacen>();
        Tarea v_tarea = new() { Cod = "T1", Planificacion_cod = v_plan }, v_quieta = new() { Cod = "T2", Planificacion_cod = v_plan, Dependencias_cod = { "T1" } }, v_ajena = new() { Cod = "T3", Planificacion_cod = v_otro_plan };
        Recurso v_recurso = new() { Cod = "R1", Planificacion_cod = v_plan };
        Grupo v_grupo = new() { Cod = "G1", Planificacion_cod = v_plan };
        lock (v_almacen.Cerrojo)
        {
            v_almacen.Tareas.AddRange([v_tarea, v_quieta, v_ajena]);
            v_almacen.Recursos.Add(v_recurso);
            v_almacen.Grupos.Add(v_grupo);
        }
        File.WriteAllText(_programa.Produccion, $$"""
            { "{{v_plan}}": {
                "Tareas": {
                  "T1": { "Recursos": [ { "N_recurso": 1, "Tipo": "Máquina", "N_opcion_por_defecto": 1, "Opciones": [ { "N_opcion": 1, "Recurso_cod": "R1" } ] } ],
                          "Dependencias_cod": [], "Consumos": [ { "Articulo_cod": "A1", "Cantidad": 2 } ],
                          "Productos": [ { "Articulo_cod": "A2", "Cantidad": 1 } ], "Subtareas": [ { "Subtarea_cod": "S1", "Tiempo": 30 } ] },
                  "T3": { "Dependencias_cod": [ "T1" ] },
                  "T9": { "Dependencias_cod": [ "T1" ] } },
                "Recursos": { "R1": { "Capacidades": [ { "Inicio": "2026-01-05T08:00:00", "Fin": "2026-01-05T16:00:00", "Tiempo": 480 } ] } },
                "Grupos": { "G1": { "Tareas_cod": [ "T1", "T2" ] } } } }
            """);
        Assert.Equal(HttpStatusCode.Accepted, (await _cliente.PostAsync($"/planificaciones/{v_plan}/recarga", null)).StatusCode);
        Assert.Equal(HttpStatusCode.Accepted, (await _cliente.PostAsync($"/planificaciones/{v_otro_plan}/recarga", null)).StatusCode);
        lock (v_almacen.Cerrojo)
        {
            Assert.Equal(1m, Assert.Single(Assert.Single(v_tarea.Recursos).Opciones).Porcentaje);
            Assert.Equal(2m, Assert.Single(v_tarea.Consumos).Cantidad);
            Assert.Equal("A2", Assert.Single(v_tarea.Productos).Articulo_cod);
            Assert.Equal(30m, Assert.Single(v_tarea.Subtareas).Tiempo);
            Assert.Equal(["T1"], v_quieta.Dependencias_cod);
            Assert.Empty(v_ajena.Dependencias_cod);
            Assert.Equal(480m, Assert.Single(v_recurso.Capacidades).Tiempo);
            Assert.Equal(["T1", "T2"], v_grupo.Tareas_cod);
            Assert.Empty(v_grupo.Recursos_cod);
        }
        var v_ficha = await (await _cliente.GetAsync($"/planificaciones/{v_otro_plan}")).LeeAsync();
        Assert.Equal("SinAplicar", v_ficha.GetProperty("Estado").GetString());
    }
}
