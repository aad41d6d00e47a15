/*
 * Creates a new setting for a user under the store's lock. It stores a clone of the given JSON
 * through Ajuste.Guardables and returns the code and data.
 */
using System.Text.Json;
using Dalrazo.CasosDeUso.Excepciones;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Ajustes;

namespace Dalrazo.Planner.Api.CasosDeUso.Ajustes;

public class AjustesCrea : IAjustesCrea
{
    private readonly Almacen _almacen;

    public AjustesCrea(Almacen p_almacen) => _almacen = p_almacen;

    public Task<IAjustesCrea.Ajuste> EjecutaAsync(string p_usuario_cod, string p_ajuste_cod, JsonElement? p_datos)
    {
        lock (_almacen.Cerrojo)
        {
            // DelUsuario throws InexistenciaException for an unknown user. A code the user already
            // has is rejected, so codes stay unique per user while different users may share one.
            if (Ajuste.DelUsuario(_almacen, p_usuario_cod).Any(v_ajuste => v_ajuste.Cod == p_ajuste_cod))
            {
                throw new ParametrosIncorrectosException($"El usuario '{p_usuario_cod}' ya tiene el ajuste '{p_ajuste_cod}'.");
            }
            Ajuste v_ajuste = new() { Cod = p_ajuste_cod, Usuario_cod = p_usuario_cod, Datos = Ajuste.Guardables(p_datos) };
            _almacen.Ajustes.Add(v_ajuste);
            return Task.FromResult(new IAjustesCrea.Ajuste(v_ajuste.Cod, v_ajuste.Datos));
        }
    }
}
