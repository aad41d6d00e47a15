/*
 * Creates a subtask in an existing configuration under the store lock and returns it. The
 * configuration is checked first, so an unknown code throws InexistenciaException and nothing is
 * added. The new code comes from the store's NuevoCod.
 */
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Subtareas;

namespace Dalrazo.Planner.Api.CasosDeUso.Subtareas;

public class SubtareasCrea : ISubtareasCrea
{
    private readonly Almacen _almacen;

    public SubtareasCrea(Almacen p_almacen) => _almacen = p_almacen;

    public Task<ISubtareasCrea.Subtarea> EjecutaAsync(string p_configuracion_cod, string p_nombre, bool p_ajustable, ISubtareasCrea.SubtareaTipo p_tipo, Dictionary<string, string>? p_datos_extra)
    {
        lock (_almacen.Cerrojo)
        {
            Subtarea.CompruebaConfiguracion(_almacen, p_configuracion_cod);
            Subtarea v_subtarea = new()
            {
                Cod = _almacen.NuevoCod(),
                Configuracion_cod = p_configuracion_cod,
                Nombre = p_nombre,
                Ajustable = p_ajustable,
                Tipo = p_tipo.ToString(),
                Datos_extra = p_datos_extra
            };
            _almacen.Subtareas.Add(v_subtarea);
            return Task.FromResult(new ISubtareasCrea.Subtarea(v_subtarea.Cod, v_subtarea.Configuracion_cod, v_subtarea.Nombre, v_subtarea.Ajustable,
                Enum.Parse<ISubtareasCrea.Subtarea.SubtareaTipo>(v_subtarea.Tipo), v_subtarea.Datos_extra));
        }
    }
}
