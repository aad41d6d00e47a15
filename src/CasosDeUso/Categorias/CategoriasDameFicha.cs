/*
 * Returns one category by code, read inside the store's lock; an unknown code throws
 * InexistenciaException, and the stored Tipo string is parsed into the output enum, which throws
 * if it is not a member name.
 */
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Categorias;

namespace Dalrazo.Planner.Api.CasosDeUso.Categorias;

public class CategoriasDameFicha : ICategoriasDameFicha
{
    private readonly Almacen _almacen;

    public CategoriasDameFicha(Almacen p_almacen) => _almacen = p_almacen;

    public Task<ICategoriasDameFicha.Categoria> EjecutaAsync(string p_categoria_cod)
    {
        lock (_almacen.Cerrojo)
        {
            Categoria v_categoria = Categoria.Busca(_almacen, p_categoria_cod);
            return Task.FromResult(new ICategoriasDameFicha.Categoria(v_categoria.Cod, v_categoria.Configuracion_cod, v_categoria.Nombre,
                Enum.Parse<ICategoriasDameFicha.Categoria.CategoriaTipo>(v_categoria.Tipo), v_categoria.Grupal, v_categoria.Datos_extra));
        }
    }
}
