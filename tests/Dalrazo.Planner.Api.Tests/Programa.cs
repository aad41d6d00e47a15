using System.Net.Http.Headers;
using System.Net.Http.Json;
using System.Text.Json;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;

namespace Dalrazo.Planner.Api.Tests;

/// <summary>
/// El programa real, arrancado una vez por clase de pruebas, y clientes identificados.
/// </summary>
public class Programa : WebApplicationFactory<Program>
{
    /// <summary>
    /// El fichero del sistema de producción de este programa, propio de cada clase de pruebas.
    /// </summary>
    public string Produccion { get; } = Path.Combine(Path.GetTempPath(), $"produccion-{Guid.NewGuid():N}.json");

    protected override void ConfigureWebHost(IWebHostBuilder p_constructor)
    {
        p_constructor.UseSetting("Planner:Produccion", Produccion);
    }

    public HttpClient Cliente(string? p_usuario = "ana")
    {
        HttpClient v_cliente = CreateClient();
        if (p_usuario != null)
        {
            v_cliente.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", p_usuario);
        }
        return v_cliente;
    }
}

public static class Respuestas
{
    /// <summary>
    /// Lee el cuerpo JSON de una respuesta que ha de tener el estado dado.
    /// </summary>
    public static async Task<JsonElement> LeeAsync(this HttpResponseMessage p_respuesta, int p_estado = 200)
    {
        string v_texto = await p_respuesta.Content.ReadAsStringAsync();
        Assert.True((int)p_respuesta.StatusCode == p_estado, $"{(int)p_respuesta.StatusCode}: {v_texto}");
        return v_texto.Length == 0 ? default : JsonDocument.Parse(v_texto).RootElement;
    }

    public static Task<HttpResponseMessage> PatchJsonAsync(this HttpClient p_cliente, string p_ruta, object p_operaciones, bool p_operacionesDeVuelta = false)
    {
        HttpRequestMessage v_peticion = new(HttpMethod.Patch, p_ruta) { Content = JsonContent.Create(p_operaciones) };
        v_peticion.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(p_operacionesDeVuelta ? "application/json-patch+json" : "application/json"));
        return p_cliente.SendAsync(v_peticion);
    }

    /// <summary>
    /// Da de alta p_cuerpo en p_ruta, que ha de responder 201, y devuelve el código creado.
    /// </summary>
    public static async Task<string> CreaAsync(this HttpClient p_cliente, string p_ruta, object p_cuerpo)
    {
        return (await (await p_cliente.PostAsJsonAsync(p_ruta, p_cuerpo)).LeeAsync(201)).GetProperty("Cod").GetString()!;
    }

    /// <summary>
    /// Crea una configuración hacia adelante, con la regla de capacidad y sin partición, y devuelve su código.
    /// </summary>
    public static Task<string> CreaConfiguracionAsync(this HttpClient p_cliente, string p_nombre, string p_semana = "Lunes")
    {
        return p_cliente.CreaAsync("/configuraciones", new { Nombre = p_nombre, Modo_cod = "ADELANTE", Reglas_cod = new[] { "CAPACIDAD" }, Particion = false, Semana = p_semana });
    }

    /// <summary>
    /// Crea una categoría de la configuración y devuelve su código.
    /// </summary>
    public static Task<string> CreaCategoriaAsync(this HttpClient p_cliente, string p_configuracion, string p_nombre, string p_tipo, bool p_grupal = false)
    {
        return p_cliente.CreaAsync($"/configuraciones/{p_configuracion}/categorias", new { Nombre = p_nombre, Tipo = p_tipo, Grupal = p_grupal });
    }

    /// <summary>
    /// Crea una empresa con la configuración y una planificación suya sin filtros; devuelve el código de la planificación.
    /// </summary>
    public static async Task<string> CreaEmpresaYPlanificacionAsync(this HttpClient p_cliente, string p_configuracion, string p_inicio = "2026-01-01", string p_fin = "2026-12-31")
    {
        string v_empresa = await p_cliente.CreaAsync("/empresas", new { Nombre = "Empresa", Configuracion_cod = p_configuracion });
        return await p_cliente.CreaAsync($"/empresas/{v_empresa}/planificaciones", new { Nombre = "Enero", Inicio = p_inicio, Fin = p_fin, Filtros = Array.Empty<object>() });
    }

    /// <summary>
    /// Escribe el fichero del sistema de producción con los datos de una planificación y la recarga.
    /// </summary>
    public static async Task RecargaAsync(this HttpClient p_cliente, Programa p_programa, string p_planificacion, object p_datos)
    {
        await File.WriteAllTextAsync(p_programa.Produccion, JsonSerializer.Serialize(new Dictionary<string, object> { [p_planificacion] = p_datos }));
        HttpResponseMessage v_respuesta = await p_cliente.PostAsync($"/planificaciones/{p_planificacion}/recarga", null);
        Assert.True(v_respuesta.IsSuccessStatusCode, $"{(int)v_respuesta.StatusCode}: {await v_respuesta.Content.ReadAsStringAsync()}");
    }

    /// <summary>
    /// El campo p_campo, como texto, de cada elemento de una lista.
    /// </summary>
    public static string[] Textos(this JsonElement p_lista, string p_campo = "Cod")
    {
        return p_lista.EnumerateArray().Select(v_elemento => v_elemento.GetProperty(p_campo).ToString()).ToArray();
    }
}
