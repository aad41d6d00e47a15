/*
 * Turns one planificacion record from the listing use case into a response model for
 * serialization. AModeloDeRespuesta is the entry point: it copies the scalar fields, turns the two
 * date values into DateTime at midnight, maps the state enum through the nested extensions class,
 * and converts each filter, and each value inside it, through their own AModeloDeRespuesta
 * methods. Every object in the graph is built through its constructor and exposes init-only
 * properties, so the response is fixed once mapped. A null filter or value collection in the
 * source makes the Select calls throw ArgumentNullException.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Planificaciones;
using Dalrazo.CasosDeUso.Excepciones;
using Dalrazo.Jsons.Conversores;
using System.Text.Json.Serialization;

namespace Dalrazo.Planner.Api.Controladores.Planificaciones
{
    [DataContract(Name = "PlanificacionesDameListaOkPlanificacion")]
    public class
        PlanificacionesDameListaOkPlanificacion
    {
        [Required] public string Cod { get; init; }

        [Required] public string Empresa_cod { get; init; }

        [Required] public string Configuracion_cod { get; init; }

        [Required] public string Configuracion_nom { get; init; }

        /// <summary>
        /// The 40-character limit is metadata only; neither the constructor nor AModeloDeRespuesta
        /// checks the length of Nombre.
        /// </summary>
        [Required] [MaxLength(40)] public string Nombre { get; init; }

        [Required] public int Cantidad_tareas { get; init; }

        /// <summary>
        /// Inicio and Fin are written through ConversorDate; when built by AModeloDeRespuesta their
        /// time part is always midnight.
        /// </summary>
        [Required]
        [JsonConverter(typeof(ConversorDate))]
        public DateTime Inicio { get; init; }

        [Required]
        [JsonConverter(typeof(ConversorDate))]
        public DateTime Fin { get; init; }

        /// <summary>
        /// Cargada, Aplicada and Escenario_cod are optional and pass through the mapper unchanged,
        /// null included.
        /// </summary>
        public DateTime? Cargada { get; init; }

        public DateTime? Aplicada { get; init; }

        public string? Escenario_cod { get; init; }

        [Required] public PlanificacionesDameListaOkPlanificacionEstado Estado { get; init; }

        [Required] public Filtro[] Filtros { get; init; }

        public PlanificacionesDameListaOkPlanificacion(string p_cod, string p_empresa_cod, string p_configuracion_cod,
            string p_configuracion_nom, string p_nombre, int p_cantidad_tareas, DateTime p_inicio, DateTime p_fin,
            DateTime? p_cargada, DateTime? p_aplicada, string? p_escenario_cod,
            PlanificacionesDameListaOkPlanificacionEstado p_estado, Filtro[] p_filtros)
        {
            this.Cod = p_cod;
            this.Empresa_cod = p_empresa_cod;
            this.Configuracion_cod = p_configuracion_cod;
            this.Configuracion_nom = p_configuracion_nom;
            this.Nombre = p_nombre;
            this.Cantidad_tareas = p_cantidad_tareas;
            this.Inicio = p_inicio;
            this.Fin = p_fin;
            this.Cargada = p_cargada;
            this.Aplicada = p_aplicada;
            this.Escenario_cod = p_escenario_cod;
            this.Estado = p_estado;
            this.Filtros = p_filtros;
        }

        /// <summary>
        /// Builds the whole response graph from the use-case model. ToDateTime(TimeOnly.MinValue)
        /// turns a date into that same date at 00:00:00 with unspecified kind, so no time-zone
        /// shift is applied. Filters are mapped in source order into a new array, and an empty
        /// source gives an empty array.
        /// </summary>
        public static PlanificacionesDameListaOkPlanificacion AModeloDeRespuesta(
            IPlanificacionesDameLista.Planificacion p_valor)
        {
            return new PlanificacionesDameListaOkPlanificacion(p_valor.Cod, p_valor.Empresa_cod,
                p_valor.Configuracion_cod, p_valor.Configuracion_nom, p_valor.Nombre, p_valor.Cantidad_tareas,
                p_valor.Inicio.ToDateTime(TimeOnly.MinValue), p_valor.Fin.ToDateTime(TimeOnly.MinValue),
                p_valor.Cargada, p_valor.Aplicada, p_valor.Escenario_cod,
                PlanificacionesDameListaOkPlanificacionEstadoExtensiones.AModeloDeRespuesta(p_valor.Estado),
                p_valor.Filtros.Select(p_valor_Filtros_sub => Filtro.AModeloDeRespuesta(p_valor_Filtros_sub)).ToArray());
        }

        /// <summary>
        /// Translates the use-case state enum into the response enum member by member, so a state
        /// added on either side needs a new case here.
        /// </summary>
        public static class PlanificacionesDameListaOkPlanificacionEstadoExtensiones
        {
            public static PlanificacionesDameListaOkPlanificacionEstado AModeloDeRespuesta(
                IPlanificacionesDameLista.Planificacion.PlanificacionEstado p_valor)
            {
                // Each of the four known states maps to the member of the same name; a value
                // outside them, such as an integer cast to the enum, falls through to the
                // exception.
                switch (p_valor)
                {
                    case IPlanificacionesDameLista.Planificacion.PlanificacionEstado.Cargando:
                        return PlanificacionesDameListaOkPlanificacionEstado.Cargando;

                    case IPlanificacionesDameLista.Planificacion.PlanificacionEstado.SinAplicar:
                        return PlanificacionesDameListaOkPlanificacionEstado.SinAplicar;

                    case IPlanificacionesDameLista.Planificacion.PlanificacionEstado.Aplicando:
                        return PlanificacionesDameListaOkPlanificacionEstado.Aplicando;

                    case IPlanificacionesDameLista.Planificacion.PlanificacionEstado.Aplicada:
                        return PlanificacionesDameListaOkPlanificacionEstado.Aplicada;
                }

                throw new ParametrosIncorrectosException();
            }

            /// <summary>
            /// Nullable variant: null maps to null instead of throwing, and a present value follows
            /// the same four-way mapping as the overload above.
            /// </summary>
            public static PlanificacionesDameListaOkPlanificacionEstado? AModeloDeRespuesta(
                IPlanificacionesDameLista.Planificacion.PlanificacionEstado? p_valor)
            {
                if (!p_valor.HasValue)
                    return null;

                switch (p_valor.Value)
                {
                    case IPlanificacionesDameLista.Planificacion.PlanificacionEstado.Cargando:
                        return PlanificacionesDameListaOkPlanificacionEstado.Cargando;

                    case IPlanificacionesDameLista.Planificacion.PlanificacionEstado.SinAplicar:
                        return PlanificacionesDameListaOkPlanificacionEstado.SinAplicar;

                    case IPlanificacionesDameLista.Planificacion.PlanificacionEstado.Aplicando:
                        return PlanificacionesDameListaOkPlanificacionEstado.Aplicando;

                    case IPlanificacionesDameLista.Planificacion.PlanificacionEstado.Aplicada:
                        return PlanificacionesDameListaOkPlanificacionEstado.Aplicada;
                }

                throw new ParametrosIncorrectosException();
            }
        }

        /// <summary>
        /// A filter of the planificacion, holding its code and its rows of values, mapped from the
        /// use-case filter by AModeloDeRespuesta, which keeps the order of the rows.
        /// </summary>
        [DataContract(Name = "PlanificacionesDameListaOkPlanificacionFiltro")]
        public class Filtro
        {
            [Required]
            public string Filtro_cod { get; init; }

            [Required]
            public Valor[] Valores { get; init; }

            public Filtro(string p_filtro_cod, Valor[] p_valores)
            {
                Filtro_cod = p_filtro_cod;
                Valores = p_valores;
            }

            public static Filtro AModeloDeRespuesta(
                IPlanificacionesDameLista.Planificacion.Filtro p_valor)
            {
                return new Filtro(p_valor.Filtro_cod,
                    p_valor.Valores.Select(p_valor_Valores_sub => Valor.AModeloDeRespuesta(p_valor_Valores_sub))
                        .ToArray());
            }

            [DataContract(Name = "PlanificacionesDameListaOkPlanificacionFiltroValor")]
            public class Valor
            {
                [Required]
                public object[] Campos { get; init; }

                public Valor(object[] p_campos)
                {
                    Campos = p_campos;
                }

                /// <summary>
                /// The cast throws InvalidCastException if Campos cannot be viewed as object[]. The
                /// identity Select plus ToArray builds a new array, so the response holds the same
                /// field objects but not the source array instance.
                /// </summary>
                public static Valor AModeloDeRespuesta(
                    IPlanificacionesDameLista.Planificacion.Filtro.Valor p_valor)
                {
                    return new Valor(
                        ((object[])p_valor.Campos).Select(p_valor_Campos_sub => p_valor_Campos_sub).ToArray());
                }
            }
        }

        /// <summary>
        /// Serialized as text through JsonStringEnumMemberConverter; each EnumMember value spells
        /// its member name, so the JSON strings are Cargando, SinAplicar, Aplicando and Aplicada.
        /// </summary>
        [JsonConverter(typeof(JsonStringEnumMemberConverter))]
        [DataContract(Name = "PlanificacionesDameListaOkPlanificacionPlanificacionesDameListaOkPlanificacionEstado")]
        public enum PlanificacionesDameListaOkPlanificacionEstado
        {
            [EnumMember(Value = "Cargando")] Cargando,
            [EnumMember(Value = "SinAplicar")] SinAplicar,
            [EnumMember(Value = "Aplicando")] Aplicando,
            [EnumMember(Value = "Aplicada")] Aplicada
        }
    }
}
