/*
 * Sets only the Ignorado flag of an existing notice and returns its full snapshot, with the task
 * name looked up and the stored Tipo string turned back into the enum.
 */
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Avisos;

namespace Dalrazo.Planner.Api.CasosDeUso.Avisos;

public class AvisosAsigna : IAvisosAsigna
{
    private readonly Almacen _almacen;

    public AvisosAsigna(Almacen p_almacen) => _almacen = p_almacen;

    public Task<IAvisosAsigna.Aviso> EjecutaAsync(string p_aviso_cod, bool p_ignorado)
    {
        lock (_almacen.Cerrojo)
        {
            Aviso v_aviso = AvisosComun.Busca(_almacen, p_aviso_cod);
            v_aviso.Ignorado = p_ignorado;
            // Enum.Parse throws ArgumentException if the stored Tipo is not a member name of
            // AvisoTipo.
            return Task.FromResult(new IAvisosAsigna.Aviso(v_aviso.Cod, v_aviso.Escenario_cod, v_aviso.Tarea_cod, AvisosComun.TareaNom(_almacen, v_aviso), v_aviso.Titulo, v_aviso.Subtitulo, Enum.Parse<IAvisosAsigna.Aviso.AvisoTipo>(v_aviso.Tipo), v_aviso.Recurso_cod, v_aviso.Articulo_cod, v_aviso.Fecha, v_aviso.Descripcion, v_aviso.Solucion, v_aviso.Ignorado));
        }
    }
}
