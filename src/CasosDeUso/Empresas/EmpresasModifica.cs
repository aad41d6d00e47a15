/*
 * Applies JSON Patch operations to a company through a private Modificable holding only the name,
 * configuration code and extra data, and copies back just those three fields. Both entry points
 * lock the store and share Modifica. One returns the updated company with its configuration name;
 * the other echoes the operations it received.
 */
using System.ComponentModel.DataAnnotations;
using Dalrazo.Jsons.Modelos;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Empresas;

namespace Dalrazo.Planner.Api.CasosDeUso.Empresas;

public class EmpresasModifica : IEmpresasModifica
{
    private readonly Almacen _almacen;

    public EmpresasModifica(Almacen p_almacen) => _almacen = p_almacen;

    public Task<IEmpresasModifica.Empresa> EjecutaAsync(string p_empresa_cod, JsonPatchOperacion[] p_peticion)
    {
        lock (_almacen.Cerrojo)
        {
            Empresa v_empresa = Modifica(p_empresa_cod, p_peticion);
            return Task.FromResult(new IEmpresasModifica.Empresa(v_empresa.Cod, v_empresa.Nombre, v_empresa.Configuracion_cod, v_empresa.Configuracion_nom(_almacen), v_empresa.Datos_extra));
        }
    }

    public Task<JsonPatchOperacion[]> EjecutaJsonPatchAsync(string p_empresa_cod, JsonPatchOperacion[] p_patch)
    {
        lock (_almacen.Cerrojo)
        {
            Modifica(p_empresa_cod, p_patch);
            return Task.FromResult(p_patch);
        }
    }

    /// <summary>
    /// Aplica las operaciones a una copia de lo modificable y, si el resultado es válido, lo guarda (dentro del cerrojo).
    /// </summary>
    private Empresa Modifica(string p_empresa_cod, JsonPatchOperacion[] p_operaciones)
    {
        Empresa v_empresa = Empresa.Busca(_almacen, p_empresa_cod);
        Modificable v_copia = new()
        {
            Nombre = v_empresa.Nombre,
            Configuracion_cod = v_empresa.Configuracion_cod,
            Datos_extra = v_empresa.Datos_extra == null ? null : new(v_empresa.Datos_extra)
        };
        Parches.Aplica(v_copia, p_operaciones);
        Parches.Valida(v_copia);
        // This call only serves to throw ParametrosIncorrectosException when the patched
        // configuration code does not exist; the returned name is discarded.
        Empresa.NombreDeConfiguracion(_almacen, v_copia.Configuracion_cod!);
        // Fields are written back only after every check above, so a rejected patch leaves the
        // company unchanged.
        v_empresa.Nombre = v_copia.Nombre!;
        v_empresa.Configuracion_cod = v_copia.Configuracion_cod!;
        v_empresa.Datos_extra = v_copia.Datos_extra;
        return v_empresa;
    }

    /// <summary>
    /// Lo que un parche puede cambiar de una empresa, con las reglas de la PUT.
    /// </summary>
    private class Modificable
    {
        /// <summary>
        /// Required also rejects an empty string, so together with MaxLength the name must have 1
        /// to 40 characters when these attributes are checked.
        /// </summary>
        [Required, MaxLength(40)]
        public string? Nombre { get; set; }

        [Required]
        public string? Configuracion_cod { get; set; }

        public Dictionary<string, string>? Datos_extra { get; set; }
    }
}
