#pragma warning disable CA1050
namespace Dalrazo.Planner.Api.Controladores.Escenarios
{
    using System.Runtime.Serialization;
    
    /// <summary>
    /// Respuesta 'No encontrado'.
    /// </summary>
    /// <param name="p_type">Identificador del tipo.</param>
    /// <param name="p_title">Título.</param>
    /// <param name="p_status">Código de estado de la respuesta HTTP.</param>
    /// <param name="p_detail">Detalle.</param>
    /// <param name="p_instance">Identificador de la ocurrencia.</param>
    [DataContract(Name="EscenariosEliminaNoEncontradoRespuesta")]
    public class EscenariosEliminaNoEncontradoRespuesta(string p_type, string p_title, string p_status, string p_detail, string p_instance)
    {
        /// <summary>
        /// Identificador del tipo.
        /// </summary>
        public string Type
        {get; init;} = p_type;
    
        /// <summary>
        /// Título.
        /// </summary>
        public string Title
        {get; init;} = p_title;
    
        /// <summary>
        /// Código de estado de la respuesta HTTP.
        /// </summary>
        public string Status
        {get; init;} = p_status;
    
        /// <summary>
        /// Detalle.
        /// </summary>
        public string Detail
        {get; init;} = p_detail;
    
        /// <summary>
        /// Identificador de la ocurrencia.
        /// </summary>
        public string Instance
        {get; init;} = p_instance;
    }
}
#pragma warning restore CA1050
