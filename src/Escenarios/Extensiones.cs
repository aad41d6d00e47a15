#pragma warning disable CA1050
namespace Dalrazo.Planner.Api.Controladores.Escenarios
{
    using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Escenarios;
    
    /// <summary>
    /// Extensiones.
    /// </summary>
    public static class Extensiones
    {
        /// <summary>
        /// Crea el modelo de respuesta.
        /// </summary>
        /// <param name="p_valor">Modelo a transformar.</param>
        /// <returns>Modelo de respuesta.</returns>
        public static EscenariosCreaCreadoEscenario AModeloDeRespuesta(this IEscenariosCrea.Escenario p_valor)
        {
            // These extension methods let the controller call one overloaded name. The compiler
            // chooses the response model from the static type of each use case's result.
            return EscenariosCreaCreadoEscenario.AModeloDeRespuesta(p_valor);
        }
    
        /// <summary>
        /// Crea el modelo de respuesta.
        /// </summary>
        /// <param name="p_valor">Modelo a transformar.</param>
        /// <returns>Modelo de respuesta.</returns>
        public static EscenariosDameFichaOkEscenario AModeloDeRespuesta(this IEscenariosDameFicha.Escenario p_valor)
        {
            // This one forwards to the Dame Ficha model.
            return EscenariosDameFichaOkEscenario.AModeloDeRespuesta(p_valor);
        }
    
        /// <summary>
        /// Crea el modelo de respuesta.
        /// </summary>
        /// <param name="p_valor">Modelo a transformar.</param>
        /// <returns>Modelo de respuesta.</returns>
        public static EscenariosDameListaOkEscenario AModeloDeRespuesta(this IEscenariosDameLista.Escenario p_valor)
        {
            // This one is used per item by the list action.
            return EscenariosDameListaOkEscenario.AModeloDeRespuesta(p_valor);
        }
    
        /// <summary>
        /// Crea el modelo de respuesta.
        /// </summary>
        /// <param name="p_valor">Modelo a transformar.</param>
        /// <returns>Modelo de respuesta.</returns>
        public static EscenariosModificaOkEscenario AModeloDeRespuesta(this IEscenariosModifica.Escenario p_valor)
        {
            // This one is only used by the full-model branch of Modifica; the json-patch branch
            // does not map its result.
            return EscenariosModificaOkEscenario.AModeloDeRespuesta(p_valor);
        }
    
        /// <summary>
        /// Crea el modelo de respuesta.
        /// </summary>
        /// <param name="p_valor">Modelo a transformar.</param>
        /// <returns>Modelo de respuesta.</returns>
        public static EscenariosAsignaOkEscenario AModeloDeRespuesta(this IEscenariosAsigna.Escenario p_valor)
        {
            // This one forwards to the Asigna model, whose state mapper can throw for unknown
            // states.
            return EscenariosAsignaOkEscenario.AModeloDeRespuesta(p_valor);
        }
    }
}
#pragma warning restore CA1050
