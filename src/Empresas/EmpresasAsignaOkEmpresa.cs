/*
 * Success body of the assign endpoint. It mirrors the fields of the use case's result, and its
 * static factory is reached from the controller through the matching extension in Extensiones. All
 * properties are init-only, so the object is fixed once it is built.
 */
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Empresas;

namespace Dalrazo.Planner.Api.Controladores.Empresas;

[DataContract(Name = nameof(EmpresasAsignaOkEmpresa))]
public class EmpresasAsignaOkEmpresa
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
    /// Not marked nullable and carries no Required check, so whatever dictionary the result holds
    /// is sent out as is; the constructor stores the reference without copying it.
    /// </summary>
    public Dictionary<string, string> Datos_extra { get; init; }

    public EmpresasAsignaOkEmpresa(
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
    /// Maps field by field with named arguments, so reordering the constructor's string parameters
    /// cannot silently swap values.
    /// </summary>
    public static EmpresasAsignaOkEmpresa AModeloDeRespuesta(IEmpresasAsigna.Empresa p_valor)
    {
        return new EmpresasAsignaOkEmpresa(
            p_cod: p_valor.Cod,
            p_nombre: p_valor.Nombre,
            p_configuracion_cod: p_valor.Configuracion_cod,
            p_configuracion_nom: p_valor.Configuracion_nom,
            p_datos_extra: p_valor.Datos_extra);
    }
}
