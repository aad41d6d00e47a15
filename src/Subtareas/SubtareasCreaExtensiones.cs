/*
 * Lets a controller hand a create-subtask request body to the ISubtareasCrea use case by unpacking
 * its fields into EjecutaAsync.
 */
namespace Dalrazo.Planner.Api.Controladores.Subtareas;

using Microsoft.AspNetCore.Authorization;
using System.Threading.Tasks;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Subtareas;

public static class SubtareasCreaExtensiones
{
    public static Task<ISubtareasCrea.Subtarea> EjecutaAsync(this Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Subtareas.ISubtareasCrea p_casoDeUso, string p_configuracion_cod, SubtareasCreaSubtarea p_peticion)
    {
        // Tipo is converted while the arguments are evaluated, so an undefined value throws before
        // the use case runs.
        return p_casoDeUso.EjecutaAsync(p_configuracion_cod, p_peticion.Nombre, p_peticion.Ajustable, SubtareasCreaSubtarea.SubtareasCreaSubtareaTipoExtensiones.AModeloDeCasoDeUso(p_peticion.Tipo), p_peticion.Datos_extra);
    }
}
