using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Planificaciones;
using Dalrazo.Jsons.Conversores;
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Runtime.Serialization;
using System.Text.Json.Serialization;
using System.Threading.Tasks;

namespace Dalrazo.Planner.Api.Controladores.Planificaciones;

// POST /empresas/{empresa_cod}/planificaciones

#region Peticion

/// <summary>
/// Planificación
/// </summary>
[DataContract(Name="PlanificacionesCreaPlanificacion")]
public class PlanificacionesCreaPlanificacion {

    /// <summary>
    /// Nombre
    /// </summary>
    [Required, MaxLength(40)]
    public string Nombre { get; set; }

    /// <summary>
    /// Inicio
    /// </summary>
    [Required, JsonConverter(typeof(ConversorDate))]
    public DateTime Inicio { get; set; }

    /// <summary>
    /// Fin
    /// </summary>
    [Required, JsonConverter(typeof(ConversorDate))]
    public DateTime Fin { get; set; }

    /// <summary>
    /// Filtros que pueden cumplir las tareas
    /// </summary>
    [Required]
    public Filtro[] Filtros { get; set; }

    /// <summary>
    /// Filtro que pueden cumplir las tareas
    /// </summary>
    [DataContract(Name="PlanificacionesCreaPlanificacionFiltro")]
    public class Filtro {

        /// <summary>
        /// Código de filtro
        /// </summary>
        [Required]
        public string Filtro_cod { get; set; }

        /// <summary>
        /// Valores para el filtro
        /// </summary>
        [Required]
        public PlanificacionesCreaPlanificacion.Filtro.Valor[] Valores { get; set; }

        /// <summary>
        /// Valor para el filtro
        /// </summary>
        [DataContract(Name="PlanificacionesCreaPlanificacionFiltroValor")]
        public class Valor {

            /// <summary>
            /// Campos
            /// </summary>
            [Required]
            public object[] Campos { get; set; }

            /// <summary>
            /// A modelo de caso de uso
            /// </summary>
            public static IPlanificacionesCrea.Filtro.Valor AModeloDeCasoDeUso(PlanificacionesCreaPlanificacion.Filtro.Valor p_valor) => new IPlanificacionesCrea.Filtro.Valor(p_valor.Campos);

        }

        /// <summary>
        /// A modelo de caso de uso
        /// </summary>
        public static IPlanificacionesCrea.Filtro AModeloDeCasoDeUso(PlanificacionesCreaPlanificacion.Filtro p_valor) => new IPlanificacionesCrea.Filtro(p_valor.Filtro_cod, p_valor.Valores.Select(p_valor_Valores_sub => PlanificacionesCreaPlanificacion.Filtro.Valor.AModeloDeCasoDeUso(p_valor_Valores_sub)).ToArray());

    }

}

/// <summary>
/// Extensiones
/// </summary>
public static class PlanificacionesCreaExtensiones {

    /// <summary>
    /// Ejecuta
    /// </summary>
    public static Task<IPlanificacionesCrea.Planificacion> EjecutaAsync(this IPlanificacionesCrea p_casoDeUso, string p_empresa_cod, PlanificacionesCreaPlanificacion p_peticion) => p_casoDeUso.EjecutaAsync(p_empresa_cod, p_peticion.Nombre, DateOnly.FromDateTime(p_peticion.Inicio), DateOnly.FromDateTime(p_peticion.Fin), p_peticion.Filtros.Select(p_peticion_Filtros_sub => PlanificacionesCreaPlanificacion.Filtro.AModeloDeCasoDeUso(p_peticion_Filtros_sub)).ToArray());

}

#endregion
