/*
 * Tests the category endpoints: categories are created and listed under
 * /configuraciones/{code}/categorias and read, replaced, patched and deleted under
 * /categorias/{code}. Each test first makes its own configuration with CreaConfiguracionAsync and
 * adds categories through CreaCategoriaAsync, so lists hold only that test's categories. A PUT
 * replaces the whole category, so an omitted field comes back null, while a PATCH takes a JSON
 * Patch array and answers with either the category or the applied operations. Rejected input is
 * 400 and leaves the stored category as it was; an unknown configuration or category is 404.
 */
using System.Net;
using System.Net.Http.Json;
using System.Text.Json;

namespace Dalrazo.Planner.Api.Tests;

public class CategoriasTests : IClassFixture<Programa>
{
    private readonly Programa _programa;

    public CategoriasTests(Programa p_programa) => _programa = p_programa;

    /// <summary>
    /// Crea una categoría y devuelve su cuerpo.
    /// </summary>
    private static async Task<JsonElement> CreaCategoriaAsync(HttpClient p_cliente, string p_configuracion_cod, string p_nombre, string p_tipo = "Tarea", bool p_grupal = false)
    {
        // Every category made here carries Datos_extra with color rojo, which lets later checks
        // see whether a PUT keeps or clears that field; passing 201 makes setup fail at once if
        // creation is rejected.
        return await (await p_cliente.PostAsJsonAsync($"/configuraciones/{p_configuracion_cod}/categorias",
            new { Nombre = p_nombre, Tipo = p_tipo, Grupal = p_grupal, Datos_extra = new Dictionary<string, string> { ["color"] = "rojo" } })).LeeAsync(201);
    }

    [Fact]
    public async Task CreaYDameFichaDanLaCategoria()
    {
        HttpClient v_cliente = _programa.Cliente();
        string v_configuracion_cod = await v_cliente.CreaConfiguracionAsync("Categorías");
        var v_creada = await CreaCategoriaAsync(v_cliente, v_configuracion_cod, "Tornos", "Recurso", true);
        Assert.Equal("Recurso", v_creada.GetProperty("Tipo").GetString());

        // The code assigned on creation is taken from the creation response to address the
        // single-category route.
        var v_ficha = await (await v_cliente.GetAsync($"/categorias/{v_creada.GetProperty("Cod").GetString()}")).LeeAsync();
        Assert.Equal("Tornos", v_ficha.GetProperty("Nombre").GetString());
        // The category records its owning configuration even though the /categorias route doesn't
        // name it.
        Assert.Equal(v_configuracion_cod, v_ficha.GetProperty("Configuracion_cod").GetString());
        Assert.Equal("Recurso", v_ficha.GetProperty("Tipo").GetString());
        Assert.True(v_ficha.GetProperty("Grupal").GetBoolean());
        Assert.Equal("rojo", v_ficha.GetProperty("Datos_extra").GetProperty("color").GetString());
    }

    [Fact]
    public async Task DameListaDaSoloLasDeSuConfiguracionFiltradasYOrdenadas()
    {
        HttpClient v_cliente = _programa.Cliente();
        string v_configuracion_cod = await v_cliente.CreaConfiguracionAsync("Categorías");
        string v_otra_cod = await v_cliente.CreaConfiguracionAsync("Categorías");
        await CreaCategoriaAsync(v_cliente, v_configuracion_cod, "Prensas", "Recurso");
        await CreaCategoriaAsync(v_cliente, v_configuracion_cod, "Hornos", "Recurso");
        await CreaCategoriaAsync(v_cliente, v_configuracion_cod, "Montaje", "Tarea");
        // Ajena is also a Recurso but belongs to a second configuration, so it would show in the
        // filtered list if listing weren't scoped to the configuration in the route.
        await CreaCategoriaAsync(v_cliente, v_otra_cod, "Ajena", "Recurso");

        var v_lista = await (await v_cliente.GetAsync($"/configuraciones/{v_configuracion_cod}/categorias")).LeeAsync();
        Assert.Equal(3, v_lista.GetArrayLength());
        // Tipo=Recurso keeps Prensas and Hornos, and orden=Nombre sorts them ascending: Hornos,
        // Prensas.
        var v_recursos = await (await v_cliente.GetAsync($"/configuraciones/{v_configuracion_cod}/categorias?filtros=Tipo=Recurso&orden=Nombre")).LeeAsync();
        Assert.Equal(new[] { "Hornos", "Prensas" }, v_recursos.EnumerateArray().Select(v_c => v_c.GetProperty("Nombre").GetString()));
        // Descending by name gives Prensas, Montaje, Hornos; with two per page, page 2 holds only
        // Hornos.
        var v_pagina = await (await v_cliente.GetAsync($"/configuraciones/{v_configuracion_cod}/categorias?orden=-Nombre&pagina=2&elementos=2")).LeeAsync();
        Assert.Equal("Hornos", Assert.Single(v_pagina.EnumerateArray()).GetProperty("Nombre").GetString());
    }

    [Fact]
    public async Task AsignaSustituyeLaCategoria()
    {
        HttpClient v_cliente = _programa.Cliente();
        string v_configuracion_cod = await v_cliente.CreaConfiguracionAsync("Categorías");
        string v_cod = (await CreaCategoriaAsync(v_cliente, v_configuracion_cod, "Antes")).GetProperty("Cod").GetString()!;

        // The PUT body omits Datos_extra, and the read below shows it as null, so assignment
        // replaces the category rather than merging into it.
        var v_asignada = await (await v_cliente.PutAsJsonAsync($"/categorias/{v_cod}", new { Nombre = "Después", Tipo = "Recurso", Grupal = true })).LeeAsync();
        Assert.Equal("Recurso", v_asignada.GetProperty("Tipo").GetString());

        var v_ficha = await (await v_cliente.GetAsync($"/categorias/{v_cod}")).LeeAsync();
        Assert.Equal("Después", v_ficha.GetProperty("Nombre").GetString());
        Assert.Equal("Recurso", v_ficha.GetProperty("Tipo").GetString());
        Assert.True(v_ficha.GetProperty("Grupal").GetBoolean());
        Assert.Equal(JsonValueKind.Null, v_ficha.GetProperty("Datos_extra").ValueKind);
        // Configuracion_cod isn't in the PUT body yet stays the same, so a replacement doesn't
        // move the category to another configuration.
        Assert.Equal(v_configuracion_cod, v_ficha.GetProperty("Configuracion_cod").GetString());
    }

    [Fact]
    public async Task ModificaDevuelveLaCategoriaOLasOperacionesSegunAccept()
    {
        HttpClient v_cliente = _programa.Cliente();
        string v_configuracion_cod = await v_cliente.CreaConfiguracionAsync("Categorías");
        string v_cod = (await CreaCategoriaAsync(v_cliente, v_configuracion_cod, "Parcheable")).GetProperty("Cod").GetString()!;

        // Without the trailing flag the PATCH answers with the patched category, so both replaced
        // fields are visible in the response.
        var v_categoria = await (await v_cliente.PatchJsonAsync($"/categorias/{v_cod}", new object[]
        {
            new { op = "replace", path = "/Tipo", value = "Recurso" },
            new { op = "replace", path = "/Grupal", value = true }
        })).LeeAsync();
        Assert.Equal("Recurso", v_categoria.GetProperty("Tipo").GetString());
        Assert.True(v_categoria.GetProperty("Grupal").GetBoolean());

        // The trailing true makes the response the applied operations instead of the category,
        // here a single entry with path /Nombre.
        var v_operaciones = await (await v_cliente.PatchJsonAsync($"/categorias/{v_cod}", new object[]
        {
            new { op = "replace", path = "/Nombre", value = "Parcheada" }
        }, true)).LeeAsync();
        Assert.Equal("/Nombre", Assert.Single(v_operaciones.EnumerateArray()).GetProperty("path").GetString());

        // A fresh read shows the second patch was stored and that the Tipo set by the first one
        // survived it.
        var v_ficha = await (await v_cliente.GetAsync($"/categorias/{v_cod}")).LeeAsync();
        Assert.Equal("Parcheada", v_ficha.GetProperty("Nombre").GetString());
        Assert.Equal("Recurso", v_ficha.GetProperty("Tipo").GetString());
    }

    [Fact]
    public async Task EliminaQuitaLaCategoria()
    {
        HttpClient v_cliente = _programa.Cliente();
        string v_configuracion_cod = await v_cliente.CreaConfiguracionAsync("Categorías");
        string v_cod = (await CreaCategoriaAsync(v_cliente, v_configuracion_cod, "Efímera")).GetProperty("Cod").GetString()!;

        Assert.Equal(HttpStatusCode.NoContent, (await v_cliente.DeleteAsync($"/categorias/{v_cod}")).StatusCode);
        await (await v_cliente.GetAsync($"/categorias/{v_cod}")).LeeAsync(404);
        // The configuration's list is empty afterwards, so deletion also removes the category from
        // that list.
        Assert.Equal(0, (await (await v_cliente.GetAsync($"/configuraciones/{v_configuracion_cod}/categorias")).LeeAsync()).GetArrayLength());
    }

    [Fact]
    public async Task UnaConfiguracionOUnaCategoriaDesconocidaEs404()
    {
        HttpClient v_cliente = _programa.Cliente();
        // Each route gets a well-formed body, so the 404 reflects only the unknown configuration
        // or category code.
        await (await v_cliente.GetAsync("/configuraciones/no-existe/categorias")).LeeAsync(404);
        await (await v_cliente.PostAsJsonAsync("/configuraciones/no-existe/categorias", new { Nombre = "X", Tipo = "Tarea", Grupal = false })).LeeAsync(404);
        await (await v_cliente.GetAsync("/categorias/no-existe")).LeeAsync(404);
        await (await v_cliente.PutAsJsonAsync("/categorias/no-existe", new { Nombre = "X", Tipo = "Tarea", Grupal = false })).LeeAsync(404);
        await (await v_cliente.PatchJsonAsync("/categorias/no-existe", new object[] { new { op = "replace", path = "/Nombre", value = "X" } })).LeeAsync(404);
        await (await v_cliente.DeleteAsync("/categorias/no-existe")).LeeAsync(404);
    }

    /// <summary>
    /// Each row makes one field invalid: Tipo Maquina, which the service refuses, a 58-character
    /// name, or, for PATCH only, a replace of Configuracion_cod.
    /// </summary>
    [Theory]
    [InlineData("POST", "/Tipo", "Maquina")]
    [InlineData("PUT", "/Tipo", "Maquina")]
    [InlineData("PATCH", "/Tipo", "Maquina")]
    [InlineData("POST", "/Nombre", "Un nombre de categoría que pasa de los cuarenta caracteres")]
    [InlineData("PUT", "/Nombre", "Un nombre de categoría que pasa de los cuarenta caracteres")]
    [InlineData("PATCH", "/Nombre", "Un nombre de categoría que pasa de los cuarenta caracteres")]
    [InlineData("PATCH", "/Configuracion_cod", "otra")]
    public async Task UnTipoNoListadoUnNombreLargoOUnCampoAjenoSon400YNoCambianNada(string p_metodo, string p_campo, string p_valor)
    {
        HttpClient v_cliente = _programa.Cliente();
        string v_configuracion_cod = await v_cliente.CreaConfiguracionAsync("Categorías");
        string v_cod = (await CreaCategoriaAsync(v_cliente, v_configuracion_cod, "Intacta")).GetProperty("Cod").GetString()!;
        // These values differ from the stored Intacta, Tarea and false, so any part of a rejected
        // request that got applied would show in the final check.
        Dictionary<string, object> v_cuerpo = new() { ["Nombre"] = "Válida", ["Tipo"] = "Recurso", ["Grupal"] = true };
        // TrimStart turns the patch path /Tipo into the body key Tipo, letting one data row drive
        // the POST, PUT and PATCH forms.
        v_cuerpo[p_campo.TrimStart('/')] = p_valor;

        HttpResponseMessage v_respuesta = p_metodo switch
        {
            "POST" => await v_cliente.PostAsJsonAsync($"/configuraciones/{v_configuracion_cod}/categorias", v_cuerpo),
            "PUT" => await v_cliente.PutAsJsonAsync($"/categorias/{v_cod}", v_cuerpo),
            _ => await v_cliente.PatchJsonAsync($"/categorias/{v_cod}", new object[]
            {
                new { op = "replace", path = "/Grupal", value = true },
                new { op = "replace", path = p_campo, value = p_valor }
            })
        };
        await v_respuesta.LeeAsync(400);

        // Assert.Single shows a rejected POST added no second category, and the field checks show
        // a rejected PUT or PATCH changed nothing.
        var v_lista = await (await v_cliente.GetAsync($"/configuraciones/{v_configuracion_cod}/categorias")).LeeAsync();
        var v_categoria = Assert.Single(v_lista.EnumerateArray());
        Assert.Equal("Intacta", v_categoria.GetProperty("Nombre").GetString());
        Assert.Equal("Tarea", v_categoria.GetProperty("Tipo").GetString());
        Assert.False(v_categoria.GetProperty("Grupal").GetBoolean());
    }
}
