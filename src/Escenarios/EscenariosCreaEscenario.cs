#pragma warning disable CA1050
namespace Dalrazo.Planner.Api.Controladores.Escenarios
{
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;
    
    /// <summary>
    /// Datos del escenario para la operación 'Crea'.
    /// </summary>
    [DataContract(Name="EscenariosCreaEscenario")]
    public class EscenariosCreaEscenario
    {
        /// <summary>
        /// Nombre.
        /// </summary>
        [MaxLength(40)]
        [Required]
        public string Nombre { get;set; }
    
        /// <summary>
        /// Código del modo.
        /// </summary>
        public string Modo_cod { get;set; }
    
        /// <summary>
        /// Lista de indicadores de códigos de reglas.
        /// </summary>
        public string[] Reglas_cod { get;set; }
    }
}
#pragma warning restore CA1050
