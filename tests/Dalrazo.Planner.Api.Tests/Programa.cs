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
}
