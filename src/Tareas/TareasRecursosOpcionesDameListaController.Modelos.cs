using System.Runtime.Serialization;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace Dalrazo.Planner.Api.Controladores.Tareas
{
    /// <summary>
    /// Response model for one resource option of a task; same member list as the option nested in
    /// TareasRecursosDameListaOkRecurso.
    /// </summary>
    [DataContract(Name = "TareasRecursosOpcionesDameListaOkOpcion")]
    public class TareasRecursosOpcionesDameListaOkOpcion
    {
        /// <summary>Número de opción.</summary>
        [Required]
        public int N_opcion { get; init; }

        /// <summary>Recurso.</summary>
        [Required]
        public string Recurso_cod { get; init; }

        /// <summary>Nombre del recurso.</summary>
        [Required]
        public string Recurso_nom { get; init; }

        /// <summary>Descripción del recurso.</summary>
        public string Recurso_des { get; init; }

        /// <summary>Imagen del recurso.</summary>
        public string Recurso_ima { get; init; }

        /// <summary>Porcentaje del recurso que se tiene en cuenta.</summary>
        [Required]
        [Range(0, 1)]
        [DefaultValue(1.0)]
        public decimal Porcentaje { get; init; }

        /// <summary>Categoría.</summary>
        [Required]
        public string Categoria_cod { get; init; }

        /// <summary>Nombre de la categoria.</summary>
        [Required]
        public string Categoria_nom { get; init; }

        /// <summary>
        /// Porcentaje is taken as received; the declared range of 0 to 1 and the default of 1.0
        /// only describe the contract.
        /// </summary>
        public TareasRecursosOpcionesDameListaOkOpcion(int p_n_opcion, string p_recurso_cod, string p_recurso_nom, string p_recurso_des, string p_recurso_ima, decimal p_porcentaje, string p_categoria_cod, string p_categoria_nom)
        {
            N_opcion = p_n_opcion;
            Recurso_cod = p_recurso_cod;
            Recurso_nom = p_recurso_nom;
            Recurso_des = p_recurso_des;
            Recurso_ima = p_recurso_ima;
            Porcentaje = p_porcentaje;
            Categoria_cod = p_categoria_cod;
            Categoria_nom = p_categoria_nom;
        }

        /// <summary>Convierte un valor al modelo que se utiliza en la respuesta de la petición.</summary>
        /// <param name="p_valor">Valor que se desea convertir.</param>
        /// <returns>Valor convertido.</returns>
        public static TareasRecursosOpcionesDameListaOkOpcion AModeloDeRespuesta(Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Tareas.ITareasRecursosOpcionesDameLista.Opcion p_valor)
        {
            // Unlike the nested option converter this one has no null branch, so a null p_valor
            // throws.
            return new TareasRecursosOpcionesDameListaOkOpcion(p_valor.N_opcion, p_valor.Recurso_cod, p_valor.Recurso_nom, p_valor.Recurso_des, p_valor.Recurso_ima, p_valor.Porcentaje, p_valor.Categoria_cod, p_valor.Categoria_nom);
        }
    }
}
