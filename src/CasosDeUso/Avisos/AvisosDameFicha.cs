/*
 * Reads one notice by code inside the store's lock and returns its snapshot; TareaNom gives null
 * when the notice has no task or its task code matches no task, and an unknown notice code throws
 * InexistenciaException.
 */
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Avisos;

namespace Dalrazo.Planner.Api.CasosDeUso.Avisos;

public class AvisosDameFicha : IAvisosDameFicha
{
    private readonly Almacen _almacen;

    public AvisosDameFicha(Almacen p_almacen) => _almacen = p_almacen;

    public Task<IAvisosDameFicha.Aviso> EjecutaAsync(string p_aviso_cod)
    {
        lock (_almacen.Cerrojo)
        {
            Aviso v_aviso = AvisosComun.Busca(_almacen, p_aviso_cod);
            return Task.FromResult(new IAvisosDameFicha.Aviso(v_aviso.Cod, v_aviso.Escenario_cod, v_aviso.Tarea_cod, AvisosComun.TareaNom(_almacen, v_aviso), v_aviso.Titulo, v_aviso.Subtitulo, Enum.Parse<IAvisosDameFicha.Aviso.AvisoTipo>(v_aviso.Tipo), v_aviso.Recurso_cod, v_aviso.Articulo_cod, v_aviso.Fecha, v_aviso.Descripcion, v_aviso.Solucion, v_aviso.Ignorado));
        }
    }
}
