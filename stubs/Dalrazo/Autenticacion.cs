// Stand-in for the sign-in service: "Authorization: Bearer <name>" signs in <name>; no token is
// checked. Without the header the request stays anonymous and [Authorize] answers 401.
using System.Security.Claims;
using System.Text.Encodings.Web;
using Microsoft.AspNetCore.Authentication;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;

namespace Dalrazo.Autenticaciones;

/// <summary>
/// Identifica al usuario por el nombre que sigue a "Bearer".
/// </summary>
public class AutenticacionPorNombre : AuthenticationHandler<AuthenticationSchemeOptions>
{
    public const string Esquema = "Bearer";

    public AutenticacionPorNombre(IOptionsMonitor<AuthenticationSchemeOptions> p_opciones, ILoggerFactory p_registro, UrlEncoder p_codificador)
        : base(p_opciones, p_registro, p_codificador)
    {
    }

    protected override Task<AuthenticateResult> HandleAuthenticateAsync()
    {
        string v_cabecera = Request.Headers.Authorization.ToString();
        if (!v_cabecera.StartsWith(Esquema + " ", StringComparison.OrdinalIgnoreCase))
        {
            return Task.FromResult(AuthenticateResult.NoResult());
        }
        string v_nombre = v_cabecera[(Esquema.Length + 1)..].Trim();
        if (v_nombre.Length == 0)
        {
            return Task.FromResult(AuthenticateResult.Fail("Falta el nombre."));
        }
        ClaimsIdentity v_identidad = new(new[] { new Claim(ClaimTypes.Name, v_nombre) }, Esquema);
        return Task.FromResult(AuthenticateResult.Success(new AuthenticationTicket(new ClaimsPrincipal(v_identidad), Esquema)));
    }
}
