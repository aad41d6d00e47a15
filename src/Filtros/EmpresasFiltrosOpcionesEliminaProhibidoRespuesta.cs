using System.Runtime.Serialization;

namespace Dalrazo.Planner.Api.Controladores.Filtros
{
    /// <summary>
    /// Modelo de respuesta del cliente para el método de solicitud <c>PUT</c> con las rutas
    /// <c>/api/v1/empresas/{v_empresa}/filtros/{v_filtro}/opciones/{n_opcion}/elimina</c> y
    /// <c>/api/v1/empresas/{v_empresa}/filtros/{v_filtro}/opciones/elimina</c> para código de respuesta <c>403</c>.
    /// </summary>
    [DataContract(Name = "EmpresasFiltrosOpcionesEliminaProhibidoRespuesta")]
    public class EmpresasFiltrosOpcionesEliminaProhibidoRespuesta
    {
        /// <summary>
        /// URI que identifica el tipo de respuesta.
        /// </summary>
        public string Type
        {
            // These fields mirror a problem-details reply for 403, used by both delete routes,
            // with and without an option number.
            get;
            init;
        }

        /// <summary>
        /// Título de la respuesta.
        /// </summary>
        public string Title
        {
            get;
            init;
        }

        /// <summary>
        /// Código de estado de la respuesta.
        /// </summary>
        public string Status
        {
            // Status is kept as a string, so it is serialized as text, not as a numeric code.
            get;
            init;
        }

        /// <summary>
        /// Detalle de la respuesta.
        /// </summary>
        public string Detail
        {
            // No field carries Required, so a null detail or instance is allowed through.
            get;
            init;
        }

        /// <summary>
        /// URI que identifica la ocurrencia de la respuesta.
        /// </summary>
        public string Instance
        {
            get;
            init;
        }

        /// <summary>
        /// Inicializa el modelo con sus valores.
        /// </summary>
        /// <param name="p_type">
        /// URI que identifica el tipo de respuesta.
        /// </param>
        /// <param name="p_title">
        /// Título de la respuesta.
        /// </param>
        /// <param name="p_status">
        /// Código de estado de la respuesta.
        /// </param>
        /// <param name="p_detail">
        /// Detalle de la respuesta.
        /// </param>
        /// <param name="p_instance">
        /// URI que identifica la ocurrencia de la respuesta.
        /// </param>
        public EmpresasFiltrosOpcionesEliminaProhibidoRespuesta(string p_type,
                                                                string p_title,
                                                                string p_status,
                                                                string p_detail,
                                                                string p_instance)
        {
            Type     = p_type;
            Title    = p_title;
            Status   = p_status;
            Detail   = p_detail;
            // The constructor copies every value as is, with no defaults for null or empty text.
            Instance = p_instance;
        }
    }
}
