/*
 * Integration tests that drive the real planner API over HTTP with the shared Programa fixture,
 * covering articles, resources, resource capacities and the resources of a group. Every test first
 * builds its own configuration, category, company and planning through the API, so tests sharing
 * one server do not see each other's data. Capacities and group membership are never posted
 * directly. They arrive by writing the production file for a planning and calling its reload
 * endpoint, after which lists, records and grouped capacity queries are checked against sums and
 * orders worked out by hand.
 */
using System.Net;
using System.Net.Http.Json;
using System.Text.Json;

namespace Dalrazo.Planner.Api.Tests;

/// <summary>
/// Artículos y recursos de una planificación, capacidades de los recursos y recursos de un grupo.
/// </summary>
public class RecursosTests : IClassFixture<Programa>
{
    /// <summary>
    /// Kept only so RecargaAsync can find the production file path that belongs to this test
    /// class's server.
    /// </summary>
    private readonly Programa _programa;
    private readonly HttpClient _cliente;

    public RecursosTests(Programa p_programa)
    {
        _programa = p_programa;
        // The default user of Cliente() sends a bearer header for "ana", so every request in this
        // class is authenticated.
        _cliente = p_programa.Cliente();
    }

    /// <summary>
    /// Crea con la API una configuración (con su semana), una categoría de recurso, una empresa y
    /// una planificación; devuelve los códigos de la planificación, la categoría y la configuración.
    /// </summary>
    private async Task<(string Planificacion, string Categoria, string Configuracion)> CreaPlanificacionAsync(string p_semana = "Lunes")
    {
        // A new configuration per call keeps each planning isolated. p_semana sets the day the
        // week starts on, which only the weekly capacity grouping depends on.
        string v_configuracion = await _cliente.CreaConfiguracionAsync("Conf", p_semana);
        string v_categoria = await _cliente.CreaCategoriaAsync(v_configuracion, "Máquinas", "Recurso");
        string v_planificacion = await _cliente.CreaEmpresaYPlanificacionAsync(v_configuracion);
        return (v_planificacion, v_categoria, v_configuracion);
    }

    /// <summary>
    /// Creates a resource in the given category and returns its code. It relies on CreaAsync
    /// failing the test unless the response is 201.
    /// </summary>
    private Task<string> CreaRecursoAsync(string p_planificacion, string p_categoria, string p_nombre)
    {
        return _cliente.CreaAsync($"/planificaciones/{p_planificacion}/recursos", new { Nombre = p_nombre, Categoria_cod = p_categoria });
    }

    /// <summary>
    /// Builds one capacity entry for the production file. Tiempo is given in the same unit the API
    /// sums and returns, for example 480 for an 08:00 to 16:00 slot.
    /// </summary>
    private static object Capacidad(string p_inicio, string p_fin, decimal p_tiempo) => new { Inicio = p_inicio, Fin = p_fin, Tiempo = p_tiempo };

    // Artículos

    [Fact]
    public async Task ArticulosSeCreanYSeListanPorPlanificacion()
    {
        (string v_planificacion, _, _) = await CreaPlanificacionAsync();
        (string v_otra, _, _) = await CreaPlanificacionAsync();
        // Datos_extra is sent as a string dictionary and must come back with the same key and
        // value in the 201 body.
        JsonElement v_tornillo = await (await _cliente.PostAsJsonAsync($"/planificaciones/{v_planificacion}/articulos",
            new { Nombre = "Tornillo", Unidad = "ud", Datos_extra = new Dictionary<string, string> { ["M"] = "6" } })).LeeAsync(201);
        Assert.Equal(v_planificacion, v_tornillo.GetProperty("Planificacion_cod").GetString());
        Assert.Equal("6", v_tornillo.GetProperty("Datos_extra").GetProperty("M").GetString());
        string v_chapa = await _cliente.CreaAsync($"/planificaciones/{v_planificacion}/articulos", new { Nombre = "Chapa", Descripcion = "Acero", Unidad = "kg" });
        await _cliente.CreaAsync($"/planificaciones/{v_otra}/articulos", new { Nombre = "Otro", Unidad = "ud" });

        // orden=Nombre sorts ascending, so Chapa comes before Tornillo. The article created in the
        // other planning must not appear.
        JsonElement v_lista = await (await _cliente.GetAsync($"/planificaciones/{v_planificacion}/articulos?orden=Nombre")).LeeAsync();
        Assert.Equal(new[] { v_chapa, v_tornillo.GetProperty("Cod").GetString()! }, v_lista.Textos());
        // filtros uses a field=value syntax. Only Chapa has Unidad kg, so exactly one element with
        // Descripcion Acero is expected.
        JsonElement v_filtrada = await (await _cliente.GetAsync($"/planificaciones/{v_planificacion}/articulos?filtros=Unidad=kg")).LeeAsync();
        Assert.Equal("Acero", Assert.Single(v_filtrada.EnumerateArray()).GetProperty("Descripcion").GetString());
    }

    /// <summary>
    /// Checks that PUT replaces the whole article rather than merging it: a field left out of the
    /// body ends up null afterwards.
    /// </summary>
    [Fact]
    public async Task ArticuloSeLeeSeSustituyeYSeElimina()
    {
        (string v_planificacion, _, _) = await CreaPlanificacionAsync();
        string v_articulo = await _cliente.CreaAsync($"/planificaciones/{v_planificacion}/articulos", new { Nombre = "Tuerca", Descripcion = "M6", Unidad = "ud" });

        JsonElement v_ficha = await (await _cliente.GetAsync($"/articulos/{v_articulo}")).LeeAsync();
        Assert.Equal("Tuerca", v_ficha.GetProperty("Nombre").GetString());

        // The PUT body has no Planificacion_cod, yet the response keeps the original planning, so
        // replacement never moves an article between plannings.
        JsonElement v_asignado = await (await _cliente.PutAsJsonAsync($"/articulos/{v_articulo}", new { Nombre = "Tuerca M8", Unidad = "caja" })).LeeAsync();
        Assert.Equal(v_planificacion, v_asignado.GetProperty("Planificacion_cod").GetString());
        v_ficha = await (await _cliente.GetAsync($"/articulos/{v_articulo}")).LeeAsync();
        Assert.Equal("Tuerca M8", v_ficha.GetProperty("Nombre").GetString());
        Assert.Equal("caja", v_ficha.GetProperty("Unidad").GetString());
        // Descripcion was M6 before the PUT and is absent from its body, which is why it must now
        // be JSON null.
        Assert.Equal(JsonValueKind.Null, v_ficha.GetProperty("Descripcion").ValueKind);

        // DELETE answers 204 with an empty body. LeeAsync then returns a default JsonElement
        // instead of trying to parse anything.
        await (await _cliente.DeleteAsync($"/articulos/{v_articulo}")).LeeAsync(204);
        await (await _cliente.GetAsync($"/articulos/{v_articulo}")).LeeAsync(404);
        Assert.Empty((await (await _cliente.GetAsync($"/planificaciones/{v_planificacion}/articulos")).LeeAsync()).EnumerateArray());
    }

    /// <summary>
    /// Each unknown code in the route must give 404, whatever the verb. This includes collection
    /// routes, where the unknown part is the planning or the group.
    /// </summary>
    [Theory]
    [InlineData("GET", "/planificaciones/nada/articulos", 404)]
    [InlineData("POST", "/planificaciones/nada/articulos", 404)]
    [InlineData("GET", "/articulos/nada", 404)]
    [InlineData("PUT", "/articulos/nada", 404)]
    [InlineData("DELETE", "/articulos/nada", 404)]
    [InlineData("GET", "/planificaciones/nada/recursos", 404)]
    [InlineData("POST", "/planificaciones/nada/recursos", 404)]
    [InlineData("GET", "/recursos/nada", 404)]
    [InlineData("PUT", "/recursos/nada", 404)]
    [InlineData("DELETE", "/recursos/nada", 404)]
    [InlineData("GET", "/recursos/nada/capacidades", 404)]
    [InlineData("GET", "/grupos/nada/recursos", 404)]
    public async Task UnCodigoDesconocidoEs404(string p_metodo, string p_ruta, int p_estado)
    {
        // The method is built from its name so that one theory can cover GET, POST, PUT and
        // DELETE.
        HttpRequestMessage v_peticion = new(new HttpMethod(p_metodo), p_ruta);
        // POST and PUT get a body that has every field articles and resources need. That way a 400
        // for a missing field cannot come before the 404 being checked.
        if (p_metodo is "POST" or "PUT")
        {
            v_peticion.Content = JsonContent.Create(new { Nombre = "X", Unidad = "ud", Categoria_cod = "nada" });
        }
        await (await _cliente.SendAsync(v_peticion)).LeeAsync(p_estado);
    }

    /// <summary>
    /// The first body has no Nombre. The second has a Unidad text that the service refuses. Both
    /// must be rejected with 400.
    /// </summary>
    [Theory]
    [InlineData("{\"Unidad\":\"ud\"}")]
    [InlineData("{\"Nombre\":\"Tornillo\",\"Unidad\":\"unidades de más\"}")]
    public async Task UnArticuloMalFormadoEs400(string p_cuerpo)
    {
        (string v_planificacion, _, _) = await CreaPlanificacionAsync();
        // The raw JSON is posted as a string so that invalid shapes reach the server unchanged
        // instead of going through an anonymous type.
        HttpResponseMessage v_respuesta = await _cliente.PostAsync($"/planificaciones/{v_planificacion}/articulos",
            new StringContent(p_cuerpo, System.Text.Encoding.UTF8, "application/json"));
        Assert.Equal(HttpStatusCode.BadRequest, v_respuesta.StatusCode);
    }

    // Recursos

    [Fact]
    public async Task RecursosSeCreanConElNombreDeSuCategoriaYSeListan()
    {
        (string v_planificacion, string v_categoria, _) = await CreaPlanificacionAsync();
        // A resource with no capacities loaded yet must report a null Inicio and a Tiempo of 0.
        // Categoria_nom is filled from the category code that was posted.
        JsonElement v_torno = await (await _cliente.PostAsJsonAsync($"/planificaciones/{v_planificacion}/recursos",
            new { Nombre = "Torno", Descripcion = "CNC", Categoria_cod = v_categoria })).LeeAsync(201);
        Assert.Equal("Máquinas", v_torno.GetProperty("Categoria_nom").GetString());
        Assert.Equal(JsonValueKind.Null, v_torno.GetProperty("Inicio").ValueKind);
        Assert.Equal(0m, v_torno.GetProperty("Tiempo").GetDecimal());
        string v_fresa = await CreaRecursoAsync(v_planificacion, v_categoria, "Fresa");

        // A leading minus in orden sorts descending, so Torno is listed before Fresa.
        JsonElement v_lista = await (await _cliente.GetAsync($"/planificaciones/{v_planificacion}/recursos?orden=-Nombre")).LeeAsync();
        Assert.Equal(new[] { v_torno.GetProperty("Cod").GetString()!, v_fresa }, v_lista.Textos());
        JsonElement v_primero = v_lista[0];
        Assert.Equal("Máquinas", v_primero.GetProperty("Categoria_nom").GetString());
        // Without extras flags, Grupos and Capacidades are null in list items, not empty arrays.
        Assert.Equal(JsonValueKind.Null, v_primero.GetProperty("Grupos").ValueKind);
        Assert.Equal(JsonValueKind.Null, v_primero.GetProperty("Capacidades").ValueKind);
        JsonElement v_filtrada = await (await _cliente.GetAsync($"/planificaciones/{v_planificacion}/recursos?filtros=Nombre=Fresa")).LeeAsync();
        Assert.Equal(new[] { v_fresa }, v_filtrada.Textos());
    }

    [Fact]
    public async Task LaListaYLaFichaDanLasCapacidadesYLosGruposQueSePiden()
    {
        (string v_planificacion, string v_categoria, _) = await CreaPlanificacionAsync();
        // Fresa is never given capacities. It is the contrast case for the empty-array and null
        // checks further down.
        string v_torno = await CreaRecursoAsync(v_planificacion, v_categoria, "Torno");
        string v_fresa = await CreaRecursoAsync(v_planificacion, v_categoria, "Fresa");
        // The torno's capacities are written out of date order on purpose. The summary fields must
        // not depend on the order of the file.
        await _cliente.RecargaAsync(_programa, v_planificacion, new
        {
            Recursos = new Dictionary<string, object>
            {
                [v_torno] = new { Capacidades = new[] { Capacidad("2026-01-06T08:00:00", "2026-01-06T16:00:00", 480), Capacidad("2026-01-05T08:00:00", "2026-01-05T12:00:00", 240) } }
            }
        });

        // Sin extras, Inicio, Fin y Tiempo ya salen de las capacidades.
        JsonElement v_ficha = await (await _cliente.GetAsync($"/recursos/{v_torno}")).LeeAsync();
        // Inicio is the earliest start, 2026-01-05 08:00 from the second entry. Fin is the latest
        // end, 2026-01-06 16:00 from the first.
        Assert.Equal(new DateTime(2026, 1, 5, 8, 0, 0), v_ficha.GetProperty("Inicio").GetDateTime());
        Assert.Equal(new DateTime(2026, 1, 6, 16, 0, 0), v_ficha.GetProperty("Fin").GetDateTime());
        // Tiempo is the sum of the capacities: 480 + 240 = 720.
        Assert.Equal(720m, v_ficha.GetProperty("Tiempo").GetDecimal());
        Assert.Equal(JsonValueKind.Null, v_ficha.GetProperty("Capacidades").ValueKind);

        // extras_capacidades fills only Capacidades. Grupos stays null because it has its own
        // flag.
        v_ficha = await (await _cliente.GetAsync($"/recursos/{v_torno}?extras_capacidades=true")).LeeAsync();
        Assert.Equal(2, v_ficha.GetProperty("Capacidades").GetArrayLength());
        Assert.Equal(JsonValueKind.Null, v_ficha.GetProperty("Grupos").ValueKind);

        // extras=true fills both collections. A resource with nothing loaded, Fresa at index 0,
        // gets empty arrays, not null, while its Inicio stays null.
        JsonElement v_lista = await (await _cliente.GetAsync($"/planificaciones/{v_planificacion}/recursos?extras=true&orden=Nombre")).LeeAsync();
        Assert.Equal(new[] { v_fresa, v_torno }, v_lista.Textos());
        Assert.Empty(v_lista[0].GetProperty("Capacidades").EnumerateArray());
        Assert.Equal(JsonValueKind.Null, v_lista[0].GetProperty("Inicio").ValueKind);
        Assert.Equal(2, v_lista[1].GetProperty("Capacidades").GetArrayLength());
        Assert.Empty(v_lista[1].GetProperty("Grupos").EnumerateArray());

        // Only the torno reaches Tiempo 720 >= 600, since Fresa has 0. With extras_grupos alone,
        // Grupos is an array and Capacidades stays null.
        JsonElement v_solo_grupos = await (await _cliente.GetAsync($"/planificaciones/{v_planificacion}/recursos?extras_grupos=true&filtros=Tiempo>=600")).LeeAsync();
        JsonElement v_unico = Assert.Single(v_solo_grupos.EnumerateArray());
        Assert.Equal(JsonValueKind.Array, v_unico.GetProperty("Grupos").ValueKind);
        Assert.Equal(JsonValueKind.Null, v_unico.GetProperty("Capacidades").ValueKind);
    }

    [Fact]
    public async Task RecursoSeSustituyeYSeElimina()
    {
        (string v_planificacion, string v_categoria, string v_configuracion) = await CreaPlanificacionAsync();
        // A second resource category in the same configuration, used to check that PUT can move a
        // resource to another valid category.
        string v_operarios = await _cliente.CreaCategoriaAsync(v_configuracion, "Operarios", "Recurso");
        string v_recurso = await CreaRecursoAsync(v_planificacion, v_categoria, "Juan");

        // Categoria_nom in the PUT response must already show the new category's name, not the old
        // one.
        JsonElement v_asignado = await (await _cliente.PutAsJsonAsync($"/recursos/{v_recurso}",
            new { Nombre = "Juan P.", Imagen = "juan.png", Categoria_cod = v_operarios, Datos_extra = new Dictionary<string, string> { ["Turno"] = "mañana" } })).LeeAsync();
        Assert.Equal("Operarios", v_asignado.GetProperty("Categoria_nom").GetString());
        JsonElement v_ficha = await (await _cliente.GetAsync($"/recursos/{v_recurso}")).LeeAsync();
        Assert.Equal("Juan P.", v_ficha.GetProperty("Nombre").GetString());
        Assert.Equal(v_operarios, v_ficha.GetProperty("Categoria_cod").GetString());
        Assert.Equal("mañana", v_ficha.GetProperty("Datos_extra").GetProperty("Turno").GetString());

        await (await _cliente.DeleteAsync($"/recursos/{v_recurso}")).LeeAsync(204);
        await (await _cliente.GetAsync($"/recursos/{v_recurso}")).LeeAsync(404);
        Assert.Empty((await (await _cliente.GetAsync($"/planificaciones/{v_planificacion}/recursos")).LeeAsync()).EnumerateArray());
    }

    /// <summary>
    /// A category from a different configuration is treated as not found (404) on both POST and
    /// PUT, while a body with no category at all is a 400.
    /// </summary>
    [Fact]
    public async Task LaCategoriaHaDeSerDeLaConfiguracionDeLaPlanificacion()
    {
        (string v_planificacion, string v_categoria, _) = await CreaPlanificacionAsync();
        (_, string v_ajena, _) = await CreaPlanificacionAsync();
        // v_ajena is the Máquinas category of the second planning's configuration, so its code
        // exists but belongs to another configuration.
        await (await _cliente.PostAsJsonAsync($"/planificaciones/{v_planificacion}/recursos", new { Nombre = "Torno", Categoria_cod = v_ajena })).LeeAsync(404);
        string v_recurso = await CreaRecursoAsync(v_planificacion, v_categoria, "Torno");
        await (await _cliente.PutAsJsonAsync($"/recursos/{v_recurso}", new { Nombre = "Torno", Categoria_cod = v_ajena })).LeeAsync(404);
        // The rejected PUT must leave the resource unchanged; it still points at its original
        // category.
        Assert.Equal(v_categoria, (await (await _cliente.GetAsync($"/recursos/{v_recurso}")).LeeAsync()).GetProperty("Categoria_cod").GetString());
        await (await _cliente.PostAsJsonAsync($"/planificaciones/{v_planificacion}/recursos", new { Nombre = "Torno" })).LeeAsync(400);
    }

    // Capacidades

    /// <summary>
    /// Capacidades de un lunes y un martes de la semana del 5 de enero de 2026, un domingo
    /// (día 11), el lunes 12 y un día de febrero y otro de 2027.
    /// </summary>
    private static object[] Capacidades() => new[]
    {
        Capacidad("2026-01-06T08:00:00", "2026-01-06T16:00:00", 480),
        Capacidad("2026-01-05T08:00:00", "2026-01-05T12:00:00", 240),
        Capacidad("2026-01-05T14:00:00", "2026-01-05T18:00:00", 240),
        Capacidad("2026-01-11T08:00:00", "2026-01-11T10:00:00", 120),
        Capacidad("2026-01-12T08:00:00", "2026-01-12T09:00:00", 60),
        Capacidad("2026-02-02T08:00:00", "2026-02-02T16:00:00", 480),
        Capacidad("2027-01-04T08:00:00", "2027-01-04T16:00:00", 480),
    };

    /// <summary>
    /// With no agrupacion, each capacity comes back on its own, sorted by Inicio. Otherwise
    /// capacities are summed per period, with Inicio the earliest start and Fin the latest end in
    /// the group. Totals: all of them, 2100; 2026 gives 1620. January 2026 gives 480+240+240+120+60
    /// = 1140. A week starting Monday 5 January takes days 5, 6 and Sunday 11, giving 1080. A week
    /// starting Sunday splits 4–10 (960) from 11–17 (120+60 = 180). Daily merges the two slots of 5
    /// January into 08:00–18:00 with 480.
    /// </summary>
    [Theory]
    [InlineData("Lunes", "", "2026-01-05T08:00:00/2026-01-05T12:00:00/240 2026-01-05T14:00:00/2026-01-05T18:00:00/240 2026-01-06T08:00:00/2026-01-06T16:00:00/480 2026-01-11T08:00:00/2026-01-11T10:00:00/120 2026-01-12T08:00:00/2026-01-12T09:00:00/60 2026-02-02T08:00:00/2026-02-02T16:00:00/480 2027-01-04T08:00:00/2027-01-04T16:00:00/480")]
    [InlineData("Lunes", "Unica", "2026-01-05T08:00:00/2027-01-04T16:00:00/2100")]
    [InlineData("Lunes", "Anual", "2026-01-05T08:00:00/2026-02-02T16:00:00/1620 2027-01-04T08:00:00/2027-01-04T16:00:00/480")]
    [InlineData("Lunes", "Mensual", "2026-01-05T08:00:00/2026-01-12T09:00:00/1140 2026-02-02T08:00:00/2026-02-02T16:00:00/480 2027-01-04T08:00:00/2027-01-04T16:00:00/480")]
    [InlineData("Lunes", "Semanal", "2026-01-05T08:00:00/2026-01-11T10:00:00/1080 2026-01-12T08:00:00/2026-01-12T09:00:00/60 2026-02-02T08:00:00/2026-02-02T16:00:00/480 2027-01-04T08:00:00/2027-01-04T16:00:00/480")]
    [InlineData("Domingo", "Semanal", "2026-01-05T08:00:00/2026-01-06T16:00:00/960 2026-01-11T08:00:00/2026-01-12T09:00:00/180 2026-02-02T08:00:00/2026-02-02T16:00:00/480 2027-01-04T08:00:00/2027-01-04T16:00:00/480")]
    [InlineData("Lunes", "Diaria", "2026-01-05T08:00:00/2026-01-05T18:00:00/480 2026-01-06T08:00:00/2026-01-06T16:00:00/480 2026-01-11T08:00:00/2026-01-11T10:00:00/120 2026-01-12T08:00:00/2026-01-12T09:00:00/60 2026-02-02T08:00:00/2026-02-02T16:00:00/480 2027-01-04T08:00:00/2027-01-04T16:00:00/480")]
    public async Task LasCapacidadesSeSumanPorPeriodo(string p_semana, string p_agrupacion, string p_esperadas)
    {
        (string v_planificacion, string v_categoria, _) = await CreaPlanificacionAsync(p_semana);
        string v_recurso = await CreaRecursoAsync(v_planificacion, v_categoria, "Torno");
        await _cliente.RecargaAsync(_programa, v_planificacion, new { Recursos = new Dictionary<string, object> { [v_recurso] = new { Capacidades = Capacidades() } } });

        // The empty agrupacion value in the first case requests the ungrouped list through the
        // same query parameter.
        JsonElement v_capacidades = await (await _cliente.GetAsync($"/recursos/{v_recurso}/capacidades?agrupacion={p_agrupacion}")).LeeAsync();
        // Each capacity is flattened to Inicio/Fin/Tiempo, and the capacities are joined with
        // spaces, so one string comparison also checks order and count.
        string v_obtenidas = string.Join(" ", v_capacidades.EnumerateArray().Select(v_capacidad =>
            $"{v_capacidad.GetProperty("Inicio").GetString()}/{v_capacidad.GetProperty("Fin").GetString()}/{v_capacidad.GetProperty("Tiempo").GetDecimal()}"));
        Assert.Equal(p_esperadas, v_obtenidas);
    }

    [Fact]
    public async Task LasCapacidadesAgrupadasSeFiltranYPaginanYUnaAgrupacionDesconocidaEs400()
    {
        (string v_planificacion, string v_categoria, _) = await CreaPlanificacionAsync();
        string v_recurso = await CreaRecursoAsync(v_planificacion, v_categoria, "Torno");
        await _cliente.RecargaAsync(_programa, v_planificacion, new { Recursos = new Dictionary<string, object> { [v_recurso] = new { Capacidades = Capacidades() } } });

        // Daily groups with Tiempo >= 480 are 5 January, 6 January, 2 February and 2027-01-04; 11
        // January (120) and 12 January (60) drop out. Sorting by descending Inicio and taking the
        // second page of two elements leaves 6 January then 5 January, so pages are counted from
        // 1.
        JsonElement v_pagina = await (await _cliente.GetAsync($"/recursos/{v_recurso}/capacidades?agrupacion=Diaria&filtros=Tiempo>=480&orden=-Inicio&pagina=2&elementos=2")).LeeAsync();
        Assert.Equal(new[] { "2026-01-06T08:00:00", "2026-01-05T08:00:00" },
            v_pagina.EnumerateArray().Select(v_capacidad => v_capacidad.GetProperty("Inicio").GetString()).ToArray());

        // An agrupacion name outside the supported set is a 400, not an ungrouped result.
        await (await _cliente.GetAsync($"/recursos/{v_recurso}/capacidades?agrupacion=Quincenal")).LeeAsync(400);
    }

    // Recursos de un grupo

    [Fact]
    public async Task LosRecursosDeUnGrupoSonLosQueTrajoLaCarga()
    {
        (string v_planificacion, string v_categoria, string v_configuracion) = await CreaPlanificacionAsync();
        string v_torno = await CreaRecursoAsync(v_planificacion, v_categoria, "Torno");
        string v_fresa = await CreaRecursoAsync(v_planificacion, v_categoria, "Fresa");
        // Prensa is created but left out of the group, so it must not appear in the group's
        // resource list.
        await CreaRecursoAsync(v_planificacion, v_categoria, "Prensa");
        // The last argument makes Secciones a grouping category, which the group below is created
        // in.
        string v_secciones = await _cliente.CreaCategoriaAsync(v_configuracion, "Secciones", "Recurso", true);
        string v_grupo = await _cliente.CreaAsync($"/planificaciones/{v_planificacion}/grupos", new { Nombre = "Mecanizado", Categoria_cod = v_secciones });
        // Group membership comes only from the reload, as a list of resource codes under Grupos.
        // Only the torno gets a capacity, 480, so the two members can be told apart.
        await _cliente.RecargaAsync(_programa, v_planificacion, new
        {
            Recursos = new Dictionary<string, object> { [v_torno] = new { Capacidades = new[] { Capacidad("2026-01-05T08:00:00", "2026-01-05T16:00:00", 480) } } },
            Grupos = new Dictionary<string, object> { [v_grupo] = new { Recursos_cod = new[] { v_torno, v_fresa } } }
        });

        // Sorted by Nombre, Fresa comes before Torno, which puts the torno at index 1 with its
        // category name and its loaded Tiempo of 480.
        JsonElement v_recursos = await (await _cliente.GetAsync($"/grupos/{v_grupo}/recursos?orden=Nombre")).LeeAsync();
        Assert.Equal(new[] { v_fresa, v_torno }, v_recursos.Textos());
        Assert.Equal("Máquinas", v_recursos[1].GetProperty("Categoria_nom").GetString());
        Assert.Equal(480m, v_recursos[1].GetProperty("Tiempo").GetDecimal());

        // The same membership must show from the resource side: with extras_grupos, the torno
        // lists exactly one group, and that group carries its own category name.
        JsonElement v_ficha = await (await _cliente.GetAsync($"/recursos/{v_torno}?extras_grupos=true")).LeeAsync();
        JsonElement v_su_grupo = Assert.Single(v_ficha.GetProperty("Grupos").EnumerateArray());
        Assert.Equal(v_grupo, v_su_grupo.GetProperty("Cod").GetString());
        Assert.Equal("Secciones", v_su_grupo.GetProperty("Categoria_nom").GetString());
    }
}
