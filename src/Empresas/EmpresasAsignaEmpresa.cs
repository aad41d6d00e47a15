/*
 * Binds the JSON body of the PUT on a company and turns it into the use-case call. The controller
 * can then pass the whole request object instead of its separate fields.
 */
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Empresas;

namespace Dalrazo.Planner.Api.Controladores.Empresas;

[DataContract(Name = nameof(EmpresasAsignaEmpresa))]
public class EmpresasAsignaEmpresa
{
    [Required, MaxLength(40)]
    public string Nombre { get; set; }

    [Required]
    public string Configuracion_cod { get; set; }

    public Dictionary<string, string>? Datos_extra { get; set; }
}

public static class EmpresasAsignaExtensiones
{
    /// <summary>
    /// Unpacks the body into positional arguments after the route code; a missing Datos_extra
    /// arrives as null and is passed on unchanged.
    /// </summary>
    public static Task<IEmpresasAsigna.Empresa> EjecutaAsync(
        this IEmpresasAsigna p_casoDeUso,
        string p_empresa_cod,
        EmpresasAsignaEmpresa p_peticion)
    {
        return p_casoDeUso.EjecutaAsync(
            p_empresa_cod,
            p_peticion.Nombre,
            p_peticion.Configuracion_cod,
            p_peticion.Datos_extra);
    }
}
