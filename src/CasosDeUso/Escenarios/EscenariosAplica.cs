using System.Text.Json;
using System.Text.Json.Nodes;
using Dalrazo.CasosDeUso.Excepciones;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Escenarios;

namespace Dalrazo.Planner.Api.CasosDeUso.Escenarios;

/// <summary>
/// Pone el escenario y su planificación Aplicando y, aparte, escribe las actividades del escenario,
/// por código de planificación, en el fichero "&lt;Produccion&gt;.aplicada.json" junto al del sistema de
/// producción; al acabar la planificación queda Aplicada con ese escenario y el escenario Planificado.
/// </summary>
public class EscenariosAplica : IEscenariosAplica
{
    private readonly Almacen _almacen;
    private readonly IHostEnvironment _entorno;

    public EscenariosAplica(Almacen p_almacen, IHostEnvironment p_entorno)
    {
        _almacen = p_almacen;
        _entorno = p_entorno;
    }

    public Task EjecutaAsync(string p_escenario_cod)
    {
        lock (_almacen.Cerrojo)
        {
            Escenario v_escenario = EscenariosComun.Busca(_almacen, p_escenario_cod);
            Planificacion v_planificacion = _almacen.Planificaciones.FirstOrDefault(v_planificacion => v_planificacion.Cod == v_escenario.Planificacion_cod)
                ?? throw new InexistenciaException($"No existe la planificación '{v_escenario.Planificacion_cod}'.");
            string v_estado_previo = v_planificacion.Estado;
            v_escenario.Estado = "Aplicando";
            v_planificacion.Estado = "Aplicando";
            Task.Run(() => Aplica(v_escenario, v_planificacion, v_estado_previo));
        }
        return Task.CompletedTask;
    }

    /// <summary>
    /// Entrega las actividades al sistema de producción y anota la aplicación.
    /// </summary>
    private void Aplica(Escenario p_escenario, Planificacion p_planificacion, string p_estado_previo)
    {
        lock (_almacen.Cerrojo)
        {
            try
            {
                string v_fichero = Path.Combine(_entorno.ContentRootPath, _almacen.Opciones.Produccion ?? "produccion.json") + ".aplicada.json";
                JsonObject v_aplicadas = File.Exists(v_fichero) ? JsonNode.Parse(File.ReadAllText(v_fichero)) as JsonObject ?? new() : new();
                v_aplicadas[p_planificacion.Cod] = JsonSerializer.SerializeToNode(_almacen.Actividades.Where(v_actividad => v_actividad.Escenario_cod == p_escenario.Cod).ToList());
                File.WriteAllText(v_fichero, v_aplicadas.ToJsonString(new JsonSerializerOptions { WriteIndented = true }));
                p_planificacion.Aplicada = DateTime.Now;
                p_planificacion.Escenario_cod = p_escenario.Cod;
                p_planificacion.Estado = "Aplicada";
            }
            catch (Exception v_excepcion) when (v_excepcion is IOException or UnauthorizedAccessException or JsonException)
            {
                p_planificacion.Estado = p_estado_previo;
            }
            finally
            {
                p_escenario.Estado = "Planificado";
            }
        }
    }
}
