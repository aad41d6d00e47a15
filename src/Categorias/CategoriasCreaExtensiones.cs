/*
 * Lets a controller call the creation use case with the request body. EjecutaAsync unpacks each
 * field, converts Tipo to the use-case enum and returns the use case's task without awaiting it.
 */
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Categorias;

namespace Dalrazo.Planner.Api.Controladores.Categorias;
public static class CategoriasCreaExtensiones
{
    public static Task<ICategoriasCrea.Categoria> EjecutaAsync(this ICategoriasCrea 
        p_casoDeUso, string p_configuracion_cod, CategoriasCreaCategoria p_peticion)
        => p_casoDeUso.EjecutaAsync(p_configuracion_cod, p_peticion.Nombre, 
            CategoriasCreaCategoria.CategoriasCreaCategoriaTipoExtensiones.AModeloDeCasoDeUso(p_peticion.Tipo), 
            p_peticion.Grupal, p_peticion.Datos_extra);
}
