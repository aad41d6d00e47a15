/*
 * Integration tests that drive the filter endpoints over HTTP, using a client from the shared
 * Programa fixture. They cover three areas: the filters of a configuration, the options of a
 * filter, and the options a single company owns for a filter. Helpers create a fresh configuration
 * and one filter whose three fields (the Campos array) set text, numeric and date rules. Each test
 * then posts, reads, replaces, patches or deletes, and checks the status and the JSON body. Opcion
 * builds option bodies, and Valores flattens returned options into plain value arrays for
 * comparison. Every test builds its own configuration, so numbering such as N_opcion starts from a
 * fresh filter even though the fixture is shared.
 */
using System.Net;
using System.Net.Http.Json;
using System.Text.Json;

namespace Dalrazo.Planner.Api.Tests;

/// <summary>
/// xUnit builds one Programa for the whole class and hands it to every test. Isolation comes from
/// each test creating its own configuration, not from a new server.
/// </summary>
public class FiltrosTests : IClassFixture<Programa>
{
    private readonly Programa _programa;

    /// <summary>
    /// Every request in this class goes through this single client.
    /// </summary>
    private readonly HttpClient _cliente;

    public FiltrosTests(Programa p_programa)
    {
        _programa = p_programa;
        _cliente = p_programa.Cliente();
    }

    /// <summary>
    /// Los campos de un filtro: un código de 1 a 5 mayúsculas, un importe de 0 a 100 con 2
    /// decimales y un día desde 2026-01-01 (estos dos, opcionales).
    /// </summary>
    private static readonly object[] Campos =
    [
        new { Etiqueta = "Código", Nullable = false, Tipo = "Texto", Longitud_max = 5, Patron = "[A-Z]+" },
        new { Etiqueta = "Importe", Nullable = true, Tipo = "Numerico", Precision = 2, Valor_min = 0, Valor_max = 100 },
        new { Etiqueta = "Día", Nullable = true, Tipo = "Fecha", Valor_min = "2026-01-01" }
    ];

    /// <summary>
    /// Posts a filter under the given configuration and returns the created filter's JSON. The
    /// expected status 201 is passed to LeeAsync. The filter allows 0 to 2 values, is not
    /// repeatable and uses the shared Campos. Callers vary p_seccion to tell filters apart in list
    /// checks, and pass "listadoEmpresa" when the filter will hold company options.
    /// </summary>
    private async Task<JsonElement> CreaFiltroAsync(string p_configuracion_cod, int p_seccion = 1, string p_tipo_valores = "listadoConfiguracion")
    {
        // The anonymous member Campos is serialized under the property name "Campos", so the body
        // carries the three field definitions declared above.
        return await (await _cliente.PostAsJsonAsync($"/configuraciones/{p_configuracion_cod}/filtros", new
        {
            Seccion = p_seccion, Etiqueta_seccion = "General", Etiqueta = "Cliente", Tipo_valores = p_tipo_valores,
            Cantidad_min = 0, Cantidad_max = 2, Repetible = false, Campos
        })).LeeAsync(201);
    }

    /// <summary>
    /// Crea una configuración con un filtro y devuelve el código del filtro.
    /// </summary>
    private async Task<string> FiltroAsync()
    {
        // Returns only the new filter's Cod. The configuration code is discarded; tests that need
        // it read Configuracion_cod back from the filter.
        return (await CreaFiltroAsync(await _cliente.CreaConfiguracionAsync("Filtros"))).GetProperty("Cod").GetString()!;
    }

    /// <summary>
    /// The company is created in the given configuration with an empty Datos_extra dictionary, and
    /// its code is returned.
    /// </summary>
    private Task<string> CreaEmpresaAsync(string p_configuracion_cod)
    {
        return _cliente.CreaAsync("/empresas", new { Nombre = "Empresa", Configuracion_cod = p_configuracion_cod, Datos_extra = new Dictionary<string, string>() });
    }

    /// <summary>
    /// Builds {"Campos":[{"Nombre":…,"Valor":…}]} in the order given. For example,
    /// Opcion(("Campo3","x"),("Campo1","A")) keeps Campo3 first, which lets the ordering test show
    /// that the server reorders fields.
    /// </summary>
    private static object Opcion(params (string Nombre, object? Valor)[] p_campos)
    {
        return new { Campos = p_campos.Select(v_campo => new { v_campo.Nombre, v_campo.Valor }).ToArray() };
    }

    private static object?[] Valores(JsonElement p_opcion)
    {
        // Maps each field's Valor as follows: JSON null becomes null, a JSON number becomes a
        // decimal, and anything else goes through GetString, which throws for non-string kinds.
        // Because numbers come back as decimals, expected arrays must use decimal literals such as
        // 3m or 99m. A boxed int 3 would not equal a boxed decimal 3.
        return p_opcion.GetProperty("Campos").EnumerateArray().Select(v_campo => v_campo.GetProperty("Valor") switch
        {
            { ValueKind: JsonValueKind.Null } => null,
            { ValueKind: JsonValueKind.Number } v_numero => v_numero.GetDecimal(),
            var v_otro => (object?)v_otro.GetString()
        }).ToArray();
    }

    // ---- Filtros de una configuración

    [Fact]
    public async Task CreaDevuelveElFiltroConSusCamposNombradosPorPosicion()
    {
        var v_filtro = await CreaFiltroAsync(await _cliente.CreaConfiguracionAsync("Filtros"));
        // The filter's Nombre is expected to be the literal "Filtro" followed by its own Cod.
        Assert.Equal("Filtro" + v_filtro.GetProperty("Cod").GetString(), v_filtro.GetProperty("Nombre").GetString());
        Assert.Equal("listadoConfiguracion", v_filtro.GetProperty("Tipo_valores").GetString());
        Assert.Equal(2, v_filtro.GetProperty("Cantidad_max").GetInt32());
        var v_campos = v_filtro.GetProperty("Campos").EnumerateArray().ToArray();
        // Field names come from position (Campo1 to Campo3), not from the Etiqueta values sent.
        Assert.Equal(["Campo1", "Campo2", "Campo3"], v_campos.Select(v_campo => v_campo.GetProperty("Nombre").GetString()));
        Assert.Equal(["Texto", "Numerico", "Fecha"], v_campos.Select(v_campo => v_campo.GetProperty("Tipo").GetString()));
        // Index 1 is the Importe field, whose Valor_max of 100 returns as a JSON integer.
        Assert.Equal(100, v_campos[1].GetProperty("Valor_max").GetInt32());
        Assert.Equal("2026-01-01", v_campos[2].GetProperty("Valor_min").GetString());
    }

    [Fact]
    public async Task ListaDaLosFiltrosDeLaConfiguracionFiltradosYOrdenados()
    {
        string v_configuracion = await _cliente.CreaConfiguracionAsync("Filtros");
        await CreaFiltroAsync(v_configuracion, 1);
        await CreaFiltroAsync(v_configuracion, 2, "libres");
        // A third filter goes into a different configuration; it must not show up in the first
        // configuration's list.
        await CreaFiltroAsync(await _cliente.CreaConfiguracionAsync("Filtros"), 3);
        // orden=-Seccion sorts descending. The expected [2, 1] also shows that the section-3
        // filter from the other configuration is excluded.
        var v_lista = await (await _cliente.GetAsync($"/configuraciones/{v_configuracion}/filtros?orden=-Seccion")).LeeAsync();
        Assert.Equal([2, 1], v_lista.EnumerateArray().Select(v_filtro => v_filtro.GetProperty("Seccion").GetInt32()));
        // The filtros query parameter takes Field=value conditions; here only the "libres" filter
        // in section 2 matches.
        var v_libres = await (await _cliente.GetAsync($"/configuraciones/{v_configuracion}/filtros?filtros=Tipo_valores=libres")).LeeAsync();
        Assert.Equal(2, Assert.Single(v_libres.EnumerateArray()).GetProperty("Seccion").GetInt32());
        // Listing filters of an unknown configuration yields 404 rather than an empty list.
        await (await _cliente.GetAsync("/configuraciones/no-existe/filtros")).LeeAsync(404);
    }

    [Fact]
    public async Task FichaDevuelveElFiltroYUnCodigoDesconocidoEs404()
    {
        string v_filtro = await FiltroAsync();
        var v_ficha = await (await _cliente.GetAsync($"/filtros/{v_filtro}")).LeeAsync();
        Assert.Equal("General", v_ficha.GetProperty("Etiqueta_seccion").GetString());
        // The single-filter read returns all three field definitions.
        Assert.Equal(3, v_ficha.GetProperty("Campos").GetArrayLength());
        await (await _cliente.GetAsync("/filtros/no-existe")).LeeAsync(404);
    }

    [Fact]
    public async Task AsignaSustituyeTodosLosDatos()
    {
        string v_filtro = await FiltroAsync();
        // PUT replaces the whole filter. Etiqueta and Cantidad_max are not sent, so they come back
        // null, and the three fields are replaced by one Booleano field.
        var v_asignado = await (await _cliente.PutAsJsonAsync($"/filtros/{v_filtro}", new
        {
            Seccion = 4, Tipo_valores = "listadoEmpresa", Cantidad_min = 1, Repetible = true,
            Campos = new[] { new { Etiqueta = "Activo", Nullable = false, Tipo = "Booleano" } }
        })).LeeAsync();
        Assert.Equal("listadoEmpresa", v_asignado.GetProperty("Tipo_valores").GetString());
        Assert.Equal(JsonValueKind.Null, v_asignado.GetProperty("Etiqueta").ValueKind);
        Assert.Equal(JsonValueKind.Null, v_asignado.GetProperty("Cantidad_max").ValueKind);
        // Re-reading with GET confirms the replacement was stored. The lone new field is
        // renumbered Campo1.
        var v_campo = Assert.Single((await (await _cliente.GetAsync($"/filtros/{v_filtro}")).LeeAsync()).GetProperty("Campos").EnumerateArray());
        Assert.Equal("Booleano", v_campo.GetProperty("Tipo").GetString());
        Assert.Equal("Campo1", v_campo.GetProperty("Nombre").GetString());
    }

    [Fact]
    public async Task ModificaAplicaElParcheYDevuelveElFiltroOLasOperaciones()
    {
        string v_filtro = await FiltroAsync();
        // JSON Patch operations: replace a top-level property, replace the Tipo of the field at
        // index 2 (the date field), and append a field with the "-" index.
        var v_modificado = await (await _cliente.PatchJsonAsync($"/filtros/{v_filtro}", new object[]
        {
            new { op = "replace", path = "/Tipo_valores", value = "listadoEmpresa" },
            new { op = "replace", path = "/Campos/2/Tipo", value = "FechaHora" },
            new { op = "add", path = "/Campos/-", value = new Dictionary<string, object> { ["Etiqueta"] = "Nuevo", ["Nullable"] = true, ["Tipo"] = "Hora" } }
        })).LeeAsync();
        Assert.Equal("listadoEmpresa", v_modificado.GetProperty("Tipo_valores").GetString());
        var v_campos = v_modificado.GetProperty("Campos").EnumerateArray().ToArray();
        Assert.Equal("FechaHora", v_campos[2].GetProperty("Tipo").GetString());
        // The appended field takes the next positional name, Campo4.
        Assert.Equal("Campo4", v_campos[3].GetProperty("Nombre").GetString());
        // With the extra true argument, the response is the list of operations rather than the
        // filter. The follow-up GET shows that the operation was still applied (Seccion becomes
        // 9).
        var v_operaciones = await (await _cliente.PatchJsonAsync($"/filtros/{v_filtro}", new[] { new { op = "replace", path = "/Seccion", value = 9 } }, true)).LeeAsync();
        Assert.Equal("/Seccion", Assert.Single(v_operaciones.EnumerateArray()).GetProperty("path").GetString());
        Assert.Equal(9, (await (await _cliente.GetAsync($"/filtros/{v_filtro}")).LeeAsync()).GetProperty("Seccion").GetInt32());
    }

    /// <summary>
    /// Each row supplies an invalid second operation: an unknown Tipo_valores, an unknown field
    /// type, null Campos, a path that does not exist, an over-long label, or a null field label.
    /// </summary>
    [Theory]
    [InlineData("/Tipo_valores", "otro")]
    [InlineData("/Campos/0/Tipo", "Color")]
    [InlineData("/Campos", null)]
    [InlineData("/Nada", "x")]
    [InlineData("/Etiqueta", "Una etiqueta de ciento un caracteres, uno más de los cien que admite la PUT del filtro en su etiqueta")]
    [InlineData("/Campos/0/Etiqueta", null)]
    public async Task UnParcheQueDejaElFiltroMalEs400YNoLoCambia(string p_ruta, string? p_valor)
    {
        string v_filtro = await FiltroAsync();
        // The (object?) casts give both anonymous elements the same type, so new[] can infer one
        // element type. The first operation, Seccion = 7, is valid on its own.
        await (await _cliente.PatchJsonAsync($"/filtros/{v_filtro}", new[] { new { op = "replace", path = "/Seccion", value = (object?)7 }, new { op = "replace", path = p_ruta, value = (object?)p_valor } })).LeeAsync(400);
        // Seccion is still 1, so the valid first operation was not kept either; the patch is
        // rejected as a whole.
        Assert.Equal(1, (await (await _cliente.GetAsync($"/filtros/{v_filtro}")).LeeAsync()).GetProperty("Seccion").GetInt32());
    }

    [Fact]
    public async Task EliminaQuitaElFiltroYSusOpciones()
    {
        string v_filtro = await FiltroAsync();
        // An option is created first so that the delete has child data to remove.
        await (await _cliente.PostAsJsonAsync($"/filtros/{v_filtro}/opciones", Opcion(("Campo1", "A")))).LeeAsync(201);
        await (await _cliente.DeleteAsync($"/filtros/{v_filtro}")).LeeAsync(204);
        await (await _cliente.GetAsync($"/filtros/{v_filtro}")).LeeAsync(404);
        // After the filter is deleted, its option 1 also answers 404.
        await (await _cliente.GetAsync($"/filtros/{v_filtro}/opciones/1")).LeeAsync(404);
        // Deleting again yields 404, so a delete is not silently repeatable.
        await (await _cliente.DeleteAsync($"/filtros/{v_filtro}")).LeeAsync(404);
    }

    [Theory]
    [InlineData("Tipo_valores", "otro")]
    [InlineData("Tipo", "Color")]
    public async Task CrearConUnTipoDesconocidoEs400YEnUnaConfiguracionDesconocida404(string p_propiedad, string p_valor)
    {
        string v_configuracion = await _cliente.CreaConfiguracionAsync("Filtros");
        // Mutable dictionaries are used instead of anonymous objects so the test can restore valid
        // values later in the same test.
        var v_campo = new Dictionary<string, object> { ["Etiqueta"] = "X", ["Nullable"] = true, ["Tipo"] = p_propiedad == "Tipo" ? p_valor : "Texto" };
        var v_cuerpo = new Dictionary<string, object>
        {
            ["Seccion"] = 1, ["Tipo_valores"] = p_propiedad == "Tipo_valores" ? p_valor : "libres", ["Cantidad_min"] = 0, ["Repetible"] = false, ["Campos"] = new[] { v_campo }
        };
        await (await _cliente.PostAsJsonAsync($"/configuraciones/{v_configuracion}/filtros", v_cuerpo)).LeeAsync(400);
        // Both values are reset to valid ones so the next request can fail only because of the
        // unknown configuration, not because of the body.
        v_cuerpo["Tipo_valores"] = "libres";
        v_campo["Tipo"] = "Texto";
        await (await _cliente.PostAsJsonAsync("/configuraciones/no-existe/filtros", v_cuerpo)).LeeAsync(404);
        // Neither rejected POST left a filter in the configuration.
        Assert.Equal(0, (await (await _cliente.GetAsync($"/configuraciones/{v_configuracion}/filtros")).LeeAsync()).GetArrayLength());
    }

    // ---- Opciones de un filtro

    [Fact]
    public async Task CreaOpcionLaNumeraYPoneLosCamposEnElOrdenDelFiltro()
    {
        string v_filtro = await FiltroAsync();
        // Fields are sent out of order (Campo3 before Campo1) and Campo2 is omitted. The response
        // lists all three in filter order, with null for the nullable Campo2.
        var v_primera = await (await _cliente.PostAsJsonAsync($"/filtros/{v_filtro}/opciones", Opcion(("Campo3", "2026-05-01"), ("Campo1", "ABC")))).LeeAsync(201);
        Assert.Equal(1, v_primera.GetProperty("N_opcion").GetInt32());
        Assert.Equal(["Campo1", "Campo2", "Campo3"], v_primera.GetProperty("Campos").EnumerateArray().Select(v_campo => v_campo.GetProperty("Nombre").GetString()));
        Assert.Equal(["ABC", null, "2026-05-01"], Valores(v_primera));
        // 12.5m is sent as a JSON number and read back as a decimal by Valores.
        var v_segunda = await (await _cliente.PostAsJsonAsync($"/filtros/{v_filtro}/opciones", Opcion(("Campo1", "B"), ("Campo2", 12.5m)))).LeeAsync(201);
        Assert.Equal(2, v_segunda.GetProperty("N_opcion").GetInt32());
        Assert.Equal(["B", 12.5m, null], Valores(v_segunda));
        await (await _cliente.PostAsJsonAsync("/filtros/no-existe/opciones", Opcion(("Campo1", "A")))).LeeAsync(404);
    }

    [Fact]
    public async Task ListaDeOpcionesFiltraOrdenaYPagina()
    {
        string v_filtro = await FiltroAsync();
        // Three options are created; they are numbered 1, 2 and 3 in creation order.
        foreach (string v_codigo in new[] { "A", "B", "C" })
        {
            await (await _cliente.PostAsJsonAsync($"/filtros/{v_filtro}/opciones", Opcion(("Campo1", v_codigo)))).LeeAsync(201);
        }
        var v_todas = await (await _cliente.GetAsync($"/filtros/{v_filtro}/opciones")).LeeAsync();
        Assert.Equal([1, 2, 3], v_todas.EnumerateArray().Select(v_opcion => v_opcion.GetProperty("N_opcion").GetInt32()));
        // Trace of the query: N_opcion>=2 keeps options 2 and 3. Descending order gives 3, 2. Page
        // 2 with one element per page leaves option 2, whose Campo1 is "B".
        var v_pagina = await (await _cliente.GetAsync($"/filtros/{v_filtro}/opciones?filtros=N_opcion>=2&orden=-N_opcion&pagina=2&elementos=1")).LeeAsync();
        // Take(1) compares only the Campo1 value of that option.
        Assert.Equal(["B"], Valores(Assert.Single(v_pagina.EnumerateArray())).Take(1));
        await (await _cliente.GetAsync("/filtros/no-existe/opciones")).LeeAsync(404);
    }

    [Fact]
    public async Task FichaDeOpcionLaDevuelveYUnNumeroDesconocidoEs404()
    {
        string v_filtro = await FiltroAsync();
        await (await _cliente.PostAsJsonAsync($"/filtros/{v_filtro}/opciones", Opcion(("Campo1", "A"), ("Campo2", 3)))).LeeAsync(201);
        // The integer 3 sent for Campo2 reads back as 3m, and the omitted Campo3 reads back as
        // null.
        Assert.Equal(["A", 3m, null], Valores(await (await _cliente.GetAsync($"/filtros/{v_filtro}/opciones/1")).LeeAsync()));
        await (await _cliente.GetAsync($"/filtros/{v_filtro}/opciones/2")).LeeAsync(404);
        await (await _cliente.GetAsync("/filtros/no-existe/opciones/1")).LeeAsync(404);
    }

    [Fact]
    public async Task AsignaOpcionSustituyeSusValores()
    {
        string v_filtro = await FiltroAsync();
        await (await _cliente.PostAsJsonAsync($"/filtros/{v_filtro}/opciones", Opcion(("Campo1", "A"), ("Campo2", 3)))).LeeAsync(201);
        // PUT replaces every value. Campo2 held 3 before and is not sent now, so it becomes null.
        var v_asignada = await (await _cliente.PutAsJsonAsync($"/filtros/{v_filtro}/opciones/1", Opcion(("Campo1", "Z"), ("Campo3", null)))).LeeAsync();
        Assert.Equal(["Z", null, null], Valores(v_asignada));
        // PUT to an option number that was never created yields 404 instead of creating it.
        await (await _cliente.PutAsJsonAsync($"/filtros/{v_filtro}/opciones/5", Opcion(("Campo1", "Z")))).LeeAsync(404);
    }

    [Fact]
    public async Task ModificaOpcionAplicaElParcheYDevuelveLaOpcionOLasOperaciones()
    {
        string v_filtro = await FiltroAsync();
        await (await _cliente.PostAsJsonAsync($"/filtros/{v_filtro}/opciones", Opcion(("Campo1", "A")))).LeeAsync(201);
        // /Campos/1/Valor addresses Campo2 by its index in the option's field order.
        var v_modificada = await (await _cliente.PatchJsonAsync($"/filtros/{v_filtro}/opciones/1", new[] { new { op = "replace", path = "/Campos/1/Valor", value = 99 } })).LeeAsync();
        Assert.Equal(["A", 99m, null], Valores(v_modificada));
        var v_operaciones = await (await _cliente.PatchJsonAsync($"/filtros/{v_filtro}/opciones/1", new[] { new { op = "replace", path = "/Campos/0/Valor", value = "B" } }, true)).LeeAsync();
        Assert.Equal("replace", Assert.Single(v_operaciones.EnumerateArray()).GetProperty("op").GetString());
        // The operations-only response from the previous patch still changed the stored option.
        Assert.Equal(["B", 99m, null], Valores(await (await _cliente.GetAsync($"/filtros/{v_filtro}/opciones/1")).LeeAsync()));
        // A string for the numeric Campo2 is rejected with 400.
        await (await _cliente.PatchJsonAsync($"/filtros/{v_filtro}/opciones/1", new[] { new { op = "replace", path = "/Campos/1/Valor", value = "x" } })).LeeAsync(400);
        // Only option 1 exists, so patching option 2 yields 404.
        await (await _cliente.PatchJsonAsync($"/filtros/{v_filtro}/opciones/2", new[] { new { op = "replace", path = "/Campos/0/Valor", value = "C" } })).LeeAsync(404);
    }

    [Fact]
    public async Task EliminaOpcionLaQuitaYElNumeroSiguienteNoSeReutilizaSiHayMayores()
    {
        string v_filtro = await FiltroAsync();
        await (await _cliente.PostAsJsonAsync($"/filtros/{v_filtro}/opciones", Opcion(("Campo1", "A")))).LeeAsync(201);
        await (await _cliente.PostAsJsonAsync($"/filtros/{v_filtro}/opciones", Opcion(("Campo1", "B")))).LeeAsync(201);
        await (await _cliente.DeleteAsync($"/filtros/{v_filtro}/opciones/1")).LeeAsync(204);
        // Option 1 is gone, so a second delete yields 404.
        await (await _cliente.DeleteAsync($"/filtros/{v_filtro}/opciones/1")).LeeAsync(404);
        var v_tercera = await (await _cliente.PostAsJsonAsync($"/filtros/{v_filtro}/opciones", Opcion(("Campo1", "C")))).LeeAsync(201);
        // Trace: options 1 and 2 are created, then 1 is deleted. The next number is 3, one past
        // the highest existing number, not the freed 1.
        Assert.Equal(3, v_tercera.GetProperty("N_opcion").GetInt32());
        Assert.Equal([2, 3], (await (await _cliente.GetAsync($"/filtros/{v_filtro}/opciones")).LeeAsync()).EnumerateArray().Select(v_opcion => v_opcion.GetProperty("N_opcion").GetInt32()));
    }

    /// <summary>
    /// Each row gives one or two field/value pairs. A null second name means the body carries a
    /// single field. All rows are checked against the Campos declared at the top of the class.
    /// </summary>
    public static TheoryData<string, object?, string?, object?> OpcionesMalas => new()
    {
        { "Campo1", "abc", null, null },             // no sigue el patrón
        { "Campo1", "ABCDEF", null, null },          // más largo que Longitud_max
        { "Campo1", 5, null, null },                 // no es texto
        { "Campo1", null, null, null },              // no admite nulo
        { "Campo2", 5, null, null },                 // falta el campo no nulo
        { "Campo1", "A", "Campo2", 1.234m },         // más decimales que Precision
        { "Campo1", "A", "Campo2", 101 },            // mayor que Valor_max
        { "Campo1", "A", "Campo2", -1 },             // menor que Valor_min
        { "Campo1", "A", "Campo2", "5" },            // no es un número
        { "Campo1", "A", "Campo3", "2025-12-31" },   // antes que Valor_min
        { "Campo1", "A", "Campo3", "01/05/2026" },   // no es una fecha
        { "Campo1", "A", "Campo9", 1 },              // el filtro no tiene el campo
        { "Campo1", "A", "Campo1", "B" }             // campo repetido
    };

    [Theory]
    [MemberData(nameof(OpcionesMalas))]
    public async Task UnaOpcionQueNoCuadraConLosCamposDelFiltroEs400(string p_nombre1, object? p_valor1, string? p_nombre2, object? p_valor2)
    {
        string v_filtro = await FiltroAsync();
        // Builds a one-field body when no second name is given, otherwise a two-field body.
        var v_campos = p_nombre2 == null ? Opcion((p_nombre1, p_valor1)) : Opcion((p_nombre1, p_valor1), (p_nombre2, p_valor2));
        await (await _cliente.PostAsJsonAsync($"/filtros/{v_filtro}/opciones", v_campos)).LeeAsync(400);
        // A valid option is then created, and it must be number 1 for the later PUT and GET on
        // /opciones/1. 1.25m fits Precision 2, and 2026-01-01 equals Valor_min, so that lower
        // bound is inclusive.
        await (await _cliente.PostAsJsonAsync($"/filtros/{v_filtro}/opciones", Opcion(("Campo1", "A"), ("Campo2", 1.25m), ("Campo3", "2026-01-01")))).LeeAsync(201);
        // The same bad body sent as a PUT is also rejected with 400.
        await (await _cliente.PutAsJsonAsync($"/filtros/{v_filtro}/opciones/1", v_campos)).LeeAsync(400);
        // The stored option keeps its original values after the rejected PUT.
        Assert.Equal(["A", 1.25m, "2026-01-01"], Valores(await (await _cliente.GetAsync($"/filtros/{v_filtro}/opciones/1")).LeeAsync()));
    }

    // ---- Opciones propias de una empresa

    /// <summary>
    /// Una configuración con un filtro y una empresa de esa configuración.
    /// </summary>
    private async Task<(string Empresa, string Filtro)> EmpresaYFiltroAsync()
    {
        string v_configuracion = await _cliente.CreaConfiguracionAsync("Filtros");
        // The filter uses "listadoEmpresa" values, and the company is created in the same
        // configuration as the filter.
        string v_filtro = (await CreaFiltroAsync(v_configuracion, 1, "listadoEmpresa")).GetProperty("Cod").GetString()!;
        return (await CreaEmpresaAsync(v_configuracion), v_filtro);
    }

    [Fact]
    public async Task CreaOpcionDeEmpresaLaNumeraAparteDeLasDelFiltroYDeOtrasEmpresas()
    {
        (string v_empresa, string v_filtro) = await EmpresaYFiltroAsync();
        // A filter-level option and, below, another company's option exist before this company
        // creates its own.
        await (await _cliente.PostAsJsonAsync($"/filtros/{v_filtro}/opciones", Opcion(("Campo1", "A")))).LeeAsync(201);
        // The second company is created in the filter's configuration, read back through
        // Configuracion_cod.
        string v_otra = await CreaEmpresaAsync((await (await _cliente.GetAsync($"/filtros/{v_filtro}")).LeeAsync()).GetProperty("Configuracion_cod").GetString()!);
        await (await _cliente.PostAsJsonAsync($"/empresas/{v_otra}/filtros/{v_filtro}/opciones", Opcion(("Campo1", "O")))).LeeAsync(201);
        var v_creada = await (await _cliente.PostAsJsonAsync($"/empresas/{v_empresa}/filtros/{v_filtro}/opciones", Opcion(("Campo1", "E"), ("Campo2", 7)))).LeeAsync(201);
        // N_opcion 1 shows that company options are numbered separately from both the filter's
        // options and the other company's options.
        Assert.Equal(1, v_creada.GetProperty("N_opcion").GetInt32());
        Assert.Equal(["E", 7m, null], Valores(v_creada));
        // "e" fails the [A-Z]+ pattern, so company options follow the same field rules as filter
        // options.
        await (await _cliente.PostAsJsonAsync($"/empresas/{v_empresa}/filtros/{v_filtro}/opciones", Opcion(("Campo1", "e")))).LeeAsync(400);
    }

    [Fact]
    public async Task ListaDeOpcionesDeEmpresaDaSoloLasSuyas()
    {
        (string v_empresa, string v_filtro) = await EmpresaYFiltroAsync();
        // A filter-level option "F" is created, and it must not appear in the company's list.
        await (await _cliente.PostAsJsonAsync($"/filtros/{v_filtro}/opciones", Opcion(("Campo1", "F")))).LeeAsync(201);
        await (await _cliente.PostAsJsonAsync($"/empresas/{v_empresa}/filtros/{v_filtro}/opciones", Opcion(("Campo1", "A")))).LeeAsync(201);
        await (await _cliente.PostAsJsonAsync($"/empresas/{v_empresa}/filtros/{v_filtro}/opciones", Opcion(("Campo1", "B")))).LeeAsync(201);
        var v_lista = await (await _cliente.GetAsync($"/empresas/{v_empresa}/filtros/{v_filtro}/opciones?orden=-N_opcion")).LeeAsync();
        // Descending N_opcion gives B (2) before A (1). Element [0] of each value array is Campo1.
        Assert.Equal(["B", "A"], v_lista.EnumerateArray().Select(v_opcion => Valores(v_opcion)[0]));
    }

    [Fact]
    public async Task FichaDeOpcionDeEmpresaLaDevuelveYUnNumeroDesconocidoEs404()
    {
        (string v_empresa, string v_filtro) = await EmpresaYFiltroAsync();
        await (await _cliente.PostAsJsonAsync($"/empresas/{v_empresa}/filtros/{v_filtro}/opciones", Opcion(("Campo1", "A")))).LeeAsync(201);
        // Campo2 and Campo3 were not sent, so both read back as null.
        Assert.Equal(["A", null, null], Valores(await (await _cliente.GetAsync($"/empresas/{v_empresa}/filtros/{v_filtro}/opciones/1")).LeeAsync()));
        await (await _cliente.GetAsync($"/empresas/{v_empresa}/filtros/{v_filtro}/opciones/2")).LeeAsync(404);
    }

    [Fact]
    public async Task AsignaOpcionDeEmpresaSustituyeSusValores()
    {
        (string v_empresa, string v_filtro) = await EmpresaYFiltroAsync();
        await (await _cliente.PostAsJsonAsync($"/empresas/{v_empresa}/filtros/{v_filtro}/opciones", Opcion(("Campo1", "A"), ("Campo2", 1)))).LeeAsync(201);
        // Campo2 held 1 and is not sent in the replacement, so it becomes null.
        var v_asignada = await (await _cliente.PutAsJsonAsync($"/empresas/{v_empresa}/filtros/{v_filtro}/opciones/1", Opcion(("Campo1", "Z"), ("Campo3", "2026-02-02")))).LeeAsync();
        Assert.Equal(["Z", null, "2026-02-02"], Valores(v_asignada));
        // A body without the non-nullable Campo1 is rejected with 400.
        await (await _cliente.PutAsJsonAsync($"/empresas/{v_empresa}/filtros/{v_filtro}/opciones/1", Opcion(("Campo3", "2026-02-02")))).LeeAsync(400);
    }

    [Fact]
    public async Task ModificaOpcionDeEmpresaAplicaElParche()
    {
        (string v_empresa, string v_filtro) = await EmpresaYFiltroAsync();
        string v_ruta = $"/empresas/{v_empresa}/filtros/{v_filtro}/opciones/1";
        await (await _cliente.PostAsJsonAsync($"/empresas/{v_empresa}/filtros/{v_filtro}/opciones", Opcion(("Campo1", "A")))).LeeAsync(201);
        // 50 lies within the 0 to 100 range of Campo2, so the patch succeeds and the updated
        // option is returned.
        Assert.Equal(["A", 50m, null], Valores(await (await _cliente.PatchJsonAsync(v_ruta, new[] { new { op = "replace", path = "/Campos/1/Valor", value = 50 } })).LeeAsync()));
        var v_operaciones = await (await _cliente.PatchJsonAsync(v_ruta, new[] { new { op = "replace", path = "/Campos/2/Valor", value = "2026-03-03" } }, true)).LeeAsync();
        // With true, the response lists the single applied operation instead of the option.
        Assert.Equal("/Campos/2/Valor", Assert.Single(v_operaciones.EnumerateArray()).GetProperty("path").GetString());
        // Both patches are stored: Campo2 holds 50 and Campo3 holds the date.
        Assert.Equal(["A", 50m, "2026-03-03"], Valores(await (await _cliente.GetAsync(v_ruta)).LeeAsync()));
    }

    [Fact]
    public async Task EliminaOpcionDeEmpresaLaQuita()
    {
        (string v_empresa, string v_filtro) = await EmpresaYFiltroAsync();
        string v_ruta = $"/empresas/{v_empresa}/filtros/{v_filtro}/opciones/1";
        await (await _cliente.PostAsJsonAsync($"/empresas/{v_empresa}/filtros/{v_filtro}/opciones", Opcion(("Campo1", "A")))).LeeAsync(201);
        await (await _cliente.DeleteAsync(v_ruta)).LeeAsync(204);
        // After the delete, the option itself answers 404.
        await (await _cliente.GetAsync(v_ruta)).LeeAsync(404);
        await (await _cliente.DeleteAsync(v_ruta)).LeeAsync(404);
    }

    [Fact]
    public async Task UnaEmpresaDesconocidaOUnFiltroDeOtraConfiguracionEs404()
    {
        (string v_empresa, string v_filtro) = await EmpresaYFiltroAsync();
        // This filter belongs to a different configuration from the company.
        string v_ajeno = await FiltroAsync();
        // Three routes: an unknown company, a filter from another configuration, and an unknown
        // filter. Both GET and POST must yield 404 on each.
        foreach (string v_ruta in new[] { $"/empresas/no-existe/filtros/{v_filtro}/opciones", $"/empresas/{v_empresa}/filtros/{v_ajeno}/opciones", $"/empresas/{v_empresa}/filtros/no-existe/opciones" })
        {
            await (await _cliente.GetAsync(v_ruta)).LeeAsync(404);
            await (await _cliente.PostAsJsonAsync(v_ruta, Opcion(("Campo1", "A")))).LeeAsync(404);
        }
    }
}
