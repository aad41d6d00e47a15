/*
 * Serves GET /usuarios/yo to authenticated callers. The action runs the injected
 * IUsuariosDameFichaYo use case and converts its Usuario result into a
 * UsuariosDameFichaYoOkUsuario through the Extensiones extension method. It returns that object as
 * a 200 JSON response. If the model state is invalid, it returns 400 with the model state instead.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Dalrazo.Mvc.Atributos;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Usuarios;

namespace Dalrazo.Planner.Api.Controladores.Usuarios;

[ApiController]
public class UsuariosController : ControllerBase
{
    [Authorize]
    [Route("/usuarios/yo", Name = "usuariosDameFichaYo")]
    [HttpGet]
    [Produces("application/json", "application/problem+json")]
    [ProducesResponseType<UsuariosDameFichaYoOkUsuario>(StatusCodes.Status200OK)]
    [ValidacionDeModeloAttribute]
    public async Task<IActionResult> AccionUsuariosDameFichaYoAsync([FromServices] IUsuariosDameFichaYo p_casoDeUso)
    {
        // When this branch is taken, the use case is never run.
        if (!ModelState.IsValid)
        {
            return BadRequest(ModelState);
        }

        return await UsuariosDameFichaYoAsync(p_casoDeUso);
    }

    private async Task<IActionResult> UsuariosDameFichaYoAsync(IUsuariosDameFichaYo p_casoDeUso)
    {
        // The use case takes no arguments, so which user is returned is decided inside it, not by
        // this controller.
        IUsuariosDameFichaYo.Usuario v_info = await p_casoDeUso.EjecutaAsync();

        return Ok(v_info.AModeloDeRespuesta());
    }
}

[DataContract(Name = "UsuariosDameFichaYoOkUsuario")]
public class UsuariosDameFichaYoOkUsuario
{
    [Required]
    public string Cod { get; init; }

    [Required,
    MaxLength(40)]
    public string Nombre { get; init; }

    [Required,
    MaxLength(100)]
    public string Id_autenticacion { get; init; }

    [MaxLength(100)]
    public string? Imagen { get; init; }

    [MaxLength(100)]
    public string? Idioma { get; init; }

    public string? Empresa_cod { get; init; }

    public UsuariosDameFichaYoOkUsuario(
        string p_cod,
        string p_nombre,
        string p_id_autenticacion,
        string? p_imagen,
        string? p_idioma,
        string? p_empresa_cod)
    {
        // Values are stored as given; the Required and MaxLength attributes are not checked here.
        Cod = p_cod;
        Nombre = p_nombre;
        Id_autenticacion = p_id_autenticacion;
        Imagen = p_imagen;
        Idioma = p_idioma;
        Empresa_cod = p_empresa_cod;
    }

    /// <summary>
    /// Arguments are passed by position and five of them are strings. If the constructor's
    /// parameters are reordered, this call still compiles but puts values in the wrong fields.
    /// </summary>
    public static UsuariosDameFichaYoOkUsuario AModeloDeRespuesta(IUsuariosDameFichaYo.Usuario p_valor)
    {
        return new UsuariosDameFichaYoOkUsuario(
            p_valor.Cod,
            p_valor.Nombre,
            p_valor.Id_autenticacion,
            p_valor.Imagen,
            p_valor.Idioma,
            p_valor.Empresa_cod);
    }
}

public static class Extensiones
{
    /// <summary>
    /// Only forwards to the static method, so the mapping exists in a single place.
    /// </summary>
    public static UsuariosDameFichaYoOkUsuario AModeloDeRespuesta(this IUsuariosDameFichaYo.Usuario p_valor)
    {
        return UsuariosDameFichaYoOkUsuario.AModeloDeRespuesta(p_valor);
    }
}
