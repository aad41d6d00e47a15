using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Ajustes;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace Dalrazo.Planner.Api.Controladores.Ajustes;

/// <summary>
/// Los datos de respuesta
/// </summary>
[DataContract(Name = "AjustesDameFichaOkAjuste")]
public class AjustesDameFichaOkAjuste {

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
    public AjustesDameFichaOkAjuste(string p_cod, object p_datos) {
        // No null or empty check is made here, even though Cod carries [Required]; a null code
        // passes straight into the response model.
        Cod = p_cod;
        // Datos is stored as the same reference it receives, with no conversion, so its output
        // shape depends on the runtime type that the use-case result supplies.
        Datos = p_datos;
    }

    #endregion

    #region Métodos de ayuda

    /// <summary>
    /// Crea un nuevo modelo de respuesta
    /// </summary>
    /// <param name="p_valor">El valor que viene del servidor</param>
    /// <returns>El nuevo modelo de respuesta</returns>
    public static AjustesDameFichaOkAjuste AModeloDeRespuesta(IAjustesDameFicha.Ajuste p_valor)
        => new(p_valor.Cod, p_valor.Datos);

    #endregion

}
