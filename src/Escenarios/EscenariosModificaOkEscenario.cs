#pragma warning disable CA1050
namespace Dalrazo.Planner.Api.Controladores.Escenarios
{
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;
    using System.Text.Json.Serialization;
    using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Escenarios;
    
    /// <summary>
    /// Escenario para la operación 'Modifica'.
    /// </summary>
    /// <param name="p_cod">Código.</param>
    /// <param name="p_planificacion_cod">Código de la planificación.</param>
    /// <param name="p_nombre">Nombre.</param>
    /// <param name="p_modo_cod">Código del modo.</param>
    /// <param name="p_reglas_cod">Lista de indicadores de códigos de reglas.</param>
    /// <param name="p_estado">Estado.</param>
    [DataContract(Name="EscenariosModificaOkEscenario")]
    public class EscenariosModificaOkEscenario(string p_cod, string p_planificacion_cod, string p_nombre, string p_modo_cod, string[] p_reglas_cod, EscenariosModificaOkEscenario.EscenariosModificaOkEscenarioEstado p_estado)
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
        public EscenariosModificaOkEscenario.EscenariosModificaOkEscenarioEstado Estado
        {get; init;} = p_estado;
    
        /// <summary>
        /// Crea el modelo de respuesta.
        /// </summary>
        /// <param name="p_valor">Modelo a transformar.</param>
        /// <returns>Modelo de respuesta.</returns>
        public static EscenariosModificaOkEscenario AModeloDeRespuesta(IEscenariosModifica.Escenario p_valor)
        {
            // Same mapping as for Asigna: the rule codes are copied with null kept, and an unknown
            // state throws ParametrosIncorrectosException. The two enum mappers must be kept in
            // line with the domain enum.
            return new EscenariosModificaOkEscenario(p_valor.Cod, p_valor.Planificacion_cod, p_valor.Nombre, p_valor.Modo_cod, p_valor.Reglas_cod?.Select(p_valor => p_valor).ToArray(), EscenariosModificaOkEscenarioEstadoExtensiones.AModeloDeRespuesta(p_valor.Estado));
        }
    
        /// <summary>
        /// Estado.
        /// </summary>
        [DataContract(Name="EscenariosModificaOkEscenarioEscenariosModificaOkEscenarioEstado")]
        [JsonConverter(typeof(JsonStringEnumMemberConverter))]
        public enum EscenariosModificaOkEscenarioEstado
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
        /// Extensiones para la clase 'EscenariosModificaOkEscenarioEstado'.
        /// </summary>
        public static class EscenariosModificaOkEscenarioEstadoExtensiones
        {
            /// <summary>
            /// Crea el modelo de respuesta.
            /// </summary>
            /// <param name="p_valor">Modelo a transformar.</param>
            /// <returns>Modelo de respuesta.</returns>
            public static EscenariosModificaOkEscenarioEstado AModeloDeRespuesta(IEscenariosModifica.Escenario.EscenarioEstado p_valor)
            {
                // The response enum serialises through the EnumMember values, so renaming a member
                // here does not change the JSON text, but adding one requires both the case here
                // and the attribute.
                return p_valor switch
                {
                    IEscenariosModifica.Escenario.EscenarioEstado.Planificando => EscenariosModificaOkEscenarioEstado.Planificando,
                    IEscenariosModifica.Escenario.EscenarioEstado.Planificado => EscenariosModificaOkEscenarioEstado.Planificado,
                    IEscenariosModifica.Escenario.EscenarioEstado.Aplicando => EscenariosModificaOkEscenarioEstado.Aplicando,
                    _ => throw new Dalrazo.CasosDeUso.Excepciones.ParametrosIncorrectosException()
                };
            }
    
            /// <summary>
            /// Crea el modelo de respuesta.
            /// </summary>
            /// <param name="p_valor">Modelo a transformar.</param>
            /// <returns>Modelo de respuesta.</returns>
            public static EscenariosModificaOkEscenarioEstado? AModeloDeRespuesta(IEscenariosModifica.Escenario.EscenarioEstado? p_valor)
            {
                // A null state is returned as null rather than passed to the switch, where it
                // would match no case and throw.
                if(p_valor == null)
                    return null;
                return p_valor switch
                {
                    IEscenariosModifica.Escenario.EscenarioEstado.Planificando => EscenariosModificaOkEscenarioEstado.Planificando,
                    IEscenariosModifica.Escenario.EscenarioEstado.Planificado => EscenariosModificaOkEscenarioEstado.Planificado,
                    IEscenariosModifica.Escenario.EscenarioEstado.Aplicando => EscenariosModificaOkEscenarioEstado.Aplicando,
                    _ => throw new Dalrazo.CasosDeUso.Excepciones.ParametrosIncorrectosException()
                };
            }
        }
    }
}
#pragma warning restore CA1050
