/*
 * Returns the current user's card by copying the code, name, sign-in id, image, language and
 * company code of the user that the store's UsuarioActual gives.
 */
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Usuarios;

namespace Dalrazo.Planner.Api.CasosDeUso.Usuarios;

public class UsuariosDameFichaYo : IUsuariosDameFichaYo
{
    private readonly Almacen _almacen;

    public UsuariosDameFichaYo(Almacen p_almacen) => _almacen = p_almacen;

    public Task<IUsuariosDameFichaYo.Usuario> EjecutaAsync()
    {
        var v_usuario = _almacen.UsuarioActual();
        return Task.FromResult(new IUsuariosDameFichaYo.Usuario(v_usuario.Cod, v_usuario.Nombre, v_usuario.Id_autenticacion, v_usuario.Imagen, v_usuario.Idioma, v_usuario.Empresa_cod));
    }
}
