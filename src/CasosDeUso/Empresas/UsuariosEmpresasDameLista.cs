/*
 * Lists a user's companies, paged like the other lists. These are the companies whose Usuarios_cod
 * holds the user's code, plus the one named by the user's own Empresa_cod.
 */
using Dalrazo.CasosDeUso.Excepciones;
using Dalrazo.Filtros;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Empresas;

namespace Dalrazo.Planner.Api.CasosDeUso.Empresas;

public class UsuariosEmpresasDameLista : IUsuariosEmpresasDameLista
{
    private readonly Almacen _almacen;

    public UsuariosEmpresasDameLista(Almacen p_almacen) => _almacen = p_almacen;

    /// <summary>
    /// Las empresas del usuario son las que tienen su código en Usuarios_cod y la de su Empresa_cod.
    /// </summary>
    public Task<IUsuariosEmpresasDameLista.Empresa[]> EjecutaAsync(string p_usuario_cod, Condicion? p_filtros, Ordenacion? p_orden, int? p_pagina, int? p_elementos)
    {
        // The user is taken from the options' user list before the lock; an unknown code throws
        // InexistenciaException.
        var v_usuario = _almacen.Opciones.Usuarios.FirstOrDefault(v_usuario => v_usuario.Cod == p_usuario_cod)
            ?? throw new InexistenciaException($"No existe el usuario '{p_usuario_cod}'.");
        lock (_almacen.Cerrojo)
        {
            // Each company is tested once, so a match on both conditions still lists it once. For
            // example, a user with Empresa_cod "E1" who is also in E1's Usuarios_cod sees E1 a
            // single time.
            return Task.FromResult(_almacen.Empresas
                .Where(v_empresa => v_empresa.Usuarios_cod.Contains(v_usuario.Cod) || v_empresa.Cod == v_usuario.Empresa_cod)
                .Select(v_empresa => new IUsuariosEmpresasDameLista.Empresa(v_empresa.Cod, v_empresa.Nombre, v_empresa.Configuracion_cod, v_empresa.Configuracion_nom(_almacen), v_empresa.Datos_extra))
                .DamePagina(p_filtros, p_orden, p_pagina, p_elementos));
        }
    }
}
