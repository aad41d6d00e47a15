/*
 * Replaces the name, type, group flag and extra data of an existing category inside the store's
 * lock and returns its snapshot; its code and configuration stay as they were.
 */
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Categorias;

namespace Dalrazo.Planner.Api.CasosDeUso.Categorias;

public class CategoriasAsigna : ICategoriasAsigna
{
    private readonly Almacen _almacen;

    public CategoriasAsigna(Almacen p_almacen) => _almacen = p_almacen;

    public Task<ICategoriasAsigna.Categoria> EjecutaAsync(string p_categoria_cod, string p_nombre, ICategoriasAsigna.CategoriaTipo p_tipo, bool p_grupal, Dictionary<string, string>? p_datos_extra)
    {
        lock (_almacen.Cerrojo)
        {
            Categoria v_categoria = Categoria.Busca(_almacen, p_categoria_cod);
            v_categoria.Nombre = p_nombre;
            // Tipo is kept as the input enum's member name and parsed back into the output
            // record's own CategoriaTipo, so the two enums must share member names.
            v_categoria.Tipo = p_tipo.ToString();
            v_categoria.Grupal = p_grupal;
            v_categoria.Datos_extra = p_datos_extra;
            return Task.FromResult(new ICategoriasAsigna.Categoria(v_categoria.Cod, v_categoria.Configuracion_cod, v_categoria.Nombre,
                Enum.Parse<ICategoriasAsigna.Categoria.CategoriaTipo>(v_categoria.Tipo), v_categoria.Grupal, v_categoria.Datos_extra));
        }
    }
}
