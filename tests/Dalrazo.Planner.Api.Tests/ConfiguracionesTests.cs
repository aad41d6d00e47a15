/*
 * Tests the configuration endpoints under /configuraciones (create, filtered, ordered and paged
 * listing, read, replace by PUT, JSON Patch, delete) and the same operations through the routes
 * under /planner/api/configuraciones. The local CreaAsync fills a valid body with defaults, so
 * each test states only the values it checks. Invalid bodies and patches are sent once a valid
 * configuration exists, and the test then reads it back to show the 400 left it unchanged. All
 * tests in the class run against one shared Programa fixture, so list checks narrow results by
 * name to the configurations the test made.
 */
using System.Net;
using System.Net.Http.Json;
using System.Text.Json;

namespace Dalrazo.Planner.Api.Tests;

public class ConfiguracionesTests : IClassFixture<Programa>
{
    private readonly Programa _programa;

    public ConfiguracionesTests(Programa p_programa) => _programa = p_programa;

    /// <summary>
    /// Crea una configuración y devuelve su código.
    /// </summary>
    private Task<string> CreaAsync(HttpClient p_cliente, string p_nombre, string p_modo = "ADELANTE", string[]? p_reglas = null, string p_semana = "Lunes")
    {
        // p_reglas defaults to null and becomes [CAPACIDAD] here, because a collection expression
        // isn't a constant and so can't be a parameter default.
        return p_cliente.CreaAsync("/configuraciones", new { Nombre = p_nombre, Modo_cod = p_modo, Reglas_cod = p_reglas ?? ["CAPACIDAD"], Particion = true, Semana = p_semana });
    }

    [Fact]
    public async Task CreaDevuelveLaConfiguracionConCodigoNuevo()
    {
        var v_creada = await (await _programa.Cliente().PostAsJsonAsync("/configuraciones", new { Nombre = "Crea", Modo_cod = "ATRAS", Reglas_cod = new[] { "CAPACIDAD", "MATERIALES" }, Particion = true, Semana = "Domingo" })).LeeAsync(201);
        // The request sends no code; a non-empty one in the response shows the service assigns it.
        Assert.False(string.IsNullOrEmpty(v_creada.GetProperty("Cod").GetString()));
        Assert.Equal("ATRAS", v_creada.GetProperty("Modo_cod").GetString());
        Assert.Equal(2, v_creada.GetProperty("Reglas_cod").GetArrayLength());
        Assert.True(v_creada.GetProperty("Particion").GetBoolean());
        Assert.Equal("Domingo", v_creada.GetProperty("Semana").GetString());
    }

    [Fact]
    public async Task ListaFiltraOrdenaYPagina()
    {
        HttpClient v_cliente = _programa.Cliente();
        await CreaAsync(v_cliente, "Lista A", p_semana: "Domingo");
        await CreaAsync(v_cliente, "Lista B", "PLAZO");
        // Filters are separated by ';' and all must hold; %20 encodes a space, so the range Lista
        // to Lista Z keeps Lista A and Lista B and leaves out configurations other tests made with
        // other names, and -Nombre sorts them descending.
        var v_lista = await (await v_cliente.GetAsync("/configuraciones?filtros=Nombre>=Lista;Nombre<=Lista%20Z&orden=-Nombre")).LeeAsync();
        Assert.Equal(["Lista B", "Lista A"], v_lista.EnumerateArray().Select(v_c => v_c.GetProperty("Nombre").GetString()));
        // Ascending order gives Lista A, Lista B, so page 2 with one element per page is Lista B.
        var v_pagina = await (await v_cliente.GetAsync("/configuraciones?filtros=Nombre>=Lista;Nombre<=Lista%20Z&orden=Nombre&pagina=2&elementos=1")).LeeAsync();
        Assert.Equal("Lista B", Assert.Single(v_pagina.EnumerateArray()).GetProperty("Nombre").GetString());
        // Semana=Domingo adds a third condition that only Lista A, created with Domingo, meets.
        var v_domingo = await (await v_cliente.GetAsync("/configuraciones?filtros=Nombre>=Lista;Nombre<=Lista%20Z;Semana=Domingo")).LeeAsync();
        Assert.Equal("Lista A", Assert.Single(v_domingo.EnumerateArray()).GetProperty("Nombre").GetString());
    }

    [Fact]
    public async Task FichaDevuelveLaConfiguracionYUnCodigoDesconocidoEs404()
    {
        HttpClient v_cliente = _programa.Cliente();
        string v_cod = await CreaAsync(v_cliente, "Ficha", "PLAZO", ["DEPENDENCIAS"]);
        var v_ficha = await (await v_cliente.GetAsync($"/configuraciones/{v_cod}")).LeeAsync();
        Assert.Equal("Ficha", v_ficha.GetProperty("Nombre").GetString());
        Assert.Equal("DEPENDENCIAS", Assert.Single(v_ficha.GetProperty("Reglas_cod").EnumerateArray()).GetString());
        // The error body reports the status as the string 404 in its Status field.
        Assert.Equal("404", (await (await v_cliente.GetAsync("/configuraciones/no-existe")).LeeAsync(404)).GetProperty("Status").GetString());
    }

    [Fact]
    public async Task AsignaReemplazaTodosLosValores()
    {
        HttpClient v_cliente = _programa.Cliente();
        string v_cod = await CreaAsync(v_cliente, "Asigna");
        // Every field gets a new value, so the read below shows that each one was replaced.
        await (await v_cliente.PutAsJsonAsync($"/configuraciones/{v_cod}", new { Nombre = "Asignada", Modo_cod = "PLAZO", Reglas_cod = new[] { "MATERIALES" }, Particion = false, Semana = "Domingo" })).LeeAsync();
        var v_ficha = await (await v_cliente.GetAsync($"/configuraciones/{v_cod}")).LeeAsync();
        Assert.Equal("Asignada", v_ficha.GetProperty("Nombre").GetString());
        Assert.Equal("PLAZO", v_ficha.GetProperty("Modo_cod").GetString());
        Assert.Equal("MATERIALES", Assert.Single(v_ficha.GetProperty("Reglas_cod").EnumerateArray()).GetString());
        Assert.False(v_ficha.GetProperty("Particion").GetBoolean());
        Assert.Equal("Domingo", v_ficha.GetProperty("Semana").GetString());
    }

    [Fact]
    public async Task ModificaAplicaElParcheYDevuelveLaConfiguracionOLasOperaciones()
    {
        HttpClient v_cliente = _programa.Cliente();
        string v_cod = await CreaAsync(v_cliente, "Modifica");
        var v_modificada = await (await v_cliente.PatchJsonAsync($"/configuraciones/{v_cod}", new object[]
        {
            new { op = "replace", path = "/Nombre", value = "Modificada" },
            new { op = "add", path = "/Reglas_cod/-", value = "DEPENDENCIAS" }
        })).LeeAsync();
        Assert.Equal("Modificada", v_modificada.GetProperty("Nombre").GetString());
        // Under JSON Patch the path /Reglas_cod/- appends to the end of the array, after the
        // default CAPACIDAD.
        Assert.Equal(["CAPACIDAD", "DEPENDENCIAS"], v_modificada.GetProperty("Reglas_cod").EnumerateArray().Select(v_r => v_r.GetString()));

        // With the trailing true the response is the applied operations; the following GET shows
        // the change was still stored.
        var v_operaciones = await (await v_cliente.PatchJsonAsync($"/configuraciones/{v_cod}", new object[] { new { op = "replace", path = "/Semana", value = "Domingo" } }, true)).LeeAsync();
        Assert.Equal("/Semana", Assert.Single(v_operaciones.EnumerateArray()).GetProperty("path").GetString());
        Assert.Equal("Domingo", (await (await v_cliente.GetAsync($"/configuraciones/{v_cod}")).LeeAsync()).GetProperty("Semana").GetString());
    }

    [Fact]
    public async Task EliminaBorraLaConfiguracion()
    {
        HttpClient v_cliente = _programa.Cliente();
        string v_cod = await CreaAsync(v_cliente, "Elimina");
        Assert.Equal(HttpStatusCode.NoContent, (await v_cliente.DeleteAsync($"/configuraciones/{v_cod}")).StatusCode);
        Assert.Equal(HttpStatusCode.NotFound, (await v_cliente.GetAsync($"/configuraciones/{v_cod}")).StatusCode);
        Assert.Equal(HttpStatusCode.NotFound, (await v_cliente.DeleteAsync($"/configuraciones/{v_cod}")).StatusCode);
    }

    /// <summary>
    /// Each body breaks one rule: unknown mode NADA, an unknown rule among valid ones, Semana
    /// Martes, a 45-character name, no Nombre, or no Reglas_cod.
    /// </summary>
    [Theory]
    [InlineData("{\"Nombre\":\"Mala\",\"Modo_cod\":\"NADA\",\"Reglas_cod\":[],\"Particion\":true}")]
    [InlineData("{\"Nombre\":\"Mala\",\"Modo_cod\":\"ATRAS\",\"Reglas_cod\":[\"CAPACIDAD\",\"NADA\"],\"Particion\":true}")]
    [InlineData("{\"Nombre\":\"Mala\",\"Modo_cod\":\"ATRAS\",\"Reglas_cod\":[],\"Particion\":true,\"Semana\":\"Martes\"}")]
    [InlineData("{\"Nombre\":\"Un nombre que pasa de los cuarenta caracteres\",\"Modo_cod\":\"ATRAS\",\"Reglas_cod\":[],\"Particion\":true}")]
    [InlineData("{\"Modo_cod\":\"ATRAS\",\"Reglas_cod\":[],\"Particion\":true}")]
    [InlineData("{\"Nombre\":\"Mala\",\"Modo_cod\":\"ATRAS\",\"Particion\":true}")]
    public async Task UnCuerpoIncorrectoEs400AlCrearYAlAsignar(string p_cuerpo)
    {
        HttpClient v_cliente = _programa.Cliente();
        string v_cod = await CreaAsync(v_cliente, "Cuerpo");
        // The local function builds a new StringContent for each request instead of sending one
        // instance twice.
        StringContent Cuerpo() => new(p_cuerpo, System.Text.Encoding.UTF8, "application/json");
        Assert.Equal(HttpStatusCode.BadRequest, (await v_cliente.PostAsync("/configuraciones", Cuerpo())).StatusCode);
        Assert.Equal(HttpStatusCode.BadRequest, (await v_cliente.PutAsync($"/configuraciones/{v_cod}", Cuerpo())).StatusCode);
        // The name is still Cuerpo, so the rejected PUT stored nothing.
        Assert.Equal("Cuerpo", (await (await v_cliente.GetAsync($"/configuraciones/{v_cod}")).LeeAsync()).GetProperty("Nombre").GetString());
    }

    [Theory]
    [InlineData("/Modo_cod", "\"NADA\"")]
    [InlineData("/Reglas_cod/-", "\"NADA\"")]
    [InlineData("/Semana", "\"Martes\"")]
    [InlineData("/Nombre", "\"\"")]
    [InlineData("/Cod", "\"otro\"")]
    [InlineData("/Particion", "\"si\"")]
    [InlineData("/Color", "\"rojo\"")]
    public async Task UnParcheIncorrectoEs400YNoCambiaNada(string p_ruta, string p_valor)
    {
        HttpClient v_cliente = _programa.Cliente();
        string v_cod = await CreaAsync(v_cliente, "Parche");
        // The first operation is valid and only the second carries the bad value, so an unchanged
        // name afterwards shows the whole patch was rejected.
        var v_operaciones = new object[]
        {
            new { op = "replace", path = "/Nombre", value = "Cambiada" },
            new { op = p_ruta.EndsWith('-') || p_ruta == "/Color" ? "add" : "replace", path = p_ruta, value = JsonDocument.Parse(p_valor).RootElement }
        };
        // Both response forms, with and without the operations flag, must give 400.
        await (await v_cliente.PatchJsonAsync($"/configuraciones/{v_cod}", v_operaciones)).LeeAsync(400);
        await (await v_cliente.PatchJsonAsync($"/configuraciones/{v_cod}", v_operaciones, true)).LeeAsync(400);
        var v_ficha = await (await v_cliente.GetAsync($"/configuraciones/{v_cod}")).LeeAsync();
        Assert.Equal("Parche", v_ficha.GetProperty("Nombre").GetString());
        Assert.Equal("CAPACIDAD", Assert.Single(v_ficha.GetProperty("Reglas_cod").EnumerateArray()).GetString());
    }

    [Fact]
    public async Task AsignarOModificarUnaConfiguracionDesconocidaEs404()
    {
        HttpClient v_cliente = _programa.Cliente();
        await (await v_cliente.PutAsJsonAsync("/configuraciones/no-existe", new { Nombre = "X", Modo_cod = "ATRAS", Reglas_cod = Array.Empty<string>(), Particion = true })).LeeAsync(404);
        await (await v_cliente.PatchJsonAsync("/configuraciones/no-existe", new object[] { new { op = "replace", path = "/Nombre", value = "X" } })).LeeAsync(404);
    }

    [Fact]
    public async Task LosManejadoresAntiguosAtiendenLosMismosCasosDeUso()
    {
        HttpClient v_cliente = _programa.Cliente();
        // These routes map the same operations onto other verbs: POST to the base creates, POST to
        // asignacoes/{code} replaces like PUT, and POST to {code} with an operation array patches
        // like PATCH.
        const string v_ruta = "/planner/api/configuraciones";
        var v_creada = await (await v_cliente.PostAsJsonAsync(v_ruta, new { Nombre = "Antigua", Modo_cod = "PLAZO", Reglas_cod = new[] { "MATERIALES" }, Particion = true, Semana = "Domingo" })).LeeAsync(201);
        string v_cod = v_creada.GetProperty("Cod").GetString()!;
        // Contains rather than an exact list, since the list also holds configurations other tests
        // in the class made.
        Assert.Contains((await (await v_cliente.GetAsync(v_ruta)).LeeAsync()).EnumerateArray(), v_c => v_c.GetProperty("Cod").GetString() == v_cod);
        Assert.Equal("Antigua", (await (await v_cliente.GetAsync($"{v_ruta}/{v_cod}")).LeeAsync()).GetProperty("Nombre").GetString());
        // Asignar y modificar toman su cuerpo y guardan el cambio; un cuerpo incorrecto no cambia nada.
        var v_asignacion = new { Nombre = "Taller 2", Modo_cod = "ATRAS", Reglas_cod = new[] { "CAPACIDAD" }, Particion = true, Semana = "Lunes" };
        Assert.Equal("ATRAS", (await (await v_cliente.PostAsJsonAsync($"{v_ruta}/asignacoes/{v_cod}", v_asignacion)).LeeAsync()).GetProperty("Modo_cod").GetString());
        object[] v_operaciones = [new { op = "replace", path = "/Nombre", value = "Cambiada" }];
        Assert.Equal("Cambiada", (await (await v_cliente.PostAsJsonAsync($"{v_ruta}/{v_cod}", v_operaciones)).LeeAsync()).GetProperty("Nombre").GetString());
        // The with-expression copies the anonymous v_asignacion with only Modo_cod changed to
        // NADA, which the assignment route rejects.
        await (await v_cliente.PostAsJsonAsync($"{v_ruta}/asignacoes/{v_cod}", v_asignacion with { Modo_cod = "NADA" })).LeeAsync(400);
        // Reading through /configuraciones shows that writes through the /planner/api routes reach
        // the same data.
        var v_guardada = await (await v_cliente.GetAsync($"/configuraciones/{v_cod}")).LeeAsync();
        // Cambiada comes from the patch, and ATRAS and Lunes from the first assignment, which the
        // rejected one with NADA didn't undo.
        Assert.Equal(("Cambiada", "ATRAS", "Lunes"), (v_guardada.GetProperty("Nombre").GetString(), v_guardada.GetProperty("Modo_cod").GetString(), v_guardada.GetProperty("Semana").GetString()));

        // Unknown codes are 404 on each of these routes, and a create with an unknown mode is 400.
        await (await v_cliente.GetAsync($"{v_ruta}/no-existe")).LeeAsync(404);
        await (await v_cliente.PostAsJsonAsync($"{v_ruta}/asignacoes/no-existe", v_asignacion)).LeeAsync(404);
        await (await v_cliente.PostAsJsonAsync($"{v_ruta}/no-existe", v_operaciones)).LeeAsync(404);
        await (await v_cliente.PostAsJsonAsync(v_ruta, new { Nombre = "Antigua", Modo_cod = "NADA", Reglas_cod = Array.Empty<string>(), Particion = true })).LeeAsync(400);
    }
}
