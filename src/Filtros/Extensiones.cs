/*
 * Gives every filter and option use-case result a uniform .AModeloDeRespuesta() call. Each
 * extension method is picked by the receiver's type and delegates to the static factory of the
 * matching response class. Adding a use-case result therefore means adding one line here.
 */
using Macross.Json.Extensions;
using Microsoft.AspNetCore.Mvc;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Filtros;

namespace Dalrazo.Planner.Api.Controladores.Filtros;

/// <summary>
/// All overloads share one name and the compiler separates them by receiver type, so two overloads
/// for the same receiver type would not compile.
/// </summary>
public static class Extensiones
{
    /// <summary>
    /// The target class is named explicitly. An unqualified AModeloDeRespuesta(p_valor) here would
    /// bind to this same extension and recurse.
    /// </summary>
    public static EmpresasFiltrosOpcionesAsignaOkOpcion AModeloDeRespuesta(this IEmpresasFiltrosOpcionesAsigna.Opcion p_valor) => EmpresasFiltrosOpcionesAsignaOkOpcion.AModeloDeRespuesta(p_valor);

    public static EmpresasFiltrosOpcionesCreaCreadoOpcion AModeloDeRespuesta(this IEmpresasFiltrosOpcionesCrea.Opcion p_valor) => EmpresasFiltrosOpcionesCreaCreadoOpcion.AModeloDeRespuesta(p_valor);

    public static EmpresasFiltrosOpcionesDameFichaOkOpcion AModeloDeRespuesta(this IEmpresasFiltrosOpcionesDameFicha.Opcion p_valor) => EmpresasFiltrosOpcionesDameFichaOkOpcion.AModeloDeRespuesta(p_valor);

    public static EmpresasFiltrosOpcionesDameListaOkOpcion AModeloDeRespuesta(this IEmpresasFiltrosOpcionesDameLista.Opcion p_valor) => EmpresasFiltrosOpcionesDameListaOkOpcion.AModeloDeRespuesta(p_valor);

    public static EmpresasFiltrosOpcionesModificaOkOpcion AModeloDeRespuesta(this IEmpresasFiltrosOpcionesModifica.Opcion p_valor) => EmpresasFiltrosOpcionesModificaOkOpcion.AModeloDeRespuesta(p_valor);

    /// <summary>
    /// From here the receivers are the Filtros use cases without the Empresas prefix, mapped the
    /// same way.
    /// </summary>
    public static FiltrosAsignaOkFiltro AModeloDeRespuesta(this IFiltrosAsigna.Filtro p_valor) => FiltrosAsignaOkFiltro.AModeloDeRespuesta(p_valor);

    public static FiltrosCreaCreadoFiltro AModeloDeRespuesta(this IFiltrosCrea.Filtro p_valor) => FiltrosCreaCreadoFiltro.AModeloDeRespuesta(p_valor);

    public static FiltrosDameFichaOkFiltro AModeloDeRespuesta(this IFiltrosDameFicha.Filtro p_valor) => FiltrosDameFichaOkFiltro.AModeloDeRespuesta(p_valor);

    public static FiltrosDameListaOkFiltro AModeloDeRespuesta(this IFiltrosDameLista.Filtro p_valor) => FiltrosDameListaOkFiltro.AModeloDeRespuesta(p_valor);

    public static FiltrosModificaOkFiltro AModeloDeRespuesta(this IFiltrosModifica.Filtro p_valor) => FiltrosModificaOkFiltro.AModeloDeRespuesta(p_valor);

    /// <summary>
    /// Option results of the Filtros use cases follow, one line per use case, each forwarding
    /// p_valor untouched.
    /// </summary>
    public static FiltrosOpcionesAsignaOkOpcion AModeloDeRespuesta(this IFiltrosOpcionesAsigna.Opcion p_valor) => FiltrosOpcionesAsignaOkOpcion.AModeloDeRespuesta(p_valor);

    public static FiltrosOpcionesCreaCreadoOpcion AModeloDeRespuesta(this IFiltrosOpcionesCrea.Opcion p_valor) => FiltrosOpcionesCreaCreadoOpcion.AModeloDeRespuesta(p_valor);

    public static FiltrosOpcionesDameFichaOkOpcion AModeloDeRespuesta(this IFiltrosOpcionesDameFicha.Opcion p_valor) => FiltrosOpcionesDameFichaOkOpcion.AModeloDeRespuesta(p_valor);

    public static FiltrosOpcionesDameListaOkOpcion AModeloDeRespuesta(this IFiltrosOpcionesDameLista.Opcion p_valor) => FiltrosOpcionesDameListaOkOpcion.AModeloDeRespuesta(p_valor);

    /// <summary>
    /// A null p_valor is passed on as is; whether it throws depends on the factory it reaches.
    /// </summary>
    public static FiltrosOpcionesModificaOkOpcion AModeloDeRespuesta(this IFiltrosOpcionesModifica.Opcion p_valor) => FiltrosOpcionesModificaOkOpcion.AModeloDeRespuesta(p_valor);
}
