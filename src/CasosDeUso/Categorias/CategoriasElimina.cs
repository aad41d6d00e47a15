using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Categorias;

namespace Dalrazo.Planner.Api.CasosDeUso.Categorias;

public class CategoriasElimina : ICategoriasElimina
{
    private readonly Almacen _almacen;

    public CategoriasElimina(Almacen p_almacen) => _almacen = p_almacen;

    public Task EjecutaAsync(string p_categoria_cod)
    {
        lock (_almacen.Cerrojo)
        {
            // An unknown code throws rather than doing nothing.
            _almacen.Categorias.Remove(Categoria.Busca(_almacen, p_categoria_cod));
        }
        return Task.CompletedTask;
    }
}
