/*
 * Checks the user and option HTTP endpoints through a shared fixture that hands out clients
 * identified by a given name. Each test sends GET requests and asserts on the status code or the
 * JSON body it reads back.
 */
using System.Net;

namespace Dalrazo.Planner.Api.Tests;

public class UsuariosYOpcionesTests : IClassFixture<Programa>
{
    /// <summary>
    /// xUnit creates one fixture for the whole class, so every test here uses the same application
    /// instance.
    /// </summary>
    private readonly Programa _programa;

    public UsuariosYOpcionesTests(Programa p_programa) => _programa = p_programa;

    [Fact]
    public async Task UsuarioYoDevuelveElUsuarioIdentificado()
    {
        var v_usuario = await (await _programa.Cliente("luis").GetAsync("/usuarios/yo")).LeeAsync();
        Assert.Equal("U2", v_usuario.GetProperty("Cod").GetString());
        Assert.Equal("luis", v_usuario.GetProperty("Id_autenticacion").GetString());
    }

    [Fact]
    public async Task SinIdentificarseLaRespuestaEs401YUnNombreDesconocido404()
    {
        // A null identity must be rejected with 401, while a name the service does not know must
        // get 404.
        Assert.Equal(HttpStatusCode.Unauthorized, (await _programa.Cliente(null).GetAsync("/usuarios/yo")).StatusCode);
        var v_problema = await (await _programa.Cliente("nadie").GetAsync("/usuarios/yo")).LeeAsync(404);
        Assert.Equal("404", v_problema.GetProperty("Status").GetString());
    }

    [Fact]
    public async Task ModosSeFiltranOrdenanYPaginan()
    {
        HttpClient v_cliente = _programa.Cliente();
        Assert.Equal(3, (await (await v_cliente.GetAsync("/opciones/modos")).LeeAsync()).GetArrayLength());
        // With three modes and one per page, page 2 holds the second mode in -Cod order, which the
        // test expects to be ATRAS.
        var v_pagina = await (await v_cliente.GetAsync("/opciones/modos?orden=-Cod&pagina=2&elementos=1")).LeeAsync();
        Assert.Equal("ATRAS", Assert.Single(v_pagina.EnumerateArray()).GetProperty("Cod").GetString());
        // Filters separated by ';' must all hold; %20 encodes the space in "Hacia atr".
        var v_filtrados = await (await v_cliente.GetAsync("/opciones/modos?filtros=Cod!=PLAZO;Nombre>=Hacia%20atr")).LeeAsync();
        Assert.Equal("ATRAS", Assert.Single(v_filtrados.EnumerateArray()).GetProperty("Cod").GetString());
    }

    [Fact]
    public async Task ReglasSeFiltranPorIgualdad()
    {
        var v_reglas = await (await _programa.Cliente().GetAsync("/opciones/reglas?filtros=Cod=DEPENDENCIAS")).LeeAsync();
        Assert.Equal("Respeta las dependencias", Assert.Single(v_reglas.EnumerateArray()).GetProperty("Nombre").GetString());
    }

    /// <summary>
    /// Each route must get 400: a zero or non-numeric page, the field Color in a filter or sort, or
    /// a filter with no operator.
    /// </summary>
    [Theory]
    [InlineData("/opciones/modos?pagina=0")]
    [InlineData("/opciones/modos?pagina=uno")]
    [InlineData("/opciones/modos?filtros=Color=rojo")]
    [InlineData("/opciones/reglas?orden=Color")]
    [InlineData("/opciones/reglas?filtros=Cod")]
    public async Task UnaListaMalPedidaEs400(string p_ruta)
    {
        Assert.Equal(HttpStatusCode.BadRequest, (await _programa.Cliente().GetAsync(p_ruta)).StatusCode);
    }
}
