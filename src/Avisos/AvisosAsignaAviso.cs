/*
 * Request body for assigning an aviso, holding only the Ignorado flag. The extension unpacks that
 * flag and passes it with the aviso code to IAvisosAsigna.EjecutaAsync.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Avisos;
namespace Dalrazo.Planner.Api.Controladores.Avisos;
[DataContract(Name = "AvisosAsignaAviso")]
public class AvisosAsignaAviso
{
    [Required]
    public bool Ignorado { get; set; }
}
public static class AvisosAsignaExtensiones
{
    /// <summary>
    /// Lets the controller hand over the whole request object, while the use case itself receives
    /// only the code and the boolean.
    /// </summary>
    public static System.Threading.Tasks.Task<IAvisosAsigna.Aviso> EjecutaAsync(this IAvisosAsigna p_casoDeUso, string p_aviso_cod, AvisosAsignaAviso p_peticion)
        => p_casoDeUso.EjecutaAsync(p_aviso_cod, p_peticion.Ignorado);
}
