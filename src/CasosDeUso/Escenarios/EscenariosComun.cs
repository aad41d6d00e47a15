using System.Text.Json;
using Dalrazo.CasosDeUso.Excepciones;

namespace Dalrazo.Planner.Api.CasosDeUso.Escenarios;

/// <summary>
/// Lo que comparten los casos de uso de escenarios (se llama dentro de lock (Cerrojo)).
/// </summary>
internal static class EscenariosComun
{
    /// <summary>
    /// El escenario del código.
    /// </summary>
    /// <exception cref="InexistenciaException">No existe.</exception>
    public static Escenario Busca(Almacen p_almacen, string p_escenario_cod)
    {
        return p_almacen.Escenarios.FirstOrDefault(v_escenario => v_escenario.Cod == p_escenario_cod)
            ?? throw new InexistenciaException($"No existe el escenario '{p_escenario_cod}'.");
    }

    /// <summary>
    /// Comprueba el nombre (de 1 a 40 caracteres), el modo y las reglas (códigos de los catálogos).
    /// </summary>
    /// <exception cref="ParametrosIncorrectosException">Alguno no es correcto.</exception>
    public static void Valida(Almacen p_almacen, string? p_nombre, string? p_modo_cod, IEnumerable<string?> p_reglas_cod)
    {
        if (string.IsNullOrWhiteSpace(p_nombre) || p_nombre.Length > 40)
            throw new ParametrosIncorrectosException("El nombre ha de tener de 1 a 40 caracteres.");
        if (!p_almacen.Opciones.Modos.Any(v_modo => v_modo.Cod == p_modo_cod))
            throw new ParametrosIncorrectosException($"No existe el modo '{p_modo_cod}'.");
        string? v_regla = p_reglas_cod.FirstOrDefault(v_regla => !p_almacen.Opciones.Reglas.Any(v_opcion => v_opcion.Cod == v_regla));
        if (v_regla != null || p_reglas_cod.Contains(null))
            throw new ParametrosIncorrectosException($"No existe la regla '{v_regla}'.");
    }

    /// <summary>
    /// Copia las actividades y los avisos de un escenario en otro, con códigos nuevos.
    /// </summary>
    public static void CopiaActividades(Almacen p_almacen, string p_origen_cod, string p_destino_cod)
    {
        Dictionary<string, string> v_codigos = new();
        List<Actividad> v_actividades = new();
        foreach (Actividad v_origen in p_almacen.Actividades.Where(v_actividad => v_actividad.Escenario_cod == p_origen_cod))
        {
            Actividad v_copia = Copia(v_origen);
            v_copia.Cod = p_almacen.NuevoCod();
            v_copia.Escenario_cod = p_destino_cod;
            v_codigos[v_origen.Cod] = v_copia.Cod;
            v_actividades.Add(v_copia);
        }
        foreach (Actividad v_copia in v_actividades)
        {
            v_copia.Siguiente_cod = v_copia.Siguiente_cod == null ? null : v_codigos.GetValueOrDefault(v_copia.Siguiente_cod);
            v_copia.Previa_cod = v_copia.Previa_cod == null ? null : v_codigos.GetValueOrDefault(v_copia.Previa_cod);
        }
        List<Aviso> v_avisos = p_almacen.Avisos.Where(v_aviso => v_aviso.Escenario_cod == p_origen_cod).Select(Copia).ToList();
        foreach (Aviso v_aviso in v_avisos)
        {
            v_aviso.Cod = p_almacen.NuevoCod();
            v_aviso.Escenario_cod = p_destino_cod;
        }
        p_almacen.Actividades.AddRange(v_actividades);
        p_almacen.Avisos.AddRange(v_avisos);
    }

    /// <summary>
    /// Copia profunda de una entidad, con todos sus campos.
    /// </summary>
    public static T Copia<T>(T p_entidad)
    {
        return JsonSerializer.Deserialize<T>(JsonSerializer.Serialize(p_entidad))!;
    }
}
