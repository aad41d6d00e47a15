using System.Text.Json;
using Dalrazo.CasosDeUso.Excepciones;

namespace Dalrazo.Planner.Api.CasosDeUso;

public partial class Ajuste
{
    /// <summary>
    /// Los ajustes del usuario de ese código (dentro de lock (Cerrojo)).
    /// </summary>
    /// <exception cref="InexistenciaException">No existe el usuario.</exception>
    public static IEnumerable<Ajuste> DelUsuario(Almacen p_almacen, string p_usuario_cod)
    {
        if (!p_almacen.Opciones.Usuarios.Any(v_usuario => v_usuario.Cod == p_usuario_cod))
        {
            throw new InexistenciaException($"No existe el usuario '{p_usuario_cod}'.");
        }
        return p_almacen.Ajustes.Where(v_ajuste => v_ajuste.Usuario_cod == p_usuario_cod);
    }

    /// <summary>
    /// El ajuste de ese código del usuario (dentro de lock (Cerrojo)).
    /// </summary>
    /// <exception cref="InexistenciaException">No existe el usuario o el ajuste.</exception>
    public static Ajuste Busca(Almacen p_almacen, string p_usuario_cod, string p_ajuste_cod)
    {
        return DelUsuario(p_almacen, p_usuario_cod).FirstOrDefault(v_ajuste => v_ajuste.Cod == p_ajuste_cod)
            ?? throw new InexistenciaException($"El usuario '{p_usuario_cod}' no tiene el ajuste '{p_ajuste_cod}'.");
    }

    /// <summary>
    /// Una copia de los datos tal como llegan, que no depende del documento de la petición.
    /// </summary>
    public static object? Guardables(JsonElement? p_datos) => p_datos?.Clone();
}
