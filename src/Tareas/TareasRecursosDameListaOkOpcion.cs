/*
 * Turns one option from the task-resource list use case into a response object that can't be
 * changed after it is built. AModeloDeRespuesta copies each field of the option through the
 * constructor. The data-annotation attributes mark which fields are required and the allowed range
 * for the percentage.
 */
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Tareas;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace Dalrazo.Planner.Api.Controladores.Tareas;

[DataContract(Name = "TareasRecursosDameListaOkOpcion")]
public class TareasRecursosDameListaOkOpcion
{
    [Required]
    public int N_recurso { get; init; }

    public string Tipo { get; init; }

    [Required]
    public int N_opcion { get; init; }

    [Required]
    public string Recurso_cod { get; init; }

    [Required]
    public string Recurso_nom { get; init; }

    public string Recurso_des { get; init; }

    public string Recurso_ima { get; init; }

    /// <summary>
    /// Porcentaje must lie between 0 and 1 inclusive. DefaultValue is only metadata here, so the
    /// constructor still stores whatever value it is given.
    /// </summary>
    [Required]
    [Range(0, 1)]
    [DefaultValue(1.0)]
    public decimal Porcentaje { get; init; }

    [Required]
    public string Categoria_cod { get; init; }

    [Required]
    public string Categoria_nom { get; init; }


    public TareasRecursosDameListaOkOpcion(int p_n_recurso, string p_tipo, int p_n_opcion, string p_recurso_cod, string p_recurso_nom,
        string p_recurso_des, string p_recurso_ima, decimal p_porcentaje, string p_categoria_cod, string p_categoria_nom)
    {
        N_recurso = p_n_recurso;
        Tipo = p_tipo;
        N_opcion = p_n_opcion;
        Recurso_cod = p_recurso_cod;
        Recurso_nom = p_recurso_nom;
        Recurso_des = p_recurso_des;
        Recurso_ima = p_recurso_ima;
        Porcentaje = p_porcentaje;
        Categoria_cod = p_categoria_cod;
        Categoria_nom = p_categoria_nom;
    }

    /// <summary>
    /// A null option gives a null result rather than an exception.
    /// </summary>
    public static TareasRecursosDameListaOkOpcion AModeloDeRespuesta(ITareasRecursosDameLista.Opcion p_valor)
    {
        if (p_valor != null)
        {
            // Arguments go in the constructor's parameter order. Because many of them are strings,
            // the compiler won't catch two that are swapped.
            return new TareasRecursosDameListaOkOpcion(p_valor.N_recurso, p_valor.Tipo, p_valor.N_opcion, p_valor.Recurso_cod, p_valor.Recurso_nom,
                p_valor.Recurso_des, p_valor.Recurso_ima, p_valor.Porcentaje, p_valor.Categoria_cod, p_valor.Categoria_nom);
        }
        return null;
    }
}
