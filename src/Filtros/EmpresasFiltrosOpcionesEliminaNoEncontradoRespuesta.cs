using System.Runtime.Serialization;

namespace Dalrazo.Planner.Api.Controladores.Filtros
{
    /// <summary>
    /// Modelo de respuesta del cliente para el método de solicitud <c>PUT</c> con las rutas
    /// <c>/api/v1/empresas/{v_empresa}/filtros/{v_filtro}/opciones/{n_opcion}/elimina</c> y
    /// <c>/api/v1/empresas/{v_empresa}/filtros/{v_filtro}/opciones/elimina</c> para código de respuesta <c>404</c>.
    /// </summary>
    [DataContract(Name = "EmpresasFiltrosOpcionesEliminaNoEncontradoRespuesta")]
    public class EmpresasFiltrosOpcionesEliminaNoEncontradoRespuesta
    {
        /// <summary>
        /// URI que identifica el tipo de respuesta.
        /// </summary>
        public string Type
        {
            // Type, Title, Status, Detail and Instance follow the field names of a problem-details
            // reply, so their names shape the JSON sent back with 404.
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
            // Status is a string here, so the code is sent as text rather than a number unless the
            // caller formats it otherwise.
            get;
            init;
        }

        /// <summary>
        /// Detalle de la respuesta.
        /// </summary>
        public string Detail
        {
            // None of these fields is marked Required, so any of them can be null in the reply.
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
        public EmpresasFiltrosOpcionesEliminaNoEncontradoRespuesta(string p_type,
                                                                   string p_title,
                                                                   string p_status,
                                                                   string p_detail,
                                                                   string p_instance)
        {
            Type     = p_type;
            Title    = p_title;
            Status   = p_status;
            Detail   = p_detail;
            // Every argument is stored as given; no field is filled in or checked when it is empty
            // or null.
            Instance = p_instance;
        }
    }
}
