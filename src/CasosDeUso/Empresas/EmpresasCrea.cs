/*
 * Creates a company linked to the current user and to an existing configuration, adds it to the
 * store, and returns it with the configuration's name.
 */
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Empresas;

namespace Dalrazo.Planner.Api.CasosDeUso.Empresas;

public class EmpresasCrea : IEmpresasCrea
{
    private readonly Almacen _almacen;

    public EmpresasCrea(Almacen p_almacen) => _almacen = p_almacen;

    /// <summary>
    /// Crea la empresa unida al usuario identificado.
    /// </summary>
    public Task<IEmpresasCrea.Empresa> EjecutaAsync(string p_nombre, string p_configuracion_cod, Dictionary<string, string>? p_datos_extra)
    {
        // The current user is read before the lock is taken and becomes the only entry in the new
        // company's Usuarios_cod.
        var v_usuario = _almacen.UsuarioActual();
        lock (_almacen.Cerrojo)
        {
            // An unknown configuration code throws here, before a code is assigned or the company
            // is added.
            string v_configuracion_nom = Empresa.NombreDeConfiguracion(_almacen, p_configuracion_cod);
            Empresa v_empresa = new()
            {
                Cod = _almacen.NuevoCod(),
                Nombre = p_nombre,
                Configuracion_cod = p_configuracion_cod,
                Datos_extra = p_datos_extra,
                Usuarios_cod = new() { v_usuario.Cod }
            };
            _almacen.Empresas.Add(v_empresa);
            return Task.FromResult(new IEmpresasCrea.Empresa(v_empresa.Cod, v_empresa.Nombre, v_empresa.Configuracion_cod, v_configuracion_nom, v_empresa.Datos_extra));
        }
    }
}
