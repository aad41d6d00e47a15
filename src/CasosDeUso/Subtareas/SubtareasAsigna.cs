/*
 * Overwrites the name, adjustable flag, type and extra data of an existing subtask under the store
 * lock and returns it. An unknown code throws InexistenciaException before any change is made.
 */
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Subtareas;

namespace Dalrazo.Planner.Api.CasosDeUso.Subtareas;

public class SubtareasAsigna : ISubtareasAsigna
{
    private readonly Almacen _almacen;

    public SubtareasAsigna(Almacen p_almacen) => _almacen = p_almacen;

    public Task<ISubtareasAsigna.Subtarea> EjecutaAsync(string p_subtarea_cod, string p_nombre, bool p_ajustable, ISubtareasAsigna.SubtareaTipo p_tipo, Dictionary<string, string>? p_datos_extra)
    {
        lock (_almacen.Cerrojo)
        {
            Subtarea v_subtarea = Subtarea.Busca(_almacen, p_subtarea_cod);
            v_subtarea.Nombre = p_nombre;
            v_subtarea.Ajustable = p_ajustable;
            // The type is stored as the enum member's name and parsed back into the result's own
            // enum below. Both enums must share member names, or Enum.Parse throws after the
            // subtask has already been changed.
            v_subtarea.Tipo = p_tipo.ToString();
            v_subtarea.Datos_extra = p_datos_extra;
            return Task.FromResult(new ISubtareasAsigna.Subtarea(v_subtarea.Cod, v_subtarea.Configuracion_cod, v_subtarea.Nombre, v_subtarea.Ajustable,
                Enum.Parse<ISubtareasAsigna.Subtarea.SubtareaTipo>(v_subtarea.Tipo), v_subtarea.Datos_extra));
        }
    }
}
