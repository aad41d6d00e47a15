#pragma warning disable CA1050
namespace Dalrazo.Planner.Api.Controladores.Escenarios
{
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;
    using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Escenarios;
    
    /// <summary>
    /// Escenario para la operación 'Dame Ficha'.
    /// </summary>
    /// <param name="p_cod">Código.</param>
    /// <param name="p_planificacion_cod">Código de la planificación.</param>
    /// <param name="p_nombre">Nombre.</param>
    /// <param name="p_modo_cod">Código del modo.</param>
    /// <param name="p_reglas_cod">Lista de indicadores de códigos de reglas.</param>
    [DataContract(Name="EscenariosDameFichaOkEscenario")]
    public class EscenariosDameFichaOkEscenario(string p_cod, string p_planificacion_cod, string p_nombre, string p_modo_cod, string[] p_reglas_cod)
    {
        /// <summary>
        /// Código.
        /// </summary>
        [Required]
        public string Cod
        {get; init;} = p_cod;
    
        /// <summary>
        /// Código de la planificación.
        /// </summary>
        [Required]
        public string Planificacion_cod
        {get; init;} = p_planificacion_cod;
    
        /// <summary>
        /// Nombre.
        /// </summary>
        [MaxLength(40)]
        [Required]
        public string Nombre
        {get; init;} = p_nombre;
    
        /// <summary>
        /// Código del modo.
        /// </summary>
        public string Modo_cod
        {get; init;} = p_modo_cod;
    
        /// <summary>
        /// Lista de indicadores de códigos de reglas.
        /// </summary>
        public string[] Reglas_cod
        {get; init;} = p_reglas_cod;
    
        /// <summary>
        /// Crea el modelo de respuesta.
        /// </summary>
        /// <param name="p_valor">Modelo a transformar.</param>
        /// <returns>Modelo de respuesta.</returns>
        public static EscenariosDameFichaOkEscenario AModeloDeRespuesta(IEscenariosDameFicha.Escenario p_valor)
        {
            // The rule codes are copied so the response does not share the domain's array, and
            // null stays null. No state is exposed for this operation.
            return new EscenariosDameFichaOkEscenario(p_valor.Cod, p_valor.Planificacion_cod, p_valor.Nombre, p_valor.Modo_cod, p_valor.Reglas_cod?.Select(p_valor => p_valor).ToArray());
        }
    }
}
#pragma warning restore CA1050
