using System.Runtime.Serialization;

namespace Dalrazo.Planner.Api.Controladores.Filtros
{
    /// <summary>
    /// Modelo de respuesta del cliente para el método de solicitud <c>PUT</c> con ruta
    /// <c>/api/v1/empresas/{v_empresa}/filtros/{v_filtro}/opciones/{n_opcion}/modifica</c> para código de respuesta <c>404</c>.
    /// </summary>
    [DataContract(Name = "EmpresasFiltrosOpcionesModificaNoEncontradoRespuesta")]
    public class EmpresasFiltrosOpcionesModificaNoEncontradoRespuesta
    {
        /// <summary>
        /// URI que identifica el tipo de respuesta.
        /// </summary>
        public string Type
        {
            // The field names match those of a problem-details reply for the 404 from the modify
            // route.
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
            // Status is text, not an integer, so the serialized code is a string.
            get;
            init;
        }

        /// <summary>
        /// Detalle de la respuesta.
        /// </summary>
        public string Detail
        {
            // Nothing here is Required, so any field may be left null by the caller.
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
        public EmpresasFiltrosOpcionesModificaNoEncontradoRespuesta(string p_type,
                                                                    string p_title,
                                                                    string p_status,
                                                                    string p_detail,
                                                                    string p_instance)
        {
            Type     = p_type;
            Title    = p_title;
            Status   = p_status;
            Detail   = p_detail;
            // The values are stored unchanged; no field is derived or checked.
            Instance = p_instance;
        }
    }
}
