using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;

namespace Dalrazo.Planner.Api.Controladores.Tareas
{
    /// <summary>
    /// Response model pairing a subtask code with the time it takes within the task.
    /// </summary>
    [DataContract(Name = "TareasSubtareasDameListaOkSubtarea")]
    public class TareasSubtareasDameListaOkSubtarea
    {
        /// <summary>Código de la subtarea.</summary>
        [Required]
        public string Subtarea_cod { get; init; }

        /// <summary>Tiempo de la tarea correspondiente a la subtarea.</summary>
        [Required]
        public decimal Tiempo { get; init; }

        /// <summary>
        /// Tiempo is a decimal, so a fractional value such as 0.5 keeps its exact digits in the
        /// JSON.
        /// </summary>
        public TareasSubtareasDameListaOkSubtarea(string p_subtarea_cod, decimal p_tiempo)
        {
            Subtarea_cod = p_subtarea_cod;
            Tiempo = p_tiempo;
        }

        /// <summary>Convierte un valor al modelo que se utiliza en la respuesta de la petición.</summary>
        /// <param name="p_valor">Valor que se desea convertir.</param>
        /// <returns>Valor convertido.</returns>
        public static TareasSubtareasDameListaOkSubtarea AModeloDeRespuesta(Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Tareas.ITareasSubtareasDameLista.Subtarea p_valor)
        {
            // A null p_valor throws NullReferenceException here.
            return new TareasSubtareasDameListaOkSubtarea(p_valor.Subtarea_cod, p_valor.Tiempo);
        }
    }
}
