#pragma warning disable CA1050
namespace Dalrazo.Planner.Api.Controladores.Escenarios
{
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;
    using System.Text.Json.Serialization;
    using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Escenarios;
    
    /// <summary>
    /// Escenario para la operación 'Asigna'.
    /// </summary>
    /// <param name="p_cod">Código.</param>
    /// <param name="p_planificacion_cod">Código de la planificación.</param>
    /// <param name="p_nombre">Nombre.</param>
    /// <param name="p_modo_cod">Código del modo.</param>
    /// <param name="p_reglas_cod">Lista de indicadores de códigos de reglas.</param>
    /// <param name="p_estado">Estado.</param>
    [DataContract(Name="EscenariosAsignaOkEscenario")]
    public class EscenariosAsignaOkEscenario(string p_cod, string p_planificacion_cod, string p_nombre, string p_modo_cod, string[] p_reglas_cod, EscenariosAsignaOkEscenario.EscenariosAsignaOkEscenarioEstado p_estado)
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
        /// Estado.
        /// </summary>
        [Required]
        public EscenariosAsignaOkEscenario.EscenariosAsignaOkEscenarioEstado Estado
        {get; init;} = p_estado;
    
        /// <summary>
        /// Crea el modelo de respuesta.
        /// </summary>
        /// <param name="p_valor">Modelo a transformar.</param>
        /// <returns>Modelo de respuesta.</returns>
        public static EscenariosAsignaOkEscenario AModeloDeRespuesta(IEscenariosAsigna.Escenario p_valor)
        {
            // The rule codes are copied into a new array, keeping null as null. The state goes
            // through the enum mapper below, which throws for values it does not know.
            return new EscenariosAsignaOkEscenario(p_valor.Cod, p_valor.Planificacion_cod, p_valor.Nombre, p_valor.Modo_cod, p_valor.Reglas_cod?.Select(p_valor => p_valor).ToArray(), EscenariosAsignaOkEscenarioEstadoExtensiones.AModeloDeRespuesta(p_valor.Estado));
        }
    
        /// <summary>
        /// Estado.
        /// </summary>
        [DataContract(Name="EscenariosAsignaOkEscenarioEscenariosAsignaOkEscenarioEstado")]
        [JsonConverter(typeof(JsonStringEnumMemberConverter))]
        public enum EscenariosAsignaOkEscenarioEstado
        {
            /// <summary>
            /// Planificando.
            /// </summary>
            [EnumMember(Value="Planificando")]
            Planificando,
        
            /// <summary>
            /// Planificado.
            /// </summary>
            [EnumMember(Value="Planificado")]
            Planificado,
        
            /// <summary>
            /// Aplicando.
            /// </summary>
            [EnumMember(Value="Aplicando")]
            Aplicando,
        }
    
        /// <summary>
        /// Extensiones para la clase 'EscenariosAsignaOkEscenarioEstado'.
        /// </summary>
        public static class EscenariosAsignaOkEscenarioEstadoExtensiones
        {
            /// <summary>
            /// Crea el modelo de respuesta.
            /// </summary>
            /// <param name="p_valor">Modelo a transformar.</param>
            /// <returns>Modelo de respuesta.</returns>
            public static EscenariosAsignaOkEscenarioEstado AModeloDeRespuesta(IEscenariosAsigna.Escenario.EscenarioEstado p_valor)
            {
                // Each domain state maps by name to the response enum. Any other value, such as a
                // state added in the domain but not here, throws ParametrosIncorrectosException,
                // so new states must be added to both enums.
                return p_valor switch
                {
                    IEscenariosAsigna.Escenario.EscenarioEstado.Planificando => EscenariosAsignaOkEscenarioEstado.Planificando,
                    IEscenariosAsigna.Escenario.EscenarioEstado.Planificado => EscenariosAsignaOkEscenarioEstado.Planificado,
                    IEscenariosAsigna.Escenario.EscenarioEstado.Aplicando => EscenariosAsignaOkEscenarioEstado.Aplicando,
                    _ => throw new Dalrazo.CasosDeUso.Excepciones.ParametrosIncorrectosException()
                };
            }
    
            /// <summary>
            /// Crea el modelo de respuesta.
            /// </summary>
            /// <param name="p_valor">Modelo a transformar.</param>
            /// <returns>Modelo de respuesta.</returns>
            public static EscenariosAsignaOkEscenarioEstado? AModeloDeRespuesta(IEscenariosAsigna.Escenario.EscenarioEstado? p_valor)
            {
                // The nullable overload lets a missing state pass through as null; only non-null
                // values reach the switch and can throw.
                if(p_valor == null)
                    return null;
                return p_valor switch
                {
                    IEscenariosAsigna.Escenario.EscenarioEstado.Planificando => EscenariosAsignaOkEscenarioEstado.Planificando,
                    IEscenariosAsigna.Escenario.EscenarioEstado.Planificado => EscenariosAsignaOkEscenarioEstado.Planificado,
                    IEscenariosAsigna.Escenario.EscenarioEstado.Aplicando => EscenariosAsignaOkEscenarioEstado.Aplicando,
                    _ => throw new Dalrazo.CasosDeUso.Excepciones.ParametrosIncorrectosException()
                };
            }
        }
    }
}
#pragma warning restore CA1050
