/*
 * Creates a category under an existing configuration, taking its code from the store's shared
 * counter, adds it inside the lock and returns its snapshot.
 */
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Categorias;

namespace Dalrazo.Planner.Api.CasosDeUso.Categorias;

public class CategoriasCrea : ICategoriasCrea
{
    private readonly Almacen _almacen;

    public CategoriasCrea(Almacen p_almacen) => _almacen = p_almacen;

    public Task<ICategoriasCrea.Categoria> EjecutaAsync(string p_configuracion_cod, string p_nombre, ICategoriasCrea.CategoriaTipo p_tipo, bool p_grupal, Dictionary<string, string>? p_datos_extra)
    {
        lock (_almacen.Cerrojo)
        {
            // Runs before NuevoCod so an unknown configuration throws InexistenciaException
            // without consuming a code or adding anything.
            Categoria.CompruebaConfiguracion(_almacen, p_configuracion_cod);
            Categoria v_categoria = new()
            {
                Cod = _almacen.NuevoCod(),
                Configuracion_cod = p_configuracion_cod,
                Nombre = p_nombre,
                Tipo = p_tipo.ToString(),
                Grupal = p_grupal,
                Datos_extra = p_datos_extra
            };
            _almacen.Categorias.Add(v_categoria);
            // Parsing the stored name into the output record's CategoriaTipo needs both enums to
            // share member names, or Enum.Parse throws.
            return Task.FromResult(new ICategoriasCrea.Categoria(v_categoria.Cod, v_categoria.Configuracion_cod, v_categoria.Nombre,
                Enum.Parse<ICategoriasCrea.Categoria.CategoriaTipo>(v_categoria.Tipo), v_categoria.Grupal, v_categoria.Datos_extra));
        }
    }
}
