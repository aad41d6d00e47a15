/*
 * Returns one subtask by code, read under the store lock; an unknown code throws
 * InexistenciaException.
 */
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Subtareas;

namespace Dalrazo.Planner.Api.CasosDeUso.Subtareas;

public class SubtareasDameFicha : ISubtareasDameFicha
{
    private readonly Almacen _almacen;

    public SubtareasDameFicha(Almacen p_almacen) => _almacen = p_almacen;

    public Task<ISubtareasDameFicha.Subtarea> EjecutaAsync(string p_subtarea_cod)
    {
        lock (_almacen.Cerrojo)
        {
            Subtarea v_subtarea = Subtarea.Busca(_almacen, p_subtarea_cod);
            // Tipo is stored as text and parsed into this interface's enum, so a stored value with
            // no matching member makes Enum.Parse throw.
            return Task.FromResult(new ISubtareasDameFicha.Subtarea(v_subtarea.Cod, v_subtarea.Configuracion_cod, v_subtarea.Nombre, v_subtarea.Ajustable,
                Enum.Parse<ISubtareasDameFicha.Subtarea.SubtareaTipo>(v_subtarea.Tipo), v_subtarea.Datos_extra));
        }
    }
}
