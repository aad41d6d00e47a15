/*
 * Tests the subtask-type endpoints of the HTTP API: creating them under a configuration, reading,
 * listing, replacing, patching and deleting them, and the 404 and 400 answers. All tests share one
 * `Programa` through xUnit's class fixture, so each test creates its own configuration first. This
 * keeps every list holding only the subtasks that test made, which the exact counts depend on.
 * `CreaSubtareaAsync` is the one setup helper; every test checks its result by reading the subtask
 * or the list back through the API.
 */
using System.Net;
using System.Net.Http.Json;
using System.Text.Json;

namespace Dalrazo.Planner.Api.Tests;

public class SubtareasTests : IClassFixture<Programa>
{
    private readonly Programa _programa;

    public SubtareasTests(Programa p_programa) => _programa = p_programa;

    /// <summary>
    /// Crea un tipo de subtarea y devuelve su cuerpo.
    /// </summary>
    private static async Task<JsonElement> CreaSubtareaAsync(HttpClient p_cliente, string p_configuracion_cod, string p_nombre, string p_tipo = "Unica", bool p_ajustable = false)
    {
        // Always sends `Datos_extra` with `color` = `rojo`, so later reads can tell a kept value
        // from a cleared one. `Tipo` defaults to `Unica` and `Ajustable` to false; 201 is the HTTP
        // Created status handed to `LeeAsync`.
        return await (await p_cliente.PostAsJsonAsync($"/configuraciones/{p_configuracion_cod}/subtareas",
            new { Nombre = p_nombre, Ajustable = p_ajustable, Tipo = p_tipo, Datos_extra = new Dictionary<string, string> { ["color"] = "rojo" } })).LeeAsync(201);
    }

    [Fact]
    public async Task CreaYDameFichaDanLaSubtarea()
    {
        HttpClient v_cliente = _programa.Cliente();
        string v_configuracion_cod = await v_cliente.CreaConfiguracionAsync("Subtareas");
        var v_creada = await CreaSubtareaAsync(v_cliente, v_configuracion_cod, "Preparación", "Inicial", true);
        Assert.Equal("Inicial", v_creada.GetProperty("Tipo").GetString());

        // Reads the subtask back by the `Cod` the creation returned, so every field below is
        // checked as stored, not just as echoed by the POST.
        var v_ficha = await (await v_cliente.GetAsync($"/subtareas/{v_creada.GetProperty("Cod").GetString()}")).LeeAsync();
        Assert.Equal("Preparación", v_ficha.GetProperty("Nombre").GetString());
        Assert.Equal(v_configuracion_cod, v_ficha.GetProperty("Configuracion_cod").GetString());
        Assert.Equal("Inicial", v_ficha.GetProperty("Tipo").GetString());
        Assert.True(v_ficha.GetProperty("Ajustable").GetBoolean());
        Assert.Equal("rojo", v_ficha.GetProperty("Datos_extra").GetProperty("color").GetString());
    }

    [Fact]
    public async Task DameListaDaSoloLasDeSuConfiguracionFiltradasYOrdenadas()
    {
        HttpClient v_cliente = _programa.Cliente();
        string v_configuracion_cod = await v_cliente.CreaConfiguracionAsync("Subtareas");
        string v_otra_cod = await v_cliente.CreaConfiguracionAsync("Subtareas");
        // Limpieza, Engrase and Montaje go to the first configuration and Ajena to the second.
        // Only three should come back, and two of them have `Tipo` Diaria.
        await CreaSubtareaAsync(v_cliente, v_configuracion_cod, "Limpieza", "Diaria");
        await CreaSubtareaAsync(v_cliente, v_configuracion_cod, "Engrase", "Diaria");
        await CreaSubtareaAsync(v_cliente, v_configuracion_cod, "Montaje", "Unica");
        await CreaSubtareaAsync(v_cliente, v_otra_cod, "Ajena", "Diaria");

        var v_lista = await (await v_cliente.GetAsync($"/configuraciones/{v_configuracion_cod}/subtareas")).LeeAsync();
        Assert.Equal(3, v_lista.GetArrayLength());
        // Filtering on Diaria leaves Limpieza and Engrase, and `orden=Nombre` sorts them ascending
        // to Engrase, Limpieza.
        var v_diarias = await (await v_cliente.GetAsync($"/configuraciones/{v_configuracion_cod}/subtareas?filtros=Tipo=Diaria&orden=Nombre")).LeeAsync();
        Assert.Equal(new[] { "Engrase", "Limpieza" }, v_diarias.EnumerateArray().Select(v_c => v_c.GetProperty("Nombre").GetString()));
        // Descending by name gives Montaje, Limpieza, Engrase. With two per page, page 1 holds
        // Montaje and Limpieza and page 2 holds only Engrase, which shows that pages count from 1.
        var v_pagina = await (await v_cliente.GetAsync($"/configuraciones/{v_configuracion_cod}/subtareas?orden=-Nombre&pagina=2&elementos=2")).LeeAsync();
        Assert.Equal("Engrase", Assert.Single(v_pagina.EnumerateArray()).GetProperty("Nombre").GetString());
    }

    [Fact]
    public async Task AsignaSustituyeLaSubtarea()
    {
        HttpClient v_cliente = _programa.Cliente();
        string v_configuracion_cod = await v_cliente.CreaConfiguracionAsync("Subtareas");
        string v_cod = (await CreaSubtareaAsync(v_cliente, v_configuracion_cod, "Antes")).GetProperty("Cod").GetString()!;

        // The PUT body has no `Datos_extra`, and it carries no configuration either.
        var v_asignada = await (await v_cliente.PutAsJsonAsync($"/subtareas/{v_cod}", new { Nombre = "Después", Ajustable = true, Tipo = "Diaria" })).LeeAsync();
        Assert.Equal("Diaria", v_asignada.GetProperty("Tipo").GetString());

        var v_ficha = await (await v_cliente.GetAsync($"/subtareas/{v_cod}")).LeeAsync();
        Assert.Equal("Después", v_ficha.GetProperty("Nombre").GetString());
        Assert.Equal("Diaria", v_ficha.GetProperty("Tipo").GetString());
        Assert.True(v_ficha.GetProperty("Ajustable").GetBoolean());
        // A PUT replaces the whole subtask: the `color` entry sent at creation is gone and
        // `Datos_extra` comes back null rather than merged. The configuration is still the
        // original one, though the body never named it.
        Assert.Equal(JsonValueKind.Null, v_ficha.GetProperty("Datos_extra").ValueKind);
        Assert.Equal(v_configuracion_cod, v_ficha.GetProperty("Configuracion_cod").GetString());
    }

    [Fact]
    public async Task ModificaDevuelveLaSubtareaOLasOperacionesSegunAccept()
    {
        HttpClient v_cliente = _programa.Cliente();
        string v_configuracion_cod = await v_cliente.CreaConfiguracionAsync("Subtareas");
        string v_cod = (await CreaSubtareaAsync(v_cliente, v_configuracion_cod, "Parcheable")).GetProperty("Cod").GetString()!;

        // Two JSON Patch replace operations in one request. The response body is the patched
        // subtask with both changes.
        var v_subtarea = await (await v_cliente.PatchJsonAsync($"/subtareas/{v_cod}", new object[]
        {
            new { op = "replace", path = "/Tipo", value = "Inicial" },
            new { op = "replace", path = "/Ajustable", value = true }
        })).LeeAsync();
        Assert.Equal("Inicial", v_subtarea.GetProperty("Tipo").GetString());
        Assert.True(v_subtarea.GetProperty("Ajustable").GetBoolean());

        // The extra `true` argument makes the response the array of operations, not the subtask.
        // Its single element carries the `/Nombre` path that was sent.
        var v_operaciones = await (await v_cliente.PatchJsonAsync($"/subtareas/{v_cod}", new object[]
        {
            new { op = "replace", path = "/Nombre", value = "Parcheada" }
        }, true)).LeeAsync();
        Assert.Equal("/Nombre", Assert.Single(v_operaciones.EnumerateArray()).GetProperty("path").GetString());

        var v_ficha = await (await v_cliente.GetAsync($"/subtareas/{v_cod}")).LeeAsync();
        Assert.Equal("Parcheada", v_ficha.GetProperty("Nombre").GetString());
        // `Tipo` is still Inicial from the first patch, so the second patch changed only `Nombre`.
        Assert.Equal("Inicial", v_ficha.GetProperty("Tipo").GetString());
    }

    [Fact]
    public async Task EliminaQuitaLaSubtarea()
    {
        HttpClient v_cliente = _programa.Cliente();
        string v_configuracion_cod = await v_cliente.CreaConfiguracionAsync("Subtareas");
        string v_cod = (await CreaSubtareaAsync(v_cliente, v_configuracion_cod, "Efímera")).GetProperty("Cod").GetString()!;

        // 204 No Content on delete; after it both the record read and the configuration's list
        // must show the subtask is gone.
        Assert.Equal(HttpStatusCode.NoContent, (await v_cliente.DeleteAsync($"/subtareas/{v_cod}")).StatusCode);
        await (await v_cliente.GetAsync($"/subtareas/{v_cod}")).LeeAsync(404);
        Assert.Equal(0, (await (await v_cliente.GetAsync($"/configuraciones/{v_configuracion_cod}/subtareas")).LeeAsync()).GetArrayLength());
    }

    [Fact]
    public async Task UnaConfiguracionOUnaSubtareaDesconocidaEs404()
    {
        HttpClient v_cliente = _programa.Cliente();
        // Every verb with an unknown code gives 404 Not Found. This includes POST under a
        // configuration that does not exist, which is not answered with 400.
        await (await v_cliente.GetAsync("/configuraciones/no-existe/subtareas")).LeeAsync(404);
        await (await v_cliente.PostAsJsonAsync("/configuraciones/no-existe/subtareas", new { Nombre = "X", Ajustable = false, Tipo = "Unica" })).LeeAsync(404);
        await (await v_cliente.GetAsync("/subtareas/no-existe")).LeeAsync(404);
        await (await v_cliente.PutAsJsonAsync("/subtareas/no-existe", new { Nombre = "X", Ajustable = false, Tipo = "Unica" })).LeeAsync(404);
        await (await v_cliente.PatchJsonAsync("/subtareas/no-existe", new object[] { new { op = "replace", path = "/Nombre", value = "X" } })).LeeAsync(404);
        await (await v_cliente.DeleteAsync("/subtareas/no-existe")).LeeAsync(404);
    }

    /// <summary>
    /// Each case breaks one field: an unlisted `Tipo` value, a 57-character `Nombre`, or, only
    /// through PATCH, `Configuracion_cod`, which a patch may not touch.
    /// </summary>
    [Theory]
    [InlineData("POST", "/Tipo", "Semanal")]
    [InlineData("PUT", "/Tipo", "Semanal")]
    [InlineData("PATCH", "/Tipo", "Semanal")]
    [InlineData("POST", "/Nombre", "Un nombre de subtarea que pasa de los cuarenta caracteres")]
    [InlineData("PUT", "/Nombre", "Un nombre de subtarea que pasa de los cuarenta caracteres")]
    [InlineData("PATCH", "/Nombre", "Un nombre de subtarea que pasa de los cuarenta caracteres")]
    [InlineData("PATCH", "/Configuracion_cod", "otra")]
    public async Task UnTipoNoListadoUnNombreLargoOUnCampoAjenoSon400YNoCambianNada(string p_metodo, string p_campo, string p_valor)
    {
        HttpClient v_cliente = _programa.Cliente();
        string v_configuracion_cod = await v_cliente.CreaConfiguracionAsync("Subtareas");
        string v_cod = (await CreaSubtareaAsync(v_cliente, v_configuracion_cod, "Intacta")).GetProperty("Cod").GetString()!;
        // A valid body; the next line overwrites one field with the bad value. `TrimStart('/')`
        // turns the patch path `/Tipo` into the property name `Tipo`, so one parameter serves both
        // forms.
        Dictionary<string, object> v_cuerpo = new() { ["Nombre"] = "Válida", ["Ajustable"] = true, ["Tipo"] = "Diaria" };
        v_cuerpo[p_campo.TrimStart('/')] = p_valor;

        HttpResponseMessage v_respuesta = p_metodo switch
        {
            "POST" => await v_cliente.PostAsJsonAsync($"/configuraciones/{v_configuracion_cod}/subtareas", v_cuerpo),
            "PUT" => await v_cliente.PutAsJsonAsync($"/subtareas/{v_cod}", v_cuerpo),
            _ => await v_cliente.PatchJsonAsync($"/subtareas/{v_cod}", new object[]
            {
                new { op = "replace", path = "/Ajustable", value = true },
                new { op = "replace", path = p_campo, value = p_valor }
            })
        };
        await v_respuesta.LeeAsync(400);

        // The list still holds exactly one subtask, so a rejected POST created nothing. Its
        // creation values (Intacta, Unica, not adjustable) show a rejected PUT or PATCH changed
        // nothing.
        var v_lista = await (await v_cliente.GetAsync($"/configuraciones/{v_configuracion_cod}/subtareas")).LeeAsync();
        var v_subtarea = Assert.Single(v_lista.EnumerateArray());
        Assert.Equal("Intacta", v_subtarea.GetProperty("Nombre").GetString());
        Assert.Equal("Unica", v_subtarea.GetProperty("Tipo").GetString());
        Assert.False(v_subtarea.GetProperty("Ajustable").GetBoolean());
    }
}
