#pragma warning disable CA1050
namespace Dalrazo.Planner.Api.Controladores.Escenarios
{
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;
    using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Escenarios;
    
    /// <summary>
    /// Escenario de la operación 'Dame Lista'.
    /// </summary>
    /// <param name="p_cod">Código.</param>
    /// <param name="p_planificacion_cod">Código de la planificación.</param>
    /// <param name="p_nombre">Nombre.</param>
    [DataContract(Name="EscenariosDameListaOkEscenario")]
    public class EscenariosDameListaOkEscenario(string p_cod, string p_planificacion_cod, string p_nombre)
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
        /// Crea el modelo de respuesta.
        /// </summary>
        /// <param name="p_valor">Modelo a transformar.</param>
        /// <returns>Modelo de respuesta.</returns>
        public static EscenariosDameListaOkEscenario AModeloDeRespuesta(IEscenariosDameLista.Escenario p_valor)
        {
            // Only three fields go into the list item. MaxLength and Required on Nombre are not
            // checked when building this model from domain data.
            return new EscenariosDameListaOkEscenario(p_valor.Cod, p_valor.Planificacion_cod, p_valor.Nombre);
        }
    }
}
#pragma warning restore CA1050
