/*
 * Turns each use case's result type into its HTTP response model. It gives every result an
 * extension method named AModeloDeRespuesta that forwards to the static factory of the matching
 * response class. The controller can then write result.AModeloDeRespuesta() for each endpoint. The
 * compile-time type of the result picks the overload, and with it the response model.
 */
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Empresas;

namespace Dalrazo.Planner.Api.Controladores.Empresas;

public static class Extensiones
{
    /// <summary>
    /// Static factories and extensions share one name. Inside each extension, the class-qualified
    /// call resolves to the static method, not back to the extension.
    /// </summary>
    public static EmpresasAsignaOkEmpresa AModeloDeRespuesta(
        this IEmpresasAsigna.Empresa p_valor)
    {
        return EmpresasAsignaOkEmpresa.AModeloDeRespuesta(p_valor);
    }

    public static EmpresasCreaCreadoEmpresa AModeloDeRespuesta(
        this IEmpresasCrea.Empresa p_valor)
    {
        return EmpresasCreaCreadoEmpresa.AModeloDeRespuesta(p_valor);
    }

    public static EmpresasDameFichaOkEmpresa AModeloDeRespuesta(
        this IEmpresasDameFicha.Empresa p_valor)
    {
        return EmpresasDameFichaOkEmpresa.AModeloDeRespuesta(p_valor);
    }

    public static EmpresasDameListaOkEmpresa AModeloDeRespuesta(
        this IEmpresasDameLista.Empresa p_valor)
    {
        return EmpresasDameListaOkEmpresa.AModeloDeRespuesta(p_valor);
    }

    public static EmpresasModificaOkEmpresa AModeloDeRespuesta(
        this IEmpresasModifica.Empresa p_valor)
    {
        return EmpresasModificaOkEmpresa.AModeloDeRespuesta(p_valor);
    }

    /// <summary>
    /// Used by the per-user list action, where each element of the result is mapped through this
    /// overload before the array is built.
    /// </summary>
    public static UsuariosEmpresasDameListaOkEmpresa AModeloDeRespuesta(
        this IUsuariosEmpresasDameLista.Empresa p_valor)
    {
        return UsuariosEmpresasDameListaOkEmpresa.AModeloDeRespuesta(p_valor);
    }
}
