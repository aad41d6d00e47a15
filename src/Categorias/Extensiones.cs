/*
 * Exposes each use case's category conversion as an extension method, so callers write
 * categoria.AModeloDeRespuesta() and overload resolution on the receiver type picks the matching
 * response model. Each method only forwards to that model's static AModeloDeRespuesta.
 */
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Categorias;

namespace Dalrazo.Planner.Api.Controladores.Categorias;

public static class Extensiones
{
    public static CategoriasAsignaOkCategoria AModeloDeRespuesta(this ICategoriasAsigna.Categoria p_valor) => 
        CategoriasAsignaOkCategoria.AModeloDeRespuesta(p_valor);

    /// <summary>
    /// The creation result maps to CategoriasCreaCreadoCategoria rather than to an Ok model.
    /// </summary>
    public static CategoriasCreaCreadoCategoria AModeloDeRespuesta(this ICategoriasCrea.Categoria p_valor) => 
        CategoriasCreaCreadoCategoria.AModeloDeRespuesta(p_valor);

    public static CategoriasDameFichaOkCategoria AModeloDeRespuesta(this ICategoriasDameFicha.Categoria p_valor) => 
        CategoriasDameFichaOkCategoria.AModeloDeRespuesta(p_valor);

    public static CategoriasDameListaOkCategoria AModeloDeRespuesta(this ICategoriasDameLista.Categoria p_valor) => 
        CategoriasDameListaOkCategoria.AModeloDeRespuesta(p_valor);

    public static CategoriasModificaOkCategoria AModeloDeRespuesta(this ICategoriasModifica.Categoria p_valor) => 
        CategoriasModificaOkCategoria.AModeloDeRespuesta(p_valor);
}
