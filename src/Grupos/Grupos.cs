/*
 * Serves HTTP endpoints under /planificaciones/{planificacion_cod}/grupos,
 * /tareas/{tarea_cod}/grupos, /recursos/{recurso_cod}/grupos and /grupos/{grupo_cod}, covering
 * listing, creating, reading, replacing and deleting items. Each public action checks model state,
 * turns route, query and body values into arguments, and hands them to a use-case object injected
 * for that call. A private helper then awaits the use case and maps its result into a response
 * class. Request classes carry the DataAnnotations limits checked during binding, and extension
 * methods unpack them into positional use-case parameters. The Extensiones overloads turn each
 * use-case result type into its response class, and the problem classes give the fields of the
 * declared 403 and 404 bodies.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Authorization;
using System.Text.Json;
using Macross.Json.Extensions;
using System.Runtime.Serialization;
using Dalrazo.Filtros;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Grupos;

namespace Dalrazo.Planner.Api.Controladores.Grupos
{
    /// <summary>
    /// The controller holds no state of its own: every action receives its use case through
    /// [FromServices], so a dependency is resolved only for the action that runs. [ApiController]
    /// also turns on the framework's automatic 400 response for invalid model state by default.
    /// </summary>
    [ApiController]
    public class GruposController : ControllerBase
    {
        /// <summary>
        /// When the query omits them, pagina falls back to 1 and elementos to null, so a bare GET
        /// asks the use case for page 1 with no explicit size. filtros and orden arrive as raw
        /// text. IgnoreApi keeps the endpoint out of API explorer output such as generated OpenAPI
        /// documents, while the Produces metadata still describes it.
        /// </summary>
        [Authorize]
        [Route("/planificaciones/{planificacion_cod}/grupos", Name = "gruposDameLista")]
        [HttpGet]
        [Produces("application/json", "application/problem+json")]
        [ProducesResponseType(200, Type = typeof(GruposDameListaOkGrupo[]))]
        [Dalrazo.Mvc.Atributos.ValidacionDeModeloAttribute]
        [ApiExplorerSettings(IgnoreApi=true)]
        public async Task<IActionResult> AccionGruposDameListaAsync([FromServices] IGruposDameLista p_casoDeUso, [Required] [FromRoute(Name = "planificacion_cod")] string p_planificacion_cod, [FromQuery(Name = "filtros")] string p_filtros, [FromQuery(Name = "orden")] string p_orden, [FromQuery(Name = "pagina")] int? p_pagina = 1, [FromQuery(Name = "elementos")] int? p_elementos = default(int?))
        {
            // Returns 400 with the collected binding errors instead of calling the use case, for
            // example when ?pagina=abc cannot convert to int.
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            // Parsing happens here, before the helper, so the helper and the use case work with
            // Condicion and Ordenacion objects rather than query strings.
            return await GruposDameListaAsync(p_planificacion_cod, Condicion.Crea(p_filtros), Ordenacion.Crea(p_orden), p_pagina, p_elementos, p_casoDeUso);
        }

        private async Task<IActionResult> GruposDameListaAsync(string p_planificacion_cod, Condicion p_filtros, Ordenacion p_orden, int? p_pagina, int? p_elementos, IGruposDameLista p_casoDeUso)
        {
            var v_resultado = await p_casoDeUso.EjecutaAsync(p_planificacion_cod, p_filtros, p_orden, p_pagina, p_elementos);
            // Each item is mapped through the Extensiones overload picked by the item's static
            // type. ToArray materializes the mapped sequence before it is handed to Ok. An empty
            // result therefore yields 200 with [].
            return Ok(v_resultado.Select(v_resultado_sub => v_resultado_sub.AModeloDeRespuesta()).ToArray());
        }

        /// <summary>
        /// The body must be JSON that binds to GruposCreaGrupo. The 201 and 403 types only document
        /// responses; this controller builds no 403 body itself.
        /// </summary>
        [Authorize]
        [Route("/planificaciones/{planificacion_cod}/grupos", Name = "gruposCrea")]
        [HttpPost]
        [Consumes("application/json")]
        [Produces("application/json", "application/problem+json")]
        [ProducesResponseType(201, Type = typeof(GruposCreaCreadoGrupo))]
        [ProducesResponseType(403, Type = typeof(GruposCreaProhibidoRespuesta))]
        [Dalrazo.Mvc.Atributos.ValidacionDeModeloAttribute]
        [ApiExplorerSettings(IgnoreApi=true)]
        public async Task<IActionResult> AccionGruposCreaAsync([FromServices] IGruposCrea p_casoDeUso, [Required] [FromRoute(Name = "planificacion_cod")] string p_planificacion_cod, [Required] [FromBody] GruposCreaGrupo p_peticion)
        {
            // Catches a missing body or a Nombre over 40 characters (a 41-character name fails)
            // and answers 400 without reaching the use case.
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            return await GruposCreaAsync(p_planificacion_cod, p_peticion, p_casoDeUso);
        }

        private async Task<IActionResult> GruposCreaAsync(string p_planificacion_cod, GruposCreaGrupo p_peticion, IGruposCrea p_casoDeUso)
        {
            // Resolves to GruposCreaExtensiones.EjecutaAsync, which spreads the body fields into
            // the use-case parameters.
            var v_resultado = await p_casoDeUso.EjecutaAsync(p_planificacion_cod, p_peticion);
            // A null action name makes CreatedAtAction target the current action. The 201 Location
            // header is therefore built from this POST route with the ambient planificacion_cod,
            // not from /grupos/{grupo_cod}.
            return CreatedAtAction(null, v_resultado.AModeloDeRespuesta());
        }

        /// <summary>
        /// Reads one item by grupo_cod. The 404 type is declared only as metadata, because the
        /// helper answers 200 whenever the use case returns a value.
        /// </summary>
        [Authorize]
        [Route("/grupos/{grupo_cod}", Name = "gruposDameFicha")]
        [HttpGet]
        [Produces("application/json", "application/problem+json")]
        [ProducesResponseType(200, Type = typeof(GruposDameFichaOkGrupo))]
        [ProducesResponseType(404, Type = typeof(GruposDameFichaNoEncontradoRespuesta))]
        [Dalrazo.Mvc.Atributos.ValidacionDeModeloAttribute]
        [ApiExplorerSettings(IgnoreApi=true)]
        public async Task<IActionResult> AccionGruposDameFichaAsync([FromServices] IGruposDameFicha p_casoDeUso, [Required] [FromRoute(Name = "grupo_cod")] string p_grupo_cod)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            return await GruposDameFichaAsync(p_grupo_cod, p_casoDeUso);
        }

        private async Task<IActionResult> GruposDameFichaAsync(string p_grupo_cod, IGruposDameFicha p_casoDeUso)
        {
            var v_resultado = await p_casoDeUso.EjecutaAsync(p_grupo_cod);
            return Ok(v_resultado.AModeloDeRespuesta());
        }

        /// <summary>
        /// Replacement through PUT: the body carries every editable field. An omitted optional
        /// field such as Descripcion reaches the use case as null.
        /// </summary>
        [Authorize]
        [Route("/grupos/{grupo_cod}", Name = "gruposAsigna")]
        [HttpPut]
        [Consumes("application/json")]
        [Produces("application/json", "application/problem+json")]
        [ProducesResponseType(200, Type = typeof(GruposAsignaOkGrupo))]
        [ProducesResponseType(403, Type = typeof(GruposAsignaProhibidoRespuesta))]
        [ProducesResponseType(404, Type = typeof(GruposAsignaNoEncontradoRespuesta))]
        [Dalrazo.Mvc.Atributos.ValidacionDeModeloAttribute]
        [ApiExplorerSettings(IgnoreApi=true)]
        public async Task<IActionResult> AccionGruposAsignaAsync([FromServices] IGruposAsigna p_casoDeUso, [Required] [FromRoute(Name = "grupo_cod")] string p_grupo_cod, [Required] [FromBody] GruposAsignaGrupo p_peticion)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            return await GruposAsignaAsync(p_grupo_cod, p_peticion, p_casoDeUso);
        }

        private async Task<IActionResult> GruposAsignaAsync(string p_grupo_cod, GruposAsignaGrupo p_peticion, IGruposAsigna p_casoDeUso)
        {
            // Routed through GruposAsignaExtensiones. Here grupo_cod from the route takes the
            // place that planificacion_cod has on create.
            var v_resultado = await p_casoDeUso.EjecutaAsync(p_grupo_cod, p_peticion);
            // Answers 200 with the stored representation rather than 204, so the client also gets
            // fields the request never carried, such as Cod and Categoria_nom.
            return Ok(v_resultado.AModeloDeRespuesta());
        }

        /// <summary>
        /// Deletes by grupo_cod. The 403 and 404 types are documentation only; the helper itself
        /// produces only 204.
        /// </summary>
        [Authorize]
        [Route("/grupos/{grupo_cod}", Name = "gruposElimina")]
        [HttpDelete]
        [Produces("application/json", "application/problem+json")]
        [ProducesResponseType(204)]
        [ProducesResponseType(403, Type = typeof(GruposEliminaProhibidoRespuesta))]
        [ProducesResponseType(404, Type = typeof(GruposEliminaNoEncontradoRespuesta))]
        [Dalrazo.Mvc.Atributos.ValidacionDeModeloAttribute]
        [ApiExplorerSettings(IgnoreApi=true)]
        public async Task<IActionResult> AccionGruposEliminaAsync([FromServices] IGruposElimina p_casoDeUso, [Required] [FromRoute(Name = "grupo_cod")] string p_grupo_cod)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            return await GruposEliminaAsync(p_grupo_cod, p_casoDeUso);
        }

        private async Task<IActionResult> GruposEliminaAsync(string p_grupo_cod, IGruposElimina p_casoDeUso)
        {
            await p_casoDeUso.EjecutaAsync(p_grupo_cod);
            // The use case returns nothing to map, so an awaited call that completes without
            // throwing becomes 204 with an empty body.
            return NoContent();
        }

        /// <summary>
        /// Uses the same pagination defaults and query parsing as the planning list, but is keyed
        /// by tarea_cod and answered with TareasGruposDameListaOkGrupo items.
        /// </summary>
        [Authorize]
        [Route("/tareas/{tarea_cod}/grupos", Name = "tareasGruposDameLista")]
        [HttpGet]
        [Produces("application/json", "application/problem+json")]
        [ProducesResponseType(200, Type = typeof(TareasGruposDameListaOkGrupo[]))]
        [Dalrazo.Mvc.Atributos.ValidacionDeModeloAttribute]
        [ApiExplorerSettings(IgnoreApi=true)]
        public async Task<IActionResult> AccionTareasGruposDameListaAsync([FromServices] ITareasGruposDameLista p_casoDeUso, [Required] [FromRoute(Name = "tarea_cod")] string p_tarea_cod, [FromQuery(Name = "filtros")] string p_filtros, [FromQuery(Name = "orden")] string p_orden, [FromQuery(Name = "pagina")] int? p_pagina = 1, [FromQuery(Name = "elementos")] int? p_elementos = default(int?))
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            return await TareasGruposDameListaAsync(p_tarea_cod, Condicion.Crea(p_filtros), Ordenacion.Crea(p_orden), p_pagina, p_elementos, p_casoDeUso);
        }

        private async Task<IActionResult> TareasGruposDameListaAsync(string p_tarea_cod, Condicion p_filtros, Ordenacion p_orden, int? p_pagina, int? p_elementos, ITareasGruposDameLista p_casoDeUso)
        {
            var v_resultado = await p_casoDeUso.EjecutaAsync(p_tarea_cod, p_filtros, p_orden, p_pagina, p_elementos);
            return Ok(v_resultado.Select(v_resultado_sub => v_resultado_sub.AModeloDeRespuesta()).ToArray());
        }

        /// <summary>
        /// Uses the same pagination defaults and query parsing as the other lists, but is keyed by
        /// recurso_cod and answered with RecursosGruposDameListaOkGrupo items.
        /// </summary>
        [Authorize]
        [Route("/recursos/{recurso_cod}/grupos", Name = "recursosGruposDameLista")]
        [HttpGet]
        [Produces("application/json", "application/problem+json")]
        [ProducesResponseType(200, Type = typeof(RecursosGruposDameListaOkGrupo[]))]
        [Dalrazo.Mvc.Atributos.ValidacionDeModeloAttribute]
        [ApiExplorerSettings(IgnoreApi=true)]
        public async Task<IActionResult> AccionRecursosGruposDameListaAsync([FromServices] IRecursosGruposDameLista p_casoDeUso, [Required] [FromRoute(Name = "recurso_cod")] string p_recurso_cod, [FromQuery(Name = "filtros")] string p_filtros, [FromQuery(Name = "orden")] string p_orden, [FromQuery(Name = "pagina")] int? p_pagina = 1, [FromQuery(Name = "elementos")] int? p_elementos = default(int?))
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            return await RecursosGruposDameListaAsync(p_recurso_cod, Condicion.Crea(p_filtros), Ordenacion.Crea(p_orden), p_pagina, p_elementos, p_casoDeUso);
        }

        private async Task<IActionResult> RecursosGruposDameListaAsync(string p_recurso_cod, Condicion p_filtros, Ordenacion p_orden, int? p_pagina, int? p_elementos, IRecursosGruposDameLista p_casoDeUso)
        {
            var v_resultado = await p_casoDeUso.EjecutaAsync(p_recurso_cod, p_filtros, p_orden, p_pagina, p_elementos);
            return Ok(v_resultado.Select(v_resultado_sub => v_resultado_sub.AModeloDeRespuesta()).ToArray());
        }
    }

    /// <summary>
    /// PUT body with settable properties so model binding can fill it. A null Nombre or
    /// Categoria_cod, or a Nombre or Descripcion longer than 40 characters, fails binding
    /// validation and yields 400.
    /// </summary>
    [DataContract(Name = "GruposAsignaGrupo")]
    public class GruposAsignaGrupo
    {
        [Required]
        [MaxLength(40)]
        public string Nombre { get; set; }
        [MaxLength(40)]
        public string Descripcion { get; set; }
        /// <summary>
        /// Imagen has no length or format check at this layer.
        /// </summary>
        public string Imagen { get; set; }
        [Required]
        public string Categoria_cod { get; set; }
        /// <summary>
        /// A free-form string map that the extension passes on as the same dictionary instance,
        /// without copying.
        /// </summary>
        public Dictionary<string, string> Datos_extra { get; set; }
    }

    /// <summary>
    /// Error body shape for a not-found PUT, using the problem-details member names that match the
    /// application/problem+json media type declared on the actions.
    /// </summary>
    [DataContract(Name = "GruposAsignaNoEncontradoRespuesta")]
    public class GruposAsignaNoEncontradoRespuesta
    {
        public string Type { get; init; }
        public string Title { get; init; }
        /// <summary>
        /// Status is a string rather than a number, so a serialized body carries it as text, e.g.
        /// "404".
        /// </summary>
        public string Status { get; init; }
        public string Detail { get; init; }
        public string Instance { get; init; }

        public GruposAsignaNoEncontradoRespuesta(string p_type, string p_title, string p_status, string p_detail, string p_instance)
        {
            this.Type = p_type;
            this.Title = p_title;
            this.Status = p_status;
            this.Detail = p_detail;
            this.Instance = p_instance;
        }
    }

    /// <summary>
    /// Response shape for PUT, fixed after construction because every property is init-only. The
    /// DataAnnotations here only describe the model, since MVC validates bound input, not objects
    /// an action returns.
    /// </summary>
    [DataContract(Name = "GruposAsignaOkGrupo")]
    public class GruposAsignaOkGrupo
    {
        [Required]
        public string Cod { get; init; }
        [Required]
        public string Planificacion_cod { get; init; }
        [Required]
        [MaxLength(40)]
        public string Nombre { get; init; }
        [MaxLength(40)]
        public string Descripcion { get; init; }
        public string Imagen { get; init; }
        [Required]
        public string Categoria_cod { get; init; }
        [Required]
        public string Categoria_nom { get; init; }
        public Dictionary<string, string> Datos_extra { get; init; }

        public GruposAsignaOkGrupo(string p_cod, string p_planificacion_cod, string p_nombre, string p_descripcion, string p_imagen, string p_categoria_cod, string p_categoria_nom, Dictionary<string, string> p_datos_extra)
        {
            this.Cod = p_cod;
            this.Planificacion_cod = p_planificacion_cod;
            this.Nombre = p_nombre;
            this.Descripcion = p_descripcion;
            this.Imagen = p_imagen;
            this.Categoria_cod = p_categoria_cod;
            this.Categoria_nom = p_categoria_nom;
            this.Datos_extra = p_datos_extra;
        }

        /// <summary>
        /// Copies the use-case result field by field in constructor order. Datos_extra stays the
        /// same dictionary instance as the source's.
        /// </summary>
        public static GruposAsignaOkGrupo AModeloDeRespuesta(IGruposAsigna.Grupo p_valor)
        {
            return new GruposAsignaOkGrupo(p_valor.Cod, p_valor.Planificacion_cod, p_valor.Nombre, p_valor.Descripcion, p_valor.Imagen, p_valor.Categoria_cod, p_valor.Categoria_nom, p_valor.Datos_extra);
        }
    }

    static public class GruposAsignaExtensiones
    {
        /// <summary>
        /// Unpacks the request in the order Nombre, Descripcion, Imagen, Categoria_cod,
        /// Datos_extra. Swapping two string arguments would still compile, so this order must match
        /// the use-case signature exactly.
        /// </summary>
        static public async Task<IGruposAsigna.Grupo> EjecutaAsync(this IGruposAsigna p_casoDeUso, string p_grupo_cod, GruposAsignaGrupo p_peticion)
        {
            return await p_casoDeUso.EjecutaAsync(p_grupo_cod, p_peticion.Nombre, p_peticion.Descripcion, p_peticion.Imagen, p_peticion.Categoria_cod, p_peticion.Datos_extra);
        }
    }

    /// <summary>
    /// Gives every use-case result type the same AModeloDeRespuesta call, so the controller helpers
    /// read alike. Overload resolution picks the target by the argument's static type, and each
    /// overload defers to the static factory on its response class.
    /// </summary>
    public static class Extensiones
    {
        public static GruposAsignaOkGrupo AModeloDeRespuesta(this IGruposAsigna.Grupo p_valor)
        {
            return GruposAsignaOkGrupo.AModeloDeRespuesta(p_valor);
        }

        public static GruposCreaCreadoGrupo AModeloDeRespuesta(this IGruposCrea.Grupo p_valor)
        {
            return GruposCreaCreadoGrupo.AModeloDeRespuesta(p_valor);
        }

        public static GruposDameFichaOkGrupo AModeloDeRespuesta(this IGruposDameFicha.Grupo p_valor)
        {
            return GruposDameFichaOkGrupo.AModeloDeRespuesta(p_valor);
        }

        public static GruposDameListaOkGrupo AModeloDeRespuesta(this IGruposDameLista.Grupo p_valor)
        {
            return GruposDameListaOkGrupo.AModeloDeRespuesta(p_valor);
        }

        public static RecursosGruposDameListaOkGrupo AModeloDeRespuesta(this IRecursosGruposDameLista.Grupo p_valor)
        {
            return RecursosGruposDameListaOkGrupo.AModeloDeRespuesta(p_valor);
        }

        public static TareasGruposDameListaOkGrupo AModeloDeRespuesta(this ITareasGruposDameLista.Grupo p_valor)
        {
            return TareasGruposDameListaOkGrupo.AModeloDeRespuesta(p_valor);
        }
    }

    /// <summary>
    /// Error body shape declared for a forbidden PUT. It has the same five text fields as the other
    /// problem classes.
    /// </summary>
    [DataContract(Name = "GruposAsignaProhibidoRespuesta")]
    public class GruposAsignaProhibidoRespuesta
    {
        public string Type { get; init; }
        public string Title { get; init; }
        public string Status { get; init; }
        public string Detail { get; init; }
        public string Instance { get; init; }

        public GruposAsignaProhibidoRespuesta(string p_type, string p_title, string p_status, string p_detail, string p_instance)
        {
            this.Type = p_type;
            this.Title = p_title;
            this.Status = p_status;
            this.Detail = p_detail;
            this.Instance = p_instance;
        }
    }

    /// <summary>
    /// POST body with the same limits as the PUT body: Nombre and Categoria_cod required, Nombre
    /// and Descripcion at most 40 characters.
    /// </summary>
    [DataContract(Name = "GruposCreaGrupo")]
    public class GruposCreaGrupo
    {
        [Required]
        [MaxLength(40)]
        public string Nombre { get; set; }
        [MaxLength(40)]
        public string Descripcion { get; set; }
        public string Imagen { get; set; }
        [Required]
        public string Categoria_cod { get; set; }
        public Dictionary<string, string> Datos_extra { get; set; }
    }

    static public class GruposCreaExtensiones
    {
        /// <summary>
        /// Same positional unpacking as the PUT extension, with planificacion_cod as the first key
        /// instead of grupo_cod.
        /// </summary>
        static public async Task<IGruposCrea.Grupo> EjecutaAsync(this IGruposCrea p_casoDeUso, string p_planificacion_cod, GruposCreaGrupo p_peticion)
        {
            return await p_casoDeUso.EjecutaAsync(p_planificacion_cod, p_peticion.Nombre, p_peticion.Descripcion, p_peticion.Imagen, p_peticion.Categoria_cod, p_peticion.Datos_extra);
        }
    }

    /// <summary>
    /// Response shape for POST, returned with status 201. It matches the PUT response field for
    /// field but is a separate class bound to IGruposCrea.Grupo.
    /// </summary>
    [DataContract(Name = "GruposCreaCreadoGrupo")]
    public class GruposCreaCreadoGrupo
    {
        [Required]
        public string Cod { get; init; }
        [Required]
        public string Planificacion_cod { get; init; }
        [Required]
        [MaxLength(40)]
        public string Nombre { get; init; }
        [MaxLength(40)]
        public string Descripcion { get; init; }
        public string Imagen { get; init; }
        [Required]
        public string Categoria_cod { get; init; }
        [Required]
        public string Categoria_nom { get; init; }
        public Dictionary<string, string> Datos_extra { get; init; }

        public GruposCreaCreadoGrupo(string p_cod, string p_planificacion_cod, string p_nombre, string p_descripcion, string p_imagen, string p_categoria_cod, string p_categoria_nom, Dictionary<string, string> p_datos_extra)
        {
            this.Cod = p_cod;
            this.Planificacion_cod = p_planificacion_cod;
            this.Nombre = p_nombre;
            this.Descripcion = p_descripcion;
            this.Imagen = p_imagen;
            this.Categoria_cod = p_categoria_cod;
            this.Categoria_nom = p_categoria_nom;
            this.Datos_extra = p_datos_extra;
        }

        /// <summary>
        /// Maps the creation result one to one, sharing the Datos_extra instance with the source.
        /// </summary>
        public static GruposCreaCreadoGrupo AModeloDeRespuesta(IGruposCrea.Grupo p_valor)
        {
            return new GruposCreaCreadoGrupo(p_valor.Cod, p_valor.Planificacion_cod, p_valor.Nombre, p_valor.Descripcion, p_valor.Imagen, p_valor.Categoria_cod, p_valor.Categoria_nom, p_valor.Datos_extra);
        }
    }

    /// <summary>
    /// Error body shape declared for a forbidden POST. Nothing in this controller constructs it.
    /// </summary>
    [DataContract(Name = "GruposCreaProhibidoRespuesta")]
    public class GruposCreaProhibidoRespuesta
    {
        public string Type { get; init; }
        public string Title { get; init; }
        public string Status { get; init; }
        public string Detail { get; init; }
        public string Instance { get; init; }

        public GruposCreaProhibidoRespuesta(string p_type, string p_title, string p_status, string p_detail, string p_instance)
        {
            this.Type = p_type;
            this.Title = p_title;
            this.Status = p_status;
            this.Detail = p_detail;
            this.Instance = p_instance;
        }
    }

    /// <summary>
    /// Error body shape declared for the 404 of the single-item GET. Status is carried as text,
    /// like the other problem classes.
    /// </summary>
    [DataContract(Name = "GruposDameFichaNoEncontradoRespuesta")]
    public class GruposDameFichaNoEncontradoRespuesta
    {
        public string Type { get; init; }
        public string Title { get; init; }
        public string Status { get; init; }
        public string Detail { get; init; }
        public string Instance { get; init; }

        public GruposDameFichaNoEncontradoRespuesta(string p_type, string p_title, string p_status, string p_detail, string p_instance)
        {
            this.Type = p_type;
            this.Title = p_title;
            this.Status = p_status;
            this.Detail = p_detail;
            this.Instance = p_instance;
        }
    }
}
