/*
 * Binds the JSON body of a company creation and adapts it to the create use case. The name is
 * limited to 40 characters, and the configuration code must be present.
 */
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Empresas;

namespace Dalrazo.Planner.Api.Controladores.Empresas;

[DataContract(Name = nameof(EmpresasCreaEmpresa))]
public class EmpresasCreaEmpresa
{
    [Required, MaxLength(40)]
    public string Nombre { get; set; }

    [Required]
    public string Configuracion_cod { get; set; }

    public Dictionary<string, string>? Datos_extra { get; set; }
}

public static class EmpresasCreaExtensiones
{
    /// <summary>
    /// Splits the body into the three positional arguments of the use case; a null Datos_extra is
    /// forwarded as null.
    /// </summary>
    public static Task<IEmpresasCrea.Empresa> EjecutaAsync(
        this IEmpresasCrea p_casoDeUso,
        EmpresasCreaEmpresa p_peticion)
    {
        return p_casoDeUso.EjecutaAsync(
            p_peticion.Nombre,
            p_peticion.Configuracion_cod,
            p_peticion.Datos_extra);
    }
}
