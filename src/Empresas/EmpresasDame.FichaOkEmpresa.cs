/*
 * Success body for reading a single company. It copies the use case result's code, name,
 * configuration code and name, and extra data into init-only properties through a static factory.
 * The controller reaches that factory through the matching extension method.
 */
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Empresas;

namespace Dalrazo.Planner.Api.Controladores.Empresas;

[DataContract(Name = nameof(EmpresasDameFichaOkEmpresa))]
public class EmpresasDameFichaOkEmpresa
{
    [Required]
    public string Cod { get; init; }

    [Required, MaxLength(40)]
    public string Nombre { get; init; }

    [Required]
    public string Configuracion_cod { get; init; }

    [Required]
    public string Configuracion_nom { get; init; }

    /// <summary>
    /// Not declared nullable and not validated; whatever dictionary the result holds, the
    /// constructor keeps its reference without copying.
    /// </summary>
    public Dictionary<string, string> Datos_extra { get; init; }

    public EmpresasDameFichaOkEmpresa(
        string p_cod,
        string p_nombre,
        string p_configuracion_cod,
        string p_configuracion_nom,
        Dictionary<string, string> p_datos_extra)
    {
        Cod = p_cod;
        Nombre = p_nombre;
        Configuracion_cod = p_configuracion_cod;
        Configuracion_nom = p_configuracion_nom;
        Datos_extra = p_datos_extra;
    }

    /// <summary>
    /// Maps by named arguments from IEmpresasDameFicha.Empresa, so the field order of the
    /// constructor is not relied on.
    /// </summary>
    public static EmpresasDameFichaOkEmpresa AModeloDeRespuesta(IEmpresasDameFicha.Empresa p_valor)
    {
        return new EmpresasDameFichaOkEmpresa(
            p_cod: p_valor.Cod,
            p_nombre: p_valor.Nombre,
            p_configuracion_cod: p_valor.Configuracion_cod,
            p_configuracion_nom: p_valor.Configuracion_nom,
            p_datos_extra: p_valor.Datos_extra);
    }
}
