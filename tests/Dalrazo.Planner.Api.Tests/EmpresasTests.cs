/*
 * Exercises the company endpoints over HTTP against the shared Programa fixture: creation, reading
 * by code, filtered and paged lists, full replacement, JSON Patch edits, deletion, per-user lists
 * and rejected input. Each test first creates its own configuration and links its companies to
 * that configuration's code. Lists filtered by that code then see only that test's companies, even
 * though every test in the class talks to the same fixture. Responses are read as JsonElement and
 * checked field by field, including Configuracion_nom, which the API fills in from the linked
 * configuration.
 */
using System.Net;
using System.Net.Http.Json;
using System.Text.Json;

namespace Dalrazo.Planner.Api.Tests;

public class EmpresasTests : IClassFixture<Programa>
{
    /// <summary>
    /// xUnit shares one fixture instance across all tests of the class through IClassFixture, so
    /// data created by one test stays visible to the others.
    /// </summary>
    private readonly Programa _programa;

    public EmpresasTests(Programa p_programa) => _programa = p_programa;

    /// <summary>
    /// Crea una empresa y devuelve su cuerpo.
    /// </summary>
    private static async Task<JsonElement> CreaEmpresaAsync(HttpClient p_cliente, string p_nombre, string p_configuracion_cod)
    {
        // Every company made here carries Datos_extra with "erp" set to "A1". Tests rely on
        // reading that value back and on seeing it vanish after a replacement that omits it.
        return await (await p_cliente.PostAsJsonAsync("/empresas",
            new { Nombre = p_nombre, Configuracion_cod = p_configuracion_cod, Datos_extra = new Dictionary<string, string> { ["erp"] = "A1" } })).LeeAsync(201);
    }

    [Fact]
    public async Task CreaYDameFichaDanLaEmpresaConElNombreDeSuConfiguracion()
    {
        HttpClient v_cliente = _programa.Cliente();
        string v_configuracion_cod = await v_cliente.CreaConfiguracionAsync("Taller");
        var v_creada = await CreaEmpresaAsync(v_cliente, "Metales Norte", v_configuracion_cod);
        // The creation response already resolves the configuration's name, not only its code.
        Assert.Equal("Taller", v_creada.GetProperty("Configuracion_nom").GetString());

        // The server assigns the code; it is read from the creation response and used to fetch the
        // record back.
        var v_ficha = await (await v_cliente.GetAsync($"/empresas/{v_creada.GetProperty("Cod").GetString()}")).LeeAsync();
        Assert.Equal("Metales Norte", v_ficha.GetProperty("Nombre").GetString());
        Assert.Equal(v_configuracion_cod, v_ficha.GetProperty("Configuracion_cod").GetString());
        Assert.Equal("Taller", v_ficha.GetProperty("Configuracion_nom").GetString());
        Assert.Equal("A1", v_ficha.GetProperty("Datos_extra").GetProperty("erp").GetString());
    }

    [Fact]
    public async Task CreaSinDatosExtraLosDejaNulos()
    {
        HttpClient v_cliente = _programa.Cliente();
        string v_configuracion_cod = await v_cliente.CreaConfiguracionAsync("Sin datos");
        var v_creada = await (await v_cliente.PostAsJsonAsync("/empresas", new { Nombre = "Sin datos", Configuracion_cod = v_configuracion_cod })).LeeAsync(201);
        // Omitting Datos_extra in the request yields a JSON null, not an empty object.
        Assert.Equal(JsonValueKind.Null, v_creada.GetProperty("Datos_extra").ValueKind);
    }

    [Fact]
    public async Task DameListaFiltraOrdenaYPagina()
    {
        HttpClient v_cliente = _programa.Cliente();
        string v_configuracion_cod = await v_cliente.CreaConfiguracionAsync("Listas");
        // The companies are created as B then A, so an ascending result shows real sorting rather
        // than insertion order.
        await CreaEmpresaAsync(v_cliente, "Lista B", v_configuracion_cod);
        await CreaEmpresaAsync(v_cliente, "Lista A", v_configuracion_cod);

        // Filtering by this test's fresh configuration code keeps companies made by other tests
        // out of the list.
        var v_lista = await (await v_cliente.GetAsync($"/empresas?filtros=Configuracion_cod={v_configuracion_cod}&orden=Nombre")).LeeAsync();
        Assert.Equal(new[] { "Lista A", "Lista B" }, v_lista.EnumerateArray().Select(v_e => v_e.GetProperty("Nombre").GetString()));
        Assert.All(v_lista.EnumerateArray(), v_e => Assert.Equal("Listas", v_e.GetProperty("Configuracion_nom").GetString()));

        // Descending order gives [Lista B, Lista A]. Page 2 with one element per page then holds
        // only Lista A, which shows that pages count from 1.
        var v_pagina = await (await v_cliente.GetAsync($"/empresas?filtros=Configuracion_cod={v_configuracion_cod}&orden=-Nombre&pagina=2&elementos=1")).LeeAsync();
        Assert.Equal("Lista A", Assert.Single(v_pagina.EnumerateArray()).GetProperty("Nombre").GetString());
        // Filtering on a field that companies lack is rejected with 400.
        Assert.Equal(HttpStatusCode.BadRequest, (await v_cliente.GetAsync("/empresas?filtros=Color=rojo")).StatusCode);
    }

    [Fact]
    public async Task AsignaSustituyeNombreConfiguracionYDatos()
    {
        HttpClient v_cliente = _programa.Cliente();
        string v_configuracion_cod = await v_cliente.CreaConfiguracionAsync("Primera");
        string v_otra_cod = await v_cliente.CreaConfiguracionAsync("Segunda");
        string v_cod = (await CreaEmpresaAsync(v_cliente, "Antes", v_configuracion_cod)).GetProperty("Cod").GetString()!;

        // The PUT body has no Datos_extra, so the replacement leaves it null even though the
        // company was created with erp A1 (checked below). The reply already carries the newly
        // linked configuration's name.
        var v_asignada = await (await v_cliente.PutAsJsonAsync($"/empresas/{v_cod}", new { Nombre = "Después", Configuracion_cod = v_otra_cod })).LeeAsync();
        Assert.Equal("Segunda", v_asignada.GetProperty("Configuracion_nom").GetString());

        var v_ficha = await (await v_cliente.GetAsync($"/empresas/{v_cod}")).LeeAsync();
        Assert.Equal("Después", v_ficha.GetProperty("Nombre").GetString());
        Assert.Equal(v_otra_cod, v_ficha.GetProperty("Configuracion_cod").GetString());
        Assert.Equal(JsonValueKind.Null, v_ficha.GetProperty("Datos_extra").ValueKind);
    }

    [Fact]
    public async Task ModificaDevuelveLaEmpresaOLasOperacionesSegunAccept()
    {
        HttpClient v_cliente = _programa.Cliente();
        string v_configuracion_cod = await v_cliente.CreaConfiguracionAsync("Parches");
        string v_otra_cod = await v_cliente.CreaConfiguracionAsync("Parches 2");
        string v_cod = (await CreaEmpresaAsync(v_cliente, "Parcheable", v_configuracion_cod)).GetProperty("Cod").GetString()!;

        // Both operations apply in one request, and the reply is the updated company with the name
        // of the newly linked configuration.
        var v_empresa = await (await v_cliente.PatchJsonAsync($"/empresas/{v_cod}", new object[]
        {
            new { op = "replace", path = "/Nombre", value = "Parcheada" },
            new { op = "replace", path = "/Configuracion_cod", value = v_otra_cod }
        })).LeeAsync();
        Assert.Equal("Parcheada", v_empresa.GetProperty("Nombre").GetString());
        Assert.Equal("Parches 2", v_empresa.GetProperty("Configuracion_nom").GetString());

        // With the extra true argument, the reply is the list of applied operations instead of the
        // company. The "add" creates a new key inside Datos_extra.
        var v_operaciones = await (await v_cliente.PatchJsonAsync($"/empresas/{v_cod}", new object[]
        {
            new { op = "add", path = "/Datos_extra/planta", value = "Sur" }
        }, true)).LeeAsync();
        Assert.Equal("/Datos_extra/planta", Assert.Single(v_operaciones.EnumerateArray()).GetProperty("path").GetString());

        var v_ficha = await (await v_cliente.GetAsync($"/empresas/{v_cod}")).LeeAsync();
        Assert.Equal("Sur", v_ficha.GetProperty("Datos_extra").GetProperty("planta").GetString());
        // The name set by the first patch survives the second, so each patch touches only its own
        // paths.
        Assert.Equal("Parcheada", v_ficha.GetProperty("Nombre").GetString());
    }

    [Fact]
    public async Task EliminaQuitaLaEmpresa()
    {
        HttpClient v_cliente = _programa.Cliente();
        string v_configuracion_cod = await v_cliente.CreaConfiguracionAsync("Eliminar");
        string v_cod = (await CreaEmpresaAsync(v_cliente, "Efímera", v_configuracion_cod)).GetProperty("Cod").GetString()!;

        // After a 204 delete, both reading the company and deleting it again answer 404.
        Assert.Equal(HttpStatusCode.NoContent, (await v_cliente.DeleteAsync($"/empresas/{v_cod}")).StatusCode);
        await (await v_cliente.GetAsync($"/empresas/{v_cod}")).LeeAsync(404);
        await (await v_cliente.DeleteAsync($"/empresas/{v_cod}")).LeeAsync(404);
    }

    [Fact]
    public async Task LasEmpresasDeUnUsuarioSonLasQueCreo()
    {
        // Two clients are built for different user names, and each creates one company below.
        HttpClient v_ana = _programa.Cliente("ana");
        HttpClient v_luis = _programa.Cliente("luis");
        string v_configuracion_cod = await v_ana.CreaConfiguracionAsync("Usuarios");
        string v_de_ana = (await CreaEmpresaAsync(v_ana, "De Ana", v_configuracion_cod)).GetProperty("Cod").GetString()!;
        string v_de_luis = (await CreaEmpresaAsync(v_luis, "De Luis", v_configuracion_cod)).GetProperty("Cod").GetString()!;

        // The second client's request for U1's list contains the first client's company but not
        // its own. The first client filtering U2's list then finds the second client's company. So
        // the list follows the user named in the path, not the client asking.
        var v_lista = await (await v_luis.GetAsync("/usuarios/U1/empresas")).LeeAsync();
        var v_codigos = v_lista.EnumerateArray().Select(v_e => v_e.GetProperty("Cod").GetString()).ToList();
        Assert.Contains(v_de_ana, v_codigos);
        Assert.DoesNotContain(v_de_luis, v_codigos);
        Assert.Equal("Usuarios", v_lista.EnumerateArray().First(v_e => v_e.GetProperty("Cod").GetString() == v_de_ana).GetProperty("Configuracion_nom").GetString());

        var v_filtrada = await (await v_ana.GetAsync("/usuarios/U2/empresas?filtros=Nombre=De%20Luis")).LeeAsync();
        Assert.Equal(v_de_luis, Assert.Single(v_filtrada.EnumerateArray()).GetProperty("Cod").GetString());
        // An unknown user answers 404 rather than an empty list.
        await (await v_ana.GetAsync("/usuarios/U9/empresas")).LeeAsync(404);
    }

    [Fact]
    public async Task UnaEmpresaDesconocidaEs404()
    {
        HttpClient v_cliente = _programa.Cliente();
        // A real configuration keeps the PUT body valid, so the 404s come from the unknown company
        // code alone.
        string v_configuracion_cod = await v_cliente.CreaConfiguracionAsync("Desconocida");
        await (await v_cliente.GetAsync("/empresas/no-existe")).LeeAsync(404);
        await (await v_cliente.PutAsJsonAsync("/empresas/no-existe", new { Nombre = "X", Configuracion_cod = v_configuracion_cod })).LeeAsync(404);
        await (await v_cliente.PatchJsonAsync("/empresas/no-existe", new object[] { new { op = "replace", path = "/Nombre", value = "X" } })).LeeAsync(404);
    }

    /// <summary>
    /// Eight cases: a long name through POST, PUT and PATCH; an unknown configuration code through
    /// each method; a PATCH removing the name; and a PATCH replacing the code. After each case the
    /// original company must be unchanged.
    /// </summary>
    [Theory]
    [InlineData("POST", "replace", "/Nombre", "Un nombre de empresa que pasa de los cuarenta caracteres")]
    [InlineData("PUT", "replace", "/Nombre", "Un nombre de empresa que pasa de los cuarenta caracteres")]
    [InlineData("PATCH", "replace", "/Nombre", "Un nombre de empresa que pasa de los cuarenta caracteres")]
    [InlineData("POST", "replace", "/Configuracion_cod", "no-existe")]
    [InlineData("PUT", "replace", "/Configuracion_cod", "no-existe")]
    [InlineData("PATCH", "replace", "/Configuracion_cod", "no-existe")]
    [InlineData("PATCH", "remove", "/Nombre", null)]
    [InlineData("PATCH", "replace", "/Cod", "otro")]
    public async Task UnNombreLargoUnaConfiguracionDesconocidaOUnParcheInvalidoSon400YNoCambianNada(string p_metodo, string p_op, string p_campo, string? p_valor)
    {
        HttpClient v_cliente = _programa.Cliente();
        string v_configuracion_cod = await v_cliente.CreaConfiguracionAsync("Errores");
        string v_cod = (await CreaEmpresaAsync(v_cliente, "Intacta", v_configuracion_cod)).GetProperty("Cod").GetString()!;
        // Only POST and PUT send this body. The case's path, stripped of its slash, picks the key
        // to overwrite, so "/Nombre" puts the long name in place of "Válida".
        Dictionary<string, string?> v_cuerpo = new() { ["Nombre"] = "Válida", ["Configuracion_cod"] = v_configuracion_cod };
        v_cuerpo[p_campo.TrimStart('/')] = p_valor;

        // Any method other than POST and PUT sends a single-operation patch built from the case's
        // op, path and value; the "remove" case sends a null value.
        HttpResponseMessage v_respuesta = p_metodo switch
        {
            "POST" => await v_cliente.PostAsJsonAsync("/empresas", v_cuerpo),
            "PUT" => await v_cliente.PutAsJsonAsync($"/empresas/{v_cod}", v_cuerpo),
            _ => await v_cliente.PatchJsonAsync($"/empresas/{v_cod}", new object[] { new { op = p_op, path = p_campo, value = p_valor } })
        };
        await v_respuesta.LeeAsync(400);

        // The stored company keeps its creation values after the rejected request.
        var v_ficha = await (await v_cliente.GetAsync($"/empresas/{v_cod}")).LeeAsync();
        Assert.Equal("Intacta", v_ficha.GetProperty("Nombre").GetString());
        Assert.Equal(v_configuracion_cod, v_ficha.GetProperty("Configuracion_cod").GetString());
        // Exactly one company in this fresh configuration shows that a rejected POST created
        // nothing.
        var v_lista = await (await v_cliente.GetAsync($"/empresas?filtros=Configuracion_cod={v_configuracion_cod}")).LeeAsync();
        Assert.Equal(1, v_lista.GetArrayLength());
    }
}
