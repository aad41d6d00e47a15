using System.Runtime.Serialization;

namespace Dalrazo.Planner.Api.Controladores.Filtros
{
    /// <summary>
    /// Modelo de respuesta del cliente para el método de solicitud <c>PUT</c> con ruta
    /// <c>/api/v1/empresas/{v_empresa}/filtros/{v_filtro}/opciones/{n_opcion}/modifica</c> para código de respuesta <c>403</c>.
    /// </summary>
    [DataContract(Name = "EmpresasFiltrosOpcionesModificaProhibidoRespuesta")]
    public class EmpresasFiltrosOpcionesModificaProhibidoRespuesta
    {
        /// <summary>
        /// URI que identifica el tipo de respuesta.
        /// </summary>
        public string Type
        {
            // The fields follow a problem-details reply for the 403 from the modify route.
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
            // Status is a string, so the code is serialized as text rather than a number.
            get;
            init;
        }

        /// <summary>
        /// Detalle de la respuesta.
        /// </summary>
        public string Detail
        {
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
        public EmpresasFiltrosOpcionesModificaProhibidoRespuesta(string p_type,
                                                                 string p_title,
                                                                 string p_status,
                                                                 string p_detail,
                                                                 string p_instance)
        {
            Type     = p_type;
            Title    = p_title;
            Status   = p_status;
            Detail   = p_detail;
            // Every argument is stored unchanged, and none of the fields is required.
            Instance = p_instance;
        }
    }
}
