/*
 * Exercises the per-user settings endpoints at /usuarios/{user}/ajustes/{code} through a client
 * from the Programa fixture, which xUnit shares across every test in the class, so each test uses
 * its own codes. Datos is arbitrary JSON and is compared by raw text, so it must come back exactly
 * as sent. A setting is keyed by user and code together, a repeated code for one user is 400, and
 * an unknown user or code is 404.
 */
using System.Net;
using System.Text.Json;

namespace Dalrazo.Planner.Api.Tests;

public class AjustesTests : IClassFixture<Programa>
{
    private readonly Programa _programa;

    public AjustesTests(Programa p_programa) => _programa = p_programa;

    /// <summary>
    /// Wraps raw JSON text as a UTF-8 application/json body, so Datos can be sent as any JSON kind
    /// (object, array, string, boolean, number) without a typed model.
    /// </summary>
    private static StringContent Json(string p_texto) => new(p_texto, System.Text.Encoding.UTF8, "application/json");

    [Fact]
    public async Task CreaGuardaLosDatosConElCodigoDeLaRuta()
    {
        // The body carries only Datos; the code in the response comes from the route's last
        // segment.
        var v_creado = await (await _programa.Cliente().PostAsync("/usuarios/U1/ajustes/crea", Json("{\"Datos\":{\"tema\":\"oscuro\",\"zoom\":1.5}}"))).LeeAsync(201);
        Assert.Equal("crea", v_creado.GetProperty("Cod").GetString());
        // GetRawText compares the stored JSON verbatim, including key order and the number 1.5.
        Assert.Equal("{\"tema\":\"oscuro\",\"zoom\":1.5}", v_creado.GetProperty("Datos").GetRawText());
    }

    [Fact]
    public async Task ListaDevuelveSoloLosAjustesDelUsuarioFiltradosYOrdenados()
    {
        HttpClient v_cliente = _programa.Cliente();
        await (await v_cliente.PostAsync("/usuarios/U3/ajustes/lista-a", Json("{\"Datos\":[1,2,3]}"))).LeeAsync(201);
        await (await v_cliente.PostAsync("/usuarios/U3/ajustes/lista-b", Json("{\"Datos\":\"texto\"}"))).LeeAsync(201);
        // U2's lista-c would also match the filter, so its absence from U3's list shows listing is
        // scoped to the user in the route.
        await (await v_cliente.PostAsync("/usuarios/U2/ajustes/lista-c", Json("{\"Datos\":true}"))).LeeAsync(201);
        // Cod>=lista compares codes as text and keeps lista-a and lista-b; the minus in orden=-Cod
        // sorts descending, giving lista-b then lista-a.
        var v_lista = await (await v_cliente.GetAsync("/usuarios/U3/ajustes?filtros=Cod>=lista&orden=-Cod")).LeeAsync();
        Assert.Equal(["lista-b", "lista-a"], v_lista.EnumerateArray().Select(v_a => v_a.GetProperty("Cod").GetString()));
        Assert.Equal("[1,2,3]", v_lista[1].GetProperty("Datos").GetRawText());
        // Ascending gives lista-a, lista-b; with one element per page, page 2 holds only lista-b,
        // so pages count from 1.
        var v_pagina = await (await v_cliente.GetAsync("/usuarios/U3/ajustes?filtros=Cod>=lista&orden=Cod&pagina=2&elementos=1")).LeeAsync();
        Assert.Equal("lista-b", Assert.Single(v_pagina.EnumerateArray()).GetProperty("Cod").GetString());
    }

    [Fact]
    public async Task FichaDevuelveLosDatosTalComoSeDieron()
    {
        HttpClient v_cliente = _programa.Cliente();
        const string v_datos = "{\"columnas\":[{\"n\":\"Inicio\",\"ancho\":120}],\"vacio\":null,\"activo\":false}";
        await (await v_cliente.PostAsync("/usuarios/U1/ajustes/ficha", Json($"{{\"Datos\":{v_datos}}}"))).LeeAsync(201);
        var v_ficha = await (await v_cliente.GetAsync("/usuarios/U1/ajustes/ficha")).LeeAsync();
        Assert.Equal(v_datos, v_ficha.GetProperty("Datos").GetRawText());
    }

    [Fact]
    public async Task AsignaReemplazaLosDatos()
    {
        HttpClient v_cliente = _programa.Cliente();
        await (await v_cliente.PostAsync("/usuarios/U2/ajustes/asigna", Json("{\"Datos\":{\"a\":1}}"))).LeeAsync(201);
        Assert.Equal("[\"b\"]", (await (await v_cliente.PutAsync("/usuarios/U2/ajustes/asigna", Json("{\"Datos\":[\"b\"]}"))).LeeAsync()).GetProperty("Datos").GetRawText());
        Assert.Equal("[\"b\"]", (await (await v_cliente.GetAsync("/usuarios/U2/ajustes/asigna")).LeeAsync()).GetProperty("Datos").GetRawText());
        // A body with no Datos replaces the stored value with JSON null instead of keeping the
        // previous array.
        Assert.Equal(JsonValueKind.Null, (await (await v_cliente.PutAsync("/usuarios/U2/ajustes/asigna", Json("{}"))).LeeAsync()).GetProperty("Datos").ValueKind);
    }

    [Fact]
    public async Task EliminaBorraElAjuste()
    {
        HttpClient v_cliente = _programa.Cliente();
        await (await v_cliente.PostAsync("/usuarios/U1/ajustes/elimina", Json("{\"Datos\":1}"))).LeeAsync(201);
        Assert.Equal(HttpStatusCode.NoContent, (await v_cliente.DeleteAsync("/usuarios/U1/ajustes/elimina")).StatusCode);
        Assert.Equal(HttpStatusCode.NotFound, (await v_cliente.GetAsync("/usuarios/U1/ajustes/elimina")).StatusCode);
        Assert.Equal(HttpStatusCode.NotFound, (await v_cliente.DeleteAsync("/usuarios/U1/ajustes/elimina")).StatusCode);
    }

    [Fact]
    public async Task ElMismoCodigoEnOtroUsuarioEsOtroAjusteYRepetidoEs400()
    {
        HttpClient v_cliente = _programa.Cliente();
        await (await v_cliente.PostAsync("/usuarios/U1/ajustes/comun", Json("{\"Datos\":\"de U1\"}"))).LeeAsync(201);
        await (await v_cliente.PostAsync("/usuarios/U2/ajustes/comun", Json("{\"Datos\":\"de U2\"}"))).LeeAsync(201);
        // Re-posting a code the same user already has is 400, and the final read shows the first
        // value is kept.
        await (await v_cliente.PostAsync("/usuarios/U1/ajustes/comun", Json("{\"Datos\":\"otra vez\"}"))).LeeAsync(400);
        // Deleting U2's setting must leave U1's setting with the same code untouched.
        await (await v_cliente.DeleteAsync("/usuarios/U2/ajustes/comun")).LeeAsync(204);
        Assert.Equal("de U1", (await (await v_cliente.GetAsync("/usuarios/U1/ajustes/comun")).LeeAsync()).GetProperty("Datos").GetString());
    }

    [Theory]
    [InlineData("GET", "/usuarios/U9/ajustes")]
    [InlineData("GET", "/usuarios/U9/ajustes/x")]
    [InlineData("POST", "/usuarios/U9/ajustes/x")]
    [InlineData("PUT", "/usuarios/U9/ajustes/x")]
    [InlineData("DELETE", "/usuarios/U9/ajustes/x")]
    [InlineData("GET", "/usuarios/U1/ajustes/no-existe")]
    [InlineData("PUT", "/usuarios/U1/ajustes/no-existe")]
    [InlineData("DELETE", "/usuarios/U1/ajustes/no-existe")]
    public async Task UnUsuarioOAjusteDesconocidoEs404(string p_metodo, string p_ruta)
    {
        HttpRequestMessage v_peticion = new(new HttpMethod(p_metodo), p_ruta);
        // POST and PUT get a well-formed body, so the 404 can only come from the unknown user U9
        // or the missing setting code.
        if (p_metodo is "POST" or "PUT")
        {
            v_peticion.Content = Json("{\"Datos\":1}");
        }
        await (await _programa.Cliente().SendAsync(v_peticion)).LeeAsync(404);
    }
}
