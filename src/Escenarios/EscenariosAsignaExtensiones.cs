#pragma warning disable CA1050
namespace Dalrazo.Planner.Api.Controladores.Escenarios
{
    using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Escenarios;
    
    /// <summary>
    /// Extensiones para la clase 'EscenariosAsigna*'.
    /// </summary>
    public static class EscenariosAsignaExtensiones
    {
        /// <summary>
        /// Obtiene los resultados del caso de uso.
        /// </summary>
        /// <param name="p_casoDeUso">Caso de uso.</param>
        /// <param name="p_escenario_cod">Código del escenario.</param>
        /// <param name="p_peticion">Datos del escenario.</param>
        /// <returns>Resultado.</returns>
        public static Task<IEscenariosAsigna.Escenario> EjecutaAsync(this IEscenariosAsigna p_casoDeUso, string p_escenario_cod, EscenariosAsignaEscenario p_peticion)
        {
            // A null rule list stays null, while an empty list stays empty; the use case sees the
            // difference. The Select/ToArray passes on a new array, so later changes to the
            // request body's array do not reach the use case.
            return p_casoDeUso.EjecutaAsync(p_escenario_cod, p_peticion.Nombre, p_peticion.Modo_cod, p_peticion.Reglas_cod?.Select(p_valor => p_valor).ToArray());
        }
    }
}
#pragma warning restore CA1050
