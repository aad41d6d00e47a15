using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Options;
using Dalrazo.CasosDeUso.Excepciones;
using Dalrazo.Planner.Api.Abstracciones.Configuraciones;

namespace Dalrazo.Planner.Api.CasosDeUso;

/// <summary>
/// Almacén en memoria: los datos duran lo que dura el proceso. Todo acceso a sus colecciones se
/// hace dentro de lock (Cerrojo).
/// </summary>
public partial class Almacen
{
    private readonly IHttpContextAccessor _contexto;
    private int _ultimo_cod;

    public Almacen(IOptions<OpcionesPlanner> p_opciones, IHttpContextAccessor p_contexto)
    {
        Opciones = p_opciones.Value;
        _contexto = p_contexto;
    }

    /// <summary>
    /// Cerrojo de todas las colecciones.
    /// </summary>
    public object Cerrojo { get; } = new();

    /// <summary>
    /// Catálogos de la configuración (usuarios, modos y reglas).
    /// </summary>
    public OpcionesPlanner Opciones { get; }

    /// <summary>
    /// Da un código nuevo, único en el almacén.
    /// </summary>
    public string NuevoCod()
    {
        return Interlocked.Increment(ref _ultimo_cod).ToString();
    }

    /// <summary>
    /// El usuario identificado en la petición en curso.
    /// </summary>
    /// <exception cref="InexistenciaException">Ningún usuario tiene ese Id_autenticacion.</exception>
    public OpcionesPlanner.OpcionUsuario UsuarioActual()
    {
        string? v_nombre = _contexto.HttpContext?.User.Identity?.Name;
        return Opciones.Usuarios.FirstOrDefault(v_usuario => v_usuario.Id_autenticacion == v_nombre)
            ?? throw new InexistenciaException($"No existe el usuario '{v_nombre}'.");
    }
}
