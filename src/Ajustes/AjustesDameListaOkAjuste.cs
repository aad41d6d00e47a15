using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Ajustes;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace Dalrazo.Planner.Api.Controladores.Ajustes;

/// <summary>
/// Los datos de respuesta
/// </summary>
[DataContract(Name = "AjustesDameListaOkAjuste")]
public class AjustesDameListaOkAjuste {

    #region Propiedades de salida

    /// <summary>
    /// El código
    /// </summary>
    /// <example>Wpi</example>
    [Required]
    public string Cod { get; init; }

    /// <summary>
    /// Cualesqueiera datos
    /// </summary>
    /// <example>Cualesquiera</example>
    public object Datos { get; init; }

    #endregion

    #region Constructores

    /// <summary>
    /// Inicializa una nueva instancia de la clase
    /// </summary>
    /// <param name="p_cod">El código</param>
    /// <param name="p_datos">Cualesquiera datos</param>
    public AjustesDameListaOkAjuste(string p_cod, object p_datos) {
        // No null or empty check is made here, even though Cod carries [Required]; a null code
        // reaches each list item unchanged.
        Cod = p_cod;
        // Datos keeps the caller's object reference, so every list item is written using the
        // runtime type of the data it was given.
        Datos = p_datos;
    }

    #endregion

    #region Métodos de ayuda

    /// <summary>
    /// Crea un nuevo modelo de respuesta
    /// </summary>
    /// <param name="p_valor">El valor que viene del servidor</param>
    /// <returns>El nuevo modelo de respuesta</returns>
    public static AjustesDameListaOkAjuste AModeloDeRespuesta(IAjustesDameLista.Ajuste p_valor)
        => new(p_valor.Cod, p_valor.Datos);

    #endregion

}
