/*
 * Gives each use-case subtask result (assign, create, get record, get list, modify) one extension
 * method, AModeloDeRespuesta, that turns it into the matching response model. Each overload only
 * forwards to the static AModeloDeRespuesta factory of its response class, so the receiver's type
 * alone decides which response is built.
 */
namespace Dalrazo.Planner.Api.Controladores.Subtareas;

using Microsoft.AspNetCore.Authorization;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Subtareas;

public static class Extensiones
{
    /// <summary>
    /// Crea una respuesta OK según el modelo del caso de usos.
    /// </summary>
    /// <param name="p_valor">Valor.</param>
    /// <returns>Modelo de respuesta.</returns>
    public static Subtareas.SubtareasAsignaOkSubtarea AModeloDeRespuesta(this Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Subtareas.ISubtareasAsigna.Subtarea p_valor)
    {
        return Subtareas.SubtareasAsignaOkSubtarea.AModeloDeRespuesta(p_valor);
    }

    public static SubtareasCreaCreadoSubtarea AModeloDeRespuesta(this Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Subtareas.ISubtareasCrea.Subtarea p_valor)
    {
        // The factory copies the fields and maps Tipo through
        // SubtareasCreaCreadoSubtareaTipoExtensiones, which throws ParametrosIncorrectosException
        // for any value other than Unica, Inicial or Diaria.
        return SubtareasCreaCreadoSubtarea.AModeloDeRespuesta(p_valor);
    }

    public static SubtareasDameFichaOkSubtarea AModeloDeRespuesta(this Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Subtareas.ISubtareasDameFicha.Subtarea p_valor)
    {
        return SubtareasDameFichaOkSubtarea.AModeloDeRespuesta(p_valor);
    }

    public static SubtareasDameListaOkSubtarea AModeloDeRespuesta(this Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Subtareas.ISubtareasDameLista.Subtarea p_valor)
    {
        return SubtareasDameListaOkSubtarea.AModeloDeRespuesta(p_valor);
    }
    
    public static SubtareasModificaOkSubtarea AModeloDeRespuesta(this Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Subtareas.ISubtareasModifica.Subtarea p_valor)
    {    
        return SubtareasModificaOkSubtarea.AModeloDeRespuesta(p_valor);
    }
    
}
