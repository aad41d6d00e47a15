using Dalrazo.CasosDeUso.Excepciones;

namespace Dalrazo.Planner.Api.CasosDeUso;

public partial class Categoria
{
    /// <summary>
    /// La categoría de código p_cod (dentro del cerrojo).
    /// </summary>
    /// <exception cref="InexistenciaException">La categoría no existe.</exception>
    public static Categoria Busca(Almacen p_almacen, string p_cod)
    {
        return p_almacen.Categorias.FirstOrDefault(v_categoria => v_categoria.Cod == p_cod)
            ?? throw new InexistenciaException($"No existe la categoría '{p_cod}'.");
    }

    /// <summary>
    /// Comprueba que exista la configuración p_configuracion_cod (dentro del cerrojo).
    /// </summary>
    /// <exception cref="InexistenciaException">La configuración no existe.</exception>
    public static void CompruebaConfiguracion(Almacen p_almacen, string p_configuracion_cod)
    {
        if (!p_almacen.Configuraciones.Any(v_configuracion => v_configuracion.Cod == p_configuracion_cod))
        {
            throw new InexistenciaException($"No existe la configuración '{p_configuracion_cod}'.");
        }
    }
}
