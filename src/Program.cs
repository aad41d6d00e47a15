using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Mvc;
using Dalrazo.Autenticaciones;
using Dalrazo.CasosDeUso.Excepciones;
using Dalrazo.Inyecciones.Configuraciones;
using Dalrazo.Planner.Api;
using Dalrazo.Planner.Api.CasosDeUso;

WebApplicationBuilder v_constructor = WebApplication.CreateBuilder(args);

// Los modelos dan los nombres de sus campos tal cual y sus propios conversores los textos de los enumerados;
// lo obligatorio lo marcan sus atributos [Required].
v_constructor.Services.AddControllers(v_opciones => v_opciones.SuppressImplicitRequiredAttributeForNonNullableReferenceTypes = true).AddJsonOptions(v_opciones => v_opciones.JsonSerializerOptions.PropertyNamingPolicy = null);
v_constructor.Services.ConfigureHttpJsonOptions(v_opciones => v_opciones.SerializerOptions.PropertyNamingPolicy = null);
v_constructor.Services.AddAuthentication(AutenticacionPorNombre.Esquema)
    .AddScheme<AuthenticationSchemeOptions, AutenticacionPorNombre>(AutenticacionPorNombre.Esquema, null);
v_constructor.Services.AddAuthorization();
v_constructor.Services.AddHttpContextAccessor();
v_constructor.Services.AddSingleton<Almacen>();

// Cada caso de uso se registra por las interfaces de CasosDeUso.Abstracciones que implementa.
foreach (Type v_tipo in typeof(Program).Assembly.GetTypes().Where(v_tipo => v_tipo.IsClass && !v_tipo.IsAbstract))
{
    foreach (Type v_interfaz in v_tipo.GetInterfaces().Where(v_interfaz => v_interfaz.Namespace?.StartsWith("Dalrazo.Planner.Api.CasosDeUso.Abstracciones") == true))
    {
        v_constructor.Services.AddScoped(v_interfaz, v_tipo);
    }
}

Modulo v_modulo = new();
v_modulo.ConfiguraServicios(new ProveedorDeOpcionesDeInyeccion(v_constructor.Services, v_constructor.Configuration), v_constructor.Configuration, v_constructor.Environment.EnvironmentName);

WebApplication v_aplicacion = v_constructor.Build();
v_modulo.ConfiguraAplicacion(new ProveedorDeOpcionesDeConfiguracion(v_aplicacion), v_aplicacion.Environment);

// Las excepciones de los casos de uso se responden como problemas (404, 403 y 400).
v_aplicacion.Use(async (p_contexto, p_siguiente) =>
{
    try
    {
        await p_siguiente(p_contexto);
    }
    catch (Exception v_excepcion) when (v_excepcion is InexistenciaException or OperacionDenegadaException or ParametrosIncorrectosException)
    {
        int v_estado = v_excepcion switch
        {
            InexistenciaException => StatusCodes.Status404NotFound,
            OperacionDenegadaException => StatusCodes.Status403Forbidden,
            _ => StatusCodes.Status400BadRequest
        };
        // Con los campos de los tipos *NoEncontradoRespuesta y *ProhibidoRespuesta: Status es el código como texto.
        ProblemDetails v_problema = TypedResults.Problem(detail: v_excepcion.Message, instance: p_contexto.Request.Path, statusCode: v_estado).ProblemDetails;
        await Results.Json(new { v_problema.Type, v_problema.Title, Status = v_problema.Status.ToString(), v_problema.Detail, v_problema.Instance }, contentType: "application/problem+json", statusCode: v_estado).ExecuteAsync(p_contexto);
    }
});

v_aplicacion.UseAuthentication();
v_aplicacion.UseAuthorization();
v_aplicacion.MapControllers();
v_aplicacion.Run();

/// <summary>
/// Visible para las pruebas.
/// </summary>
public partial class Program { }
