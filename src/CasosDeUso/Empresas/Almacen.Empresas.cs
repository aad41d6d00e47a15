using Dalrazo.CasosDeUso.Excepciones;

namespace Dalrazo.Planner.Api.CasosDeUso;

public partial class Empresa
{
    /// <summary>
    /// La empresa de código p_cod (dentro del cerrojo).
    /// </summary>
    /// <exception cref="InexistenciaException">La empresa no existe.</exception>
    public static Empresa Busca(Almacen p_almacen, string p_cod)
    {
        return p_almacen.Empresas.FirstOrDefault(v_empresa => v_empresa.Cod == p_cod)
            ?? throw new InexistenciaException($"No existe la empresa '{p_cod}'.");
    }

    /// <summary>
    /// El nombre de la configuración p_configuracion_cod (dentro del cerrojo).
    /// </summary>
    /// <exception cref="ParametrosIncorrectosException">La configuración no existe.</exception>
    public static string NombreDeConfiguracion(Almacen p_almacen, string p_configuracion_cod)
    {
        return p_almacen.Configuraciones.FirstOrDefault(v_configuracion => v_configuracion.Cod == p_configuracion_cod)?.Nombre
            ?? throw new ParametrosIncorrectosException($"No existe la configuración '{p_configuracion_cod}'.");
    }

    /// <summary>
    /// El nombre de su configuración; vacío si ya no existe (dentro del cerrojo).
    /// </summary>
    public string Configuracion_nom(Almacen p_almacen)
    {
        return p_almacen.Configuraciones.FirstOrDefault(v_configuracion => v_configuracion.Cod == Configuracion_cod)?.Nombre ?? "";
    }
}
