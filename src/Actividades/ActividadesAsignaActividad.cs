using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;

using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades;
using Tarea = Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades.IActividadesAsigna.ActividadTarea;

namespace Dalrazo.Planner.Api.Controladores.Actividades;

/// <summary>
/// Esta clase implementa el contrato de datos necesario para realizar peticiones
/// de asignación de actividades a tareas específicas.
/// <para>
/// NO MODIFICARLA. Las clases con el atributo [DataContract] no pueden contener
/// variables de instancia con la palabra reservada readonly puesto que el DataContractSerializer
/// de Microsoft no puede establecer valores en ellas mediante Reflection.
/// </para>
/// </summary>
[DataContract (Name = "ActividadesAsignaActividad")]
public class ActividadesAsignaActividad
{
    #region PROPIEDADES PUBLICAS
    /// <summary>
    /// Identificador único textual de la actividad siguiente a la que se encuentra
    /// programada la actividad especificada en la petición.
    /// </summary>
    public string? Siguiente_cod { get; set; }


    /// <summary>
    /// Identificador único textual de la actividad anterior a la que se encuentra
    /// programada la actividad especificada en la petición.
    /// </summary>
    public string? Previa_cod { get; set; }


    /// <summary>
    /// Establece si la asignación de la actividad especificada debe marcar
    /// dicha actividad como subcontratada. Si una actividad está marcada como
    /// subcontratada, el planificador no usará este registro para contabilizar
    /// el tiempo empleado en su resolución.
    /// </summary>
    [Required]
    public bool Subcontratada { get; set; }


    /// <summary>
    /// Establece si la asignación de la actividad especificada debe marcar
    /// dicha actividad como bloqueada. Si una actividad está marcada como
    /// bloqueada, no se iniciará ningún proceso automático que altere sus
    /// fechas de inicio o fin previstas ni sus dependencias. Normalmente
    /// se usa junto a las propiedades Inicio_min, Inicio_max, Fin_min
    /// y Fin_max para introducir bloqueos de fecha mínimas o máximas.
    /// </summary>
    [Required]
    public bool Bloqueada { get; set; }


    /// <summary>
    /// Fecha mínima en la que la actividad especificada debe de iniciarse.
    /// </summary>
    public DateTime? Inicio_min { get; set; }


    /// <summary>
    /// Fecha máxima en la que la actividad especificada debe de iniciarse.
    /// </summary>
    public DateTime? Inicio_max { get; set; }


    /// <summary>
    /// Fecha mínima en la que la actividad especificada de ser finalizada.
    /// </summary>
    public DateTime? Fin_min { get; set; }


    /// <summary>
    /// Fecha máxima en la que la actividad especificada debe de ser finalizada.
    /// </summary>
    public DateTime? Fin_max { get; set; }


    /// <summary>
    /// Información de la trarea a la que se encuentra asociada la actividad
    /// especificada en la petición.
    /// </summary>
    public ActividadesAsignaActividadTarea? Tarea { get; set; }
    #endregion

    #region CLASES
    /// <summary>
    /// Información del contrato de datos correspondiente a la tarea a la
    /// que se encuentra asociada la actividad especificada en la petición.
    /// </summary>
    [DataContract (Name = "ActividadesAsignaActividadActividadesAsignaActividadTarea")]
    public class ActividadesAsignaActividadTarea
    {
        #region PROPIEDADES PUBLICAS
        /// <summary>
        /// Nombre representativo de la tarea a la que pertenece la actividad especificada
        /// en la petición. Puesto que el nombre será usado tanto en la propia aplicación
        /// como en reportes externos, el tamaño máximo permitido es de 40 caracteres.
        /// </summary>
        [Required]
        [MaxLength (40)]
        public string Nombre { get; set; }


        /// <summary>
        /// Descripción de la tarea a la que pertenece la actividad especificada
        /// en la petición. Puesto que la descripción será usada tanto en la
        /// propia aplicación como en reportes externos, el tamaño máximo permitido
        /// es de 40 caracteres.
        /// </summary>
        [MaxLength (40)]
        public string? Descripcion { get; set; }


        /// <summary>
        /// Imagen adjunta con información visual de la tarea a la que
        /// pertenece la actividad especificada en la petición.
        /// </summary>
        public string? Imagen { get; set; }


        /// <summary>
        /// Código textual asociado a la categoría a la que pertenece
        /// la tarea de la actividad especificada en la petición.
        /// </summary>
        [Required]
        public string Categoria_cod { get; set; }


        /// <summary>
        /// Fecha en la que se creó la tarea a la que pertenece la
        /// actividad especificada en la petición.
        /// </summary>
        [Required]
        public DateTime Creacion { get; set; }


        /// <summary>
        /// Fecha límite en la que la tarea a la que pertenece la
        /// actividad especificada en la petición debe de completarse.
        /// </summary>
        public DateTime? Plazo { get; set; }


        /// <summary>
        /// Indica si la tarea a la que pertenece la actividad especificada
        /// en la petición está marcada como subcontratada. Si una tarea está
        /// marcada como subcontratada, el planificador no usará este registro
        /// para contabilizar el tiempo empleado en su resolución.
        /// </summary>
        [Required]
        public bool Subcontratada { get; set; }


        /// <summary>
        /// Diccionario con información arbitraria que relacional claves textuales
        /// con valores textuales de información de extra relacionada con la tarea
        /// a la que pertenece la actividad especificada en la petición.
        /// </summary>
        public Dictionary<string, string>? Datos_extra { get; set; }
        #endregion

        #region METODOS PUBLICOS ESTATICOS
        /// <summary>
        /// Convierte una instancia de esta clase en una instancia del contrato
        /// equivalente usado por los casos de uso.
        /// </summary>
        /// <param name="p_valor">Instancia del contrato de datos.</param>
        /// <returns>Instancia del contrato de datos del caso de uso o nulo.</returns>
        public static Tarea? AModeloDeCasoDeUso (ActividadesAsignaActividadTarea? p_valor)
            =>p_valor != null
                ? new (
                        p_valor.Nombre,
                        p_valor.Descripcion,
                        p_valor.Imagen,
                        p_valor.Categoria_cod,
                        p_valor.Creacion,
                        p_valor.Plazo,
                        p_valor.Subcontratada,
                        p_valor.Datos_extra
                     )
                : null;
        #endregion
    }
    #endregion
}
