/*
 * Splits an activity in two at an instant, links the new right part into the chain and returns
 * both records with all extras.
 */
using Dalrazo.CasosDeUso.Excepciones;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades;

namespace Dalrazo.Planner.Api.CasosDeUso.Actividades;

public class ActividadesDivide : IActividadesDivide
{
    private readonly Almacen _almacen;

    public ActividadesDivide(Almacen p_almacen) => _almacen = p_almacen;

    public Task<IActividadesDivide.Actividad[]> EjecutaAsync(string p_actividad_cod, DateTime p_instante)
    {
        lock (_almacen.Cerrojo)
        {
            Actividad v_actividad = ActividadesComun.Actividad(_almacen, p_actividad_cod);
            // A missing configuration and a Particion that is not true both deny the split.
            if (ActividadesComun.Configuracion(_almacen, v_actividad)?.Particion != true)
            {
                throw new OperacionDenegadaException("La configuración de la planificación no permite partir actividades.");
            }
            // The instant must fall strictly inside. With Inicio 08:00 and Fin 12:00, 10:00
            // passes, but 08:00 or 12:00 is denied.
            if (!(v_actividad.Inicio < p_instante && p_instante < v_actividad.Fin))
            {
                throw new OperacionDenegadaException($"El instante {p_instante:s} no está dentro de la actividad '{p_actividad_cod}'.");
            }
            // The successor is looked up before the split and only when both links agree, so only
            // a successor pointing back to this activity is repointed to the new part.
            Actividad? v_siguiente = _almacen.Actividades.FirstOrDefault(v_otra => v_otra.Cod == v_actividad.Siguiente_cod && v_otra.Previa_cod == v_actividad.Cod);
            Actividad v_derecha = v_actividad.Divide(p_instante, _almacen.NuevoCod());
            if (v_siguiente != null)
            {
                v_siguiente.Previa_cod = v_derecha.Cod;
            }
            // Inserting right after the original keeps the two parts next to each other in the
            // store's list.
            _almacen.Actividades.Insert(_almacen.Actividades.IndexOf(v_actividad) + 1, v_derecha);
            return Task.FromResult(new[] { v_actividad, v_derecha }
                .Select(v_parte => new IActividadesDivide.Actividad(ActividadesComun.Ficha(_almacen, v_parte, ActividadesComun.Extras.Todos)))
                .ToArray());
        }
    }
}
