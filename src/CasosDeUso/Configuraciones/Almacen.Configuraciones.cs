using Dalrazo.CasosDeUso.Excepciones;
using Dalrazo.Planner.Api.Abstracciones.Configuraciones;

namespace Dalrazo.Planner.Api.CasosDeUso;

public partial class Configuracion
{
    /// <summary>
    /// La configuración de ese código (dentro de lock (Cerrojo)).
    /// </summary>
    /// <exception cref="InexistenciaException">No existe.</exception>
    public static Configuracion Busca(Almacen p_almacen, string p_cod)
    {
        return p_almacen.Configuraciones.FirstOrDefault(v_configuracion => v_configuracion.Cod == p_cod)
            ?? throw new InexistenciaException($"No existe la configuración '{p_cod}'.");
    }

    /// <summary>
    /// Comprueba el nombre (1 a 40 caracteres), que el modo y las reglas están en los catálogos y
    /// la semana (Lunes o Domingo).
    /// </summary>
    /// <exception cref="ParametrosIncorrectosException">Un valor no es válido.</exception>
    public void Comprueba(OpcionesPlanner p_opciones)
    {
        if (string.IsNullOrEmpty(Nombre) || Nombre.Length > 40)
        {
            throw new ParametrosIncorrectosException("El nombre ha de tener de 1 a 40 caracteres.");
        }
        if (!p_opciones.Modos.Any(v_modo => v_modo.Cod == Modo_cod))
        {
            throw new ParametrosIncorrectosException($"No existe el modo '{Modo_cod}'.");
        }
        if (Reglas_cod == null)
        {
            throw new ParametrosIncorrectosException("Faltan las reglas.");
        }
        string? v_desconocida = Reglas_cod.FirstOrDefault(v_regla => !p_opciones.Reglas.Any(v_opcion => v_opcion.Cod == v_regla));
        if (v_desconocida != null)
        {
            throw new ParametrosIncorrectosException($"No existe la regla '{v_desconocida}'.");
        }
        if (Semana != "Lunes" && Semana != "Domingo")
        {
            throw new ParametrosIncorrectosException($"La semana '{Semana}' no es Lunes ni Domingo.");
        }
    }

    /// <summary>
    /// Una copia con su propia lista de reglas.
    /// </summary>
    public Configuracion Copia()
    {
        Configuracion v_copia = (Configuracion)MemberwiseClone();
        v_copia.Reglas_cod = new(Reglas_cod);
        return v_copia;
    }

    /// <summary>
    /// La semana como valor del enumerado T (Lunes o Domingo).
    /// </summary>
    public T DameSemana<T>() where T : struct, Enum => Enum.Parse<T>(Semana);
}
