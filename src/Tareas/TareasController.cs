/*
 * Exposes task-related HTTP endpoints under group, planning and task routes, each a thin adapter
 * over one injected use-case interface. Every endpoint is split in two. A public action binds
 * route, query and body values, returns 400 when ModelState is invalid, and turns the raw filtros
 * and orden text into Filtros.Condicion and Filtros.Ordenacion. A private method then awaits the
 * use case and shapes its result into an HTTP response. List endpoints map each returned item with
 * AModeloDeRespuesta and send an array, single-item endpoints map one result, and no state is kept
 * between requests.
 */
using System.ComponentModel.DataAnnotations;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;

namespace Dalrazo.Planner.Api.Controladores.Tareas;
using Filtros = Dalrazo.Filtros;

/// <summary>
/// ApiController makes attribute routing mandatory for these actions, and every route here starts
/// with '/', so none of them depends on a controller-level prefix.
/// </summary>
[ApiController]
public class TareasController : ControllerBase
{
    /// <summary>
    /// GET for the tasks of a group. Authorize rejects unauthenticated callers before the action
    /// runs, and IgnoreApi keeps the action out of API explorer output such as generated
    /// documentation. The use case is resolved per call through FromServices, so only this action's
    /// dependency is built. When pagina is absent the binder uses the default 1; an absent
    /// elementos stays null and is passed on as null.
    /// </summary>
    [Authorize]
    [Route("/grupos/{grupo_cod}/tareas", Name = "gruposTareasDameLista")]
    [HttpGet]
    [Produces("application/json", "application/problem+json")]
    [ProducesResponseType(StatusCodes.Status200OK, Type = typeof(GruposTareasDameListaOkTarea[]))]
    [Dalrazo.Mvc.Atributos.ValidacionDeModelo]
    [ApiExplorerSettings(IgnoreApi = true)]
    public async Task<IActionResult> AccionGruposTareasDameListaAsync(
        [FromServices] Planner.Api.CasosDeUso.Abstracciones.Tareas.IGruposTareasDameLista p_casoDeUso,
        [FromRoute(Name = "grupo_cod"), Required] string p_grupo_cod,
        [FromQuery(Name = "filtros")] string? p_filtros,
        [FromQuery(Name = "orden")] string? p_orden,
        [FromQuery(Name = "pagina")] int? p_pagina = 1,
        [FromQuery(Name = "elementos")] int? p_elementos = null)
    {
        // A value that fails conversion, such as pagina=abc, leaves ModelState invalid, so the
        // response is 400 with the per-field errors and the use case is never called.
        if (!ModelState.IsValid) return BadRequest(ModelState);
        // Filter and sort text are parsed only after validation passed; how Crea treats null or
        // malformed text decides what reaches the use case.
        return await GruposTareasDameListaAsync(
            p_grupo_cod,
            Filtros.Condicion.Crea(p_filtros),
            Filtros.Ordenacion.Crea(p_orden),
            p_pagina,
            p_elementos,
            p_casoDeUso
            );
    }


    /// <summary>
    /// Private, so MVC does not treat it as an action; it receives already parsed filters and only
    /// runs the query and shapes the reply.
    /// </summary>
    private async Task<IActionResult> GruposTareasDameListaAsync(
        string p_grupo_cod,
        Filtros.Condicion? p_filtros,
        Filtros.Ordenacion? p_orden,
        int? p_pagina,
        int? p_elementos,
        Planner.Api.CasosDeUso.Abstracciones.Tareas.IGruposTareasDameLista p_casoDeUso
        )
    {
        // Arguments go positionally, so their order must match the use case signature: group code,
        // filters, ordering, page, page size.
        var resultados = await p_casoDeUso.EjecutaAsync(
            p_grupo_cod,
            p_filtros,
            p_orden,
            p_pagina,
            p_elementos
            );

        // The query projects every item to its response model, and ToArray materializes it before
        // Ok, so serialization works on a finished array; an empty result gives 200 with an empty
        // JSON array.
        return Ok(
            (
            from v_resultado_sub in resultados
            select v_resultado_sub.AModeloDeRespuesta()
            ).ToArray()
            );
    }


    /// <summary>
    /// GET for the tasks of a planning. It shares its route template with the POST tareasCrea below
    /// and is told apart only by the HTTP verb; paging defaults match the group list, with pagina 1
    /// and elementos null.
    /// </summary>
    [Authorize]
    [Route("/planificaciones/{planificacion_cod}/tareas", Name = "tareasDameLista")]
    [HttpGet]
    [Produces("application/json", "application/problem+json")]
    [ProducesResponseType(StatusCodes.Status200OK, Type = typeof(TareasDameListaOkTarea[]))]
    [Dalrazo.Mvc.Atributos.ValidacionDeModelo]
    [ApiExplorerSettings(IgnoreApi = true)]
    public async Task<IActionResult> AccionTareasDameListaAsync(
        [FromServices] Planner.Api.CasosDeUso.Abstracciones.Tareas.ITareasDameLista p_casoDeUso,
        [FromRoute(Name = "planificacion_cod"), Required] string p_planificacion_cod,
        [FromQuery(Name = "filtros")] string? p_filtros,
        [FromQuery(Name = "orden")] string? p_orden,
        [FromQuery(Name = "pagina")] int? p_pagina = 1,
        [FromQuery(Name = "elementos")] int? p_elementos = null)
    {
        // Returns 400 before any parsing when binding of the planning code or the query values
        // failed.
        if (!ModelState.IsValid) return BadRequest(ModelState);
        // Condicion.Crea and Ordenacion.Crea turn the raw query text into the typed filter and
        // order that are passed on with the planning code.
        return await TareasDameListaAsync(
            p_planificacion_cod,
            Filtros.Condicion.Crea(p_filtros),
            Filtros.Ordenacion.Crea(p_orden),
            p_pagina,
            p_elementos,
            p_casoDeUso
            );
    }


    /// <summary>
    /// Runs the list use case for one planning; the only difference from the group list is the code
    /// it is scoped by.
    /// </summary>
    private async Task<IActionResult> TareasDameListaAsync(
        string p_planificacion_cod,
        Filtros.Condicion? p_filtros,
        Filtros.Ordenacion? p_orden,
        int? p_pagina,
        int? p_elementos,
        Planner.Api.CasosDeUso.Abstracciones.Tareas.ITareasDameLista p_casoDeUso
        )
    {
        // Awaited before mapping, so an exception from the use case leaves this method without
        // building a response and goes up the pipeline.
        var resultados = await p_casoDeUso.EjecutaAsync(
            p_planificacion_cod,
            p_filtros,
            p_orden,
            p_pagina,
            p_elementos
            );

        // Each item is converted with its own AModeloDeRespuesta, and the resulting array is sent
        // as the 200 body.
        return Ok(
            (
            from v_resultado_sub in resultados
            select v_resultado_sub.AModeloDeRespuesta()
            ).ToArray()
            );
    }


    /// <summary>
    /// POST creating a task inside a planning. Consumes accepts only application/json bodies, and
    /// other content types are answered with 415 before binding. A 403 body type is documented, but
    /// nothing in this action's own code returns 403.
    /// </summary>
    [Authorize]
    [Route("/planificaciones/{planificacion_cod}/tareas", Name = "tareasCrea")]
    [HttpPost]
    [Consumes("application/json")]
    [Produces("application/json", "application/problem+json")]
    [ProducesResponseType(StatusCodes.Status201Created, Type = typeof(TareasCreaCreadoTarea))]
    [ProducesResponseType(StatusCodes.Status403Forbidden, Type = typeof(TareasCreaProhibidoRespuesta))]
    [Dalrazo.Mvc.Atributos.ValidacionDeModelo]
    [ApiExplorerSettings(IgnoreApi = true)]
    public async Task<IActionResult> AccionTareasCreaAsync(
        [FromServices] Planner.Api.CasosDeUso.Abstracciones.Tareas.ITareasCrea p_casoDeUso,
        [FromRoute(Name = "planificacion_cod"), Required] string p_planificacion_cod,
        [FromBody, Required] TareasCreaTarea p_peticion)
    {
        // Required on the body means a missing body leaves ModelState invalid, so this returns 400
        // and nothing is created.
        if (!ModelState.IsValid) return BadRequest(ModelState);
        // Passes the planning code first and the bound request second, matching the helper's
        // parameter order.
        return await TareasCreaAsync(p_planificacion_cod, p_peticion, p_casoDeUso);
    }


    /// <summary>
    /// Creates through the use case and answers 201 with the created task's response model.
    /// </summary>
    private async Task<IActionResult> TareasCreaAsync(
        string p_planificacion_cod,
        TareasCreaTarea p_peticion,
        Planner.Api.CasosDeUso.Abstracciones.Tareas.ITareasCrea p_casoDeUso
        )
    {
        // The use case receives the planning code and the whole request model; any checks on the
        // request content happen there.
        var resultado = await p_casoDeUso.EjecutaAsync(p_planificacion_cod, p_peticion);
        // A null action name makes CreatedAtAction build the Location link for the current action
        // from this request's ambient route values, here the planning code, while the mapped
        // result becomes the body.
        return CreatedAtAction(null, resultado.AModeloDeRespuesta());
    }


    /// <summary>
    /// GET of one task by its code. It shares /tareas/{tarea_cod} with the PUT and DELETE below and
    /// is distinguished from them by verb. A 404 body type is documented, though this action's own
    /// code answers only 400 or 200.
    /// </summary>
    [Authorize]
    [Route("/tareas/{tarea_cod}", Name = "tareasDameFicha")]
    [HttpGet]
    [Produces("application/json", "application/problem+json")]
    [ProducesResponseType(StatusCodes.Status200OK, Type = typeof(TareasDameFichaOkTarea))]
    [ProducesResponseType(StatusCodes.Status404NotFound, Type = typeof(TareasDameFichaNoEncontradoRespuesta))]
    [Dalrazo.Mvc.Atributos.ValidacionDeModelo]
    [ApiExplorerSettings(IgnoreApi = true)]
    public async Task<IActionResult> AccionTareasDameFichaAsync(
        [FromServices] Planner.Api.CasosDeUso.Abstracciones.Tareas.ITareasDameFicha p_casoDeUso,
        [FromRoute(Name = "tarea_cod"), Required] string p_tarea_cod
        )
    {
        // Invalid binding yields 400 before the use case is reached.
        if (!ModelState.IsValid) return BadRequest(ModelState);
        // Only the task code is forwarded; no filters or paging apply to a single item.
        return await TareasDameFichaAsync(p_tarea_cod, p_casoDeUso);
    }


    /// <summary>
    /// Fetches one task and answers 200 with its response model.
    /// </summary>
    private async Task<IActionResult> TareasDameFichaAsync(
        string p_tarea_cod,
        Planner.Api.CasosDeUso.Abstracciones.Tareas.ITareasDameFicha p_casoDeUso
        )
    {
        // The single result is used directly; this method has no branch for a missing task, so any
        // not-found answer comes from outside it.
        var resultado = await p_casoDeUso.EjecutaAsync(p_tarea_cod);
        // The one result is mapped with AModeloDeRespuesta for the 200 body.
        return Ok(resultado.AModeloDeRespuesta());
    }


    /// <summary>
    /// PUT that assigns a task and takes a JSON TareasAsignaTarea body. The documented outcomes are
    /// 200 with the task, 403 and 404, but the action's own code returns only 400 or 200.
    /// </summary>
    [Authorize]
    [Route("/tareas/{tarea_cod}", Name = "tareasAsigna")]
    [HttpPut]
    [Consumes("application/json")]
    [Produces("application/json", "application/problem+json")]
    [ProducesResponseType(StatusCodes.Status200OK, Type = typeof(TareasAsignaOkTarea))]
    [ProducesResponseType(StatusCodes.Status403Forbidden, Type = typeof(TareasAsignaProhibidoRespuesta))]
    [ProducesResponseType(StatusCodes.Status404NotFound, Type = typeof(TareasAsignaNoEncontradoRespuesta))]
    [Dalrazo.Mvc.Atributos.ValidacionDeModelo]
    [ApiExplorerSettings(IgnoreApi = true)]
    public async Task<IActionResult> AccionTareasAsignaAsync(
        [FromServices] Planner.Api.CasosDeUso.Abstracciones.Tareas.ITareasAsigna p_casoDeUso,
        [FromRoute(Name = "tarea_cod"), Required] string p_tarea_cod,
        [FromBody, Required] TareasAsignaTarea p_peticion)
    {
        // Both the route code and the required body must bind; otherwise 400 is returned and the
        // use case does not run.
        if (!ModelState.IsValid) return BadRequest(ModelState);
        // Forwards the code, body and use case in the helper's parameter order.
        return await TareasAsignaAsync(p_tarea_cod, p_peticion, p_casoDeUso);
    }


    /// <summary>
    /// Applies the assignment through the use case and answers 200 with the returned task rather
    /// than 204, so the caller sees the resulting state.
    /// </summary>
    private async Task<IActionResult> TareasAsignaAsync(
        string p_tarea_cod,
        TareasAsignaTarea p_peticion,
        Planner.Api.CasosDeUso.Abstracciones.Tareas.ITareasAsigna p_casoDeUso
        )
    {
        // What gets mapped for the response is the use case result, not the request body.
        var resultado = await p_casoDeUso.EjecutaAsync(p_tarea_cod, p_peticion);
        // The mapped result goes out as the 200 body.
        return Ok(resultado.AModeloDeRespuesta());
    }


    /// <summary>
    /// DELETE of one task by code. Success is 204 with no body; 403 and 404 are documented but not
    /// produced by this action's own code.
    /// </summary>
    [Authorize]
    [Route("/tareas/{tarea_cod}", Name = "tareasElimina")]
    [HttpDelete]
    [Produces("application/json", "application/problem+json")]
    [ProducesResponseType(StatusCodes.Status204NoContent)]
    [ProducesResponseType(StatusCodes.Status403Forbidden, Type = typeof(TareasEliminaProhibidoRespuesta))]
    [ProducesResponseType(StatusCodes.Status404NotFound, Type = typeof(TareasEliminaNoEncontradoRespuesta))]
    [Dalrazo.Mvc.Atributos.ValidacionDeModelo]
    [ApiExplorerSettings(IgnoreApi = true)]
    public async Task<IActionResult> AccionTareasEliminaAsync(
        [FromServices] Planner.Api.CasosDeUso.Abstracciones.Tareas.ITareasElimina p_casoDeUso,
        [FromRoute(Name = "tarea_cod"), Required] string p_tarea_cod
        )
    {
        // Stops with 400 if the task code failed to bind.
        if (!ModelState.IsValid) return BadRequest(ModelState);
        // Deletion needs no body or query values, only the code.
        return await TareasEliminaAsync(p_tarea_cod, p_casoDeUso);
    }


    /// <summary>
    /// Deletes through the use case and answers 204.
    /// </summary>
    private async Task<IActionResult> TareasEliminaAsync(
        string p_tarea_cod,
        Planner.Api.CasosDeUso.Abstracciones.Tareas.ITareasElimina p_casoDeUso
        )
    {
        // Awaited so that 204 is sent only after the deletion finished; if this throws, no 204 is
        // returned.
        await p_casoDeUso.EjecutaAsync(p_tarea_cod);
        // NoContent carries no body, so nothing from the use case reaches the caller.
        return NoContent();
    }


    /// <summary>
    /// GET of the resources of one task, using the same filter, order and paging query values as
    /// the other lists.
    /// </summary>
    [Authorize]
    [Route("/tareas/{tarea_cod}/recursos", Name = "tareasRecursosDameLista")]
    [HttpGet]
    [Produces("application/json", "application/problem+json")]
    [ProducesResponseType(StatusCodes.Status200OK, Type = typeof(TareasRecursosDameListaOkRecurso[]))]
    [Dalrazo.Mvc.Atributos.ValidacionDeModelo]
    [ApiExplorerSettings(IgnoreApi = true)]
    public async Task<IActionResult> AccionTareasRecursosDameListaAsync(
        [FromServices] Planner.Api.CasosDeUso.Abstracciones.Tareas.ITareasRecursosDameLista p_casoDeUso,
        [FromRoute(Name = "tarea_cod"), Required] string p_tarea_cod,
        [FromQuery(Name = "filtros")] string? p_filtros,
        [FromQuery(Name = "orden")] string? p_orden,
        [FromQuery(Name = "pagina")] int? p_pagina = 1,
        [FromQuery(Name = "elementos")] int? p_elementos = null)
    {
        // Gives 400 when a query value such as elementos cannot be converted to an integer.
        if (!ModelState.IsValid) return BadRequest(ModelState);
        // Parses filters and order, then hands them to the helper together with the task code.
        return await TareasRecursosDameListaAsync(
            p_tarea_cod,
            Filtros.Condicion.Crea(p_filtros),
            Filtros.Ordenacion.Crea(p_orden),
            p_pagina,
            p_elementos,
            p_casoDeUso
            );
    }


    /// <summary>
    /// Lists the resources of one task and returns them as an array.
    /// </summary>
    private async Task<IActionResult> TareasRecursosDameListaAsync(
        string p_tarea_cod,
        Filtros.Condicion? p_filtros,
        Filtros.Ordenacion? p_orden,
        int? p_pagina,
        int? p_elementos,
        Planner.Api.CasosDeUso.Abstracciones.Tareas.ITareasRecursosDameLista p_casoDeUso
        )
    {
        // The task code, filters, order, page and size go to the use case in this order.
        var resultados = await p_casoDeUso.EjecutaAsync(
            p_tarea_cod,
            p_filtros,
            p_orden,
            p_pagina,
            p_elementos
            );

        // Every resource is mapped and the array is materialized before Ok; no results give an
        // empty array.
        return Ok(
            (
            from v_resultado_sub in resultados
            select v_resultado_sub.AModeloDeRespuesta()
            ).ToArray()
            );
    }


    /// <summary>
    /// GET of the options of one resource of a task, addressed by tarea_cod and the integer
    /// n_recurso. The route template has no constraint, so a non-numeric n_recurso still matches
    /// this route and fails only at model binding.
    /// </summary>
    [Authorize]
    [Route("/tareas/{tarea_cod}/recursos/{n_recurso}/opciones", Name = "tareasRecursosOpcionesDameLista")]
    [HttpGet]
    [Produces("application/json", "application/problem+json")]
    [ProducesResponseType(StatusCodes.Status200OK, Type = typeof(TareasRecursosOpcionesDameListaOkOpcion[]))]
    [Dalrazo.Mvc.Atributos.ValidacionDeModelo]
    [ApiExplorerSettings(IgnoreApi = true)]
    public async Task<IActionResult> AccionTareasRecursosOpcionesDameListaAsync(
        [FromServices] Planner.Api.CasosDeUso.Abstracciones.Tareas.ITareasRecursosOpcionesDameLista p_casoDeUso,
        [FromRoute(Name = "tarea_cod"), Required] string p_tarea_cod,
        [FromRoute(Name = "n_recurso"), Required] int p_n_recurso,
        [FromQuery(Name = "filtros")] string? p_filtros,
        [FromQuery(Name = "orden")] string? p_orden,
        [FromQuery(Name = "pagina")] int? p_pagina = 1,
        [FromQuery(Name = "elementos")] int? p_elementos = null)
    {
        // A failed conversion of n_recurso, pagina or elementos makes ModelState invalid and
        // yields 400.
        if (!ModelState.IsValid) return BadRequest(ModelState);
        // n_recurso is passed second, between the task code and the parsed filters.
        return await TareasRecursosOpcionesDameListaAsync(
            p_tarea_cod,
            p_n_recurso,
            Filtros.Condicion.Crea(p_filtros),
            Filtros.Ordenacion.Crea(p_orden),
            p_pagina,
            p_elementos,
            p_casoDeUso
            );
    }


    /// <summary>
    /// Same shape as the other list helpers, with the extra resource number scoping the options.
    /// </summary>
    private async Task<IActionResult> TareasRecursosOpcionesDameListaAsync(
        string p_tarea_cod,
        int p_n_recurso,
        Filtros.Condicion? p_filtros,
        Filtros.Ordenacion? p_orden,
        int? p_pagina,
        int? p_elementos,
        Planner.Api.CasosDeUso.Abstracciones.Tareas.ITareasRecursosOpcionesDameLista p_casoDeUso
        )
    {
        // The resource number travels next to the task code, so the use case can narrow the list
        // to that resource.
        var resultados = await p_casoDeUso.EjecutaAsync(
            p_tarea_cod,
            p_n_recurso,
            p_filtros,
            p_orden,
            p_pagina,
            p_elementos
            );

        // Maps each option and sends the array with 200.
        return Ok(
            (
            from v_resultado_sub in resultados
            select v_resultado_sub.AModeloDeRespuesta()
            ).ToArray()
            );
    }


    /// <summary>
    /// GET of the tasks this task depends on. It lives under /dependencias, while /dependientes
    /// below is a separate endpoint with its own use case.
    /// </summary>
    [Authorize]
    [Route("/tareas/{tarea_cod}/dependencias", Name = "tareasDependenciasDameLista")]
    [HttpGet]
    [Produces("application/json", "application/problem+json")]
    [ProducesResponseType(StatusCodes.Status200OK, Type = typeof(TareasDependenciasDameListaOkTarea[]))]
    [Dalrazo.Mvc.Atributos.ValidacionDeModelo]
    [ApiExplorerSettings(IgnoreApi = true)]
    public async Task<IActionResult> AccionTareasDependenciasDameListaAsync(
        [FromServices] Planner.Api.CasosDeUso.Abstracciones.Tareas.ITareasDependenciasDameLista p_casoDeUso,
        [FromRoute(Name = "tarea_cod"), Required] string p_tarea_cod,
        [FromQuery(Name = "filtros")] string? p_filtros,
        [FromQuery(Name = "orden")] string? p_orden,
        [FromQuery(Name = "pagina")] int? p_pagina = 1,
        [FromQuery(Name = "elementos")] int? p_elementos = null)
    {
        // Returns 400 when binding of the code or query values failed.
        if (!ModelState.IsValid) return BadRequest(ModelState);
        // Forwards the task code, the parsed filters and order, and the page and size, as the
        // other lists do.
        return await TareasDependenciasDameListaAsync(
            p_tarea_cod,
            Filtros.Condicion.Crea(p_filtros),
            Filtros.Ordenacion.Crea(p_orden),
            p_pagina,
            p_elementos,
            p_casoDeUso
            );
    }


    /// <summary>
    /// Lists the dependency tasks of one task through ITareasDependenciasDameLista.
    /// </summary>
    private async Task<IActionResult> TareasDependenciasDameListaAsync(
        string p_tarea_cod,
        Filtros.Condicion? p_filtros,
        Filtros.Ordenacion? p_orden,
        int? p_pagina,
        int? p_elementos,
        Planner.Api.CasosDeUso.Abstracciones.Tareas.ITareasDependenciasDameLista p_casoDeUso
        )
    {
        // Arguments are positional, so their order must match the use case signature.
        var resultados = await p_casoDeUso.EjecutaAsync(
            p_tarea_cod,
            p_filtros,
            p_orden,
            p_pagina,
            p_elementos
            );

        // Each result is mapped and collected into an array for the 200 body.
        return Ok(
            (
            from v_resultado_sub in resultados
            select v_resultado_sub.AModeloDeRespuesta()
            ).ToArray()
            );
    }


    /// <summary>
    /// GET of the tasks that depend on this one, with the usual paging defaults of pagina 1 and
    /// elementos null.
    /// </summary>
    [Authorize]
    [Route("/tareas/{tarea_cod}/dependientes", Name = "tareasDependientesDameLista")]
    [HttpGet]
    [Produces("application/json", "application/problem+json")]
    [ProducesResponseType(StatusCodes.Status200OK, Type = typeof(TareasDependientesDameListaOkTarea[]))]
    [Dalrazo.Mvc.Atributos.ValidacionDeModelo]
    [ApiExplorerSettings(IgnoreApi = true)]
    public async Task<IActionResult> AccionTareasDependientesDameListaAsync(
        [FromServices] Planner.Api.CasosDeUso.Abstracciones.Tareas.ITareasDependientesDameLista p_casoDeUso,
        [FromRoute(Name = "tarea_cod"), Required] string p_tarea_cod,
        [FromQuery(Name = "filtros")] string? p_filtros,
        [FromQuery(Name = "orden")] string? p_orden,
        [FromQuery(Name = "pagina")] int? p_pagina = 1,
        [FromQuery(Name = "elementos")] int? p_elementos = null)
    {
        // Gives 400 with binding errors instead of calling the use case.
        if (!ModelState.IsValid) return BadRequest(ModelState);
        // Same parsing and forwarding as the dependencias endpoint, but aimed at
        // ITareasDependientesDameLista.
        return await TareasDependientesDameListaAsync(
            p_tarea_cod,
            Filtros.Condicion.Crea(p_filtros),
            Filtros.Ordenacion.Crea(p_orden),
            p_pagina,
            p_elementos,
            p_casoDeUso
            );
    }


    /// <summary>
    /// Lists the dependent tasks of one task.
    /// </summary>
    private async Task<IActionResult> TareasDependientesDameListaAsync(
        string p_tarea_cod,
        Filtros.Condicion? p_filtros,
        Filtros.Ordenacion? p_orden,
        int? p_pagina,
        int? p_elementos,
        Planner.Api.CasosDeUso.Abstracciones.Tareas.ITareasDependientesDameLista p_casoDeUso
        )
    {
        // Receives the same five values in the same order as the other task-scoped lists.
        var resultados = await p_casoDeUso.EjecutaAsync(
            p_tarea_cod,
            p_filtros,
            p_orden,
            p_pagina,
            p_elementos
            );

        // Maps every dependent task and sends the array, which is empty when there are none.
        return Ok(
            (
            from v_resultado_sub in resultados
            select v_resultado_sub.AModeloDeRespuesta()
            ).ToArray()
            );
    }


    /// <summary>
    /// GET of the consumptions recorded for one task; each item is returned as
    /// TareasConsumosDameListaOkConsumo.
    /// </summary>
    [Authorize]
    [Route("/tareas/{tarea_cod}/consumos", Name = "tareasConsumosDameLista")]
    [HttpGet]
    [Produces("application/json", "application/problem+json")]
    [ProducesResponseType(StatusCodes.Status200OK, Type = typeof(TareasConsumosDameListaOkConsumo[]))]
    [Dalrazo.Mvc.Atributos.ValidacionDeModelo]
    [ApiExplorerSettings(IgnoreApi = true)]
    public async Task<IActionResult> AccionTareasConsumosDameListaAsync(
        [FromServices] Planner.Api.CasosDeUso.Abstracciones.Tareas.ITareasConsumosDameLista p_casoDeUso,
        [FromRoute(Name = "tarea_cod"), Required] string p_tarea_cod,
        [FromQuery(Name = "filtros")] string? p_filtros,
        [FromQuery(Name = "orden")] string? p_orden,
        [FromQuery(Name = "pagina")] int? p_pagina = 1,
        [FromQuery(Name = "elementos")] int? p_elementos = null)
    {
        // Invalid binding of the task code or paging values ends here with 400.
        if (!ModelState.IsValid) return BadRequest(ModelState);
        // Parses the query text and forwards it with the task code and paging values.
        return await TareasConsumosDameListaAsync(
            p_tarea_cod,
            Filtros.Condicion.Crea(p_filtros),
            Filtros.Ordenacion.Crea(p_orden),
            p_pagina,
            p_elementos,
            p_casoDeUso
            );
    }


    /// <summary>
    /// Lists the consumptions of one task through its use case.
    /// </summary>
    private async Task<IActionResult> TareasConsumosDameListaAsync(
        string p_tarea_cod,
        Filtros.Condicion? p_filtros,
        Filtros.Ordenacion? p_orden,
        int? p_pagina,
        int? p_elementos,
        Planner.Api.CasosDeUso.Abstracciones.Tareas.ITareasConsumosDameLista p_casoDeUso
        )
    {
        // The use case decides paging and filtering; this method passes the values through
        // unchanged.
        var resultados = await p_casoDeUso.EjecutaAsync(
            p_tarea_cod,
            p_filtros,
            p_orden,
            p_pagina,
            p_elementos
            );

        // The mapped consumptions are materialized into an array for the 200 body.
        return Ok(
            (
            from v_resultado_sub in resultados
            select v_resultado_sub.AModeloDeRespuesta()
            ).ToArray()
            );
    }


    /// <summary>
    /// GET of the products of one task; the documented item type is an article model,
    /// TareasProductosDameListaOkArticulo.
    /// </summary>
    [Authorize]
    [Route("/tareas/{tarea_cod}/productos", Name = "tareasProductosDameLista")]
    [HttpGet]
    [Produces("application/json", "application/problem+json")]
    [ProducesResponseType(StatusCodes.Status200OK, Type = typeof(TareasProductosDameListaOkArticulo[]))]
    [Dalrazo.Mvc.Atributos.ValidacionDeModelo]
    [ApiExplorerSettings(IgnoreApi = true)]
    public async Task<IActionResult> AccionTareasProductosDameListaAsync(
        [FromServices] Planner.Api.CasosDeUso.Abstracciones.Tareas.ITareasProductosDameLista p_casoDeUso,
        [FromRoute(Name = "tarea_cod"), Required] string p_tarea_cod,
        [FromQuery(Name = "filtros")] string? p_filtros,
        [FromQuery(Name = "orden")] string? p_orden,
        [FromQuery(Name = "pagina")] int? p_pagina = 1,
        [FromQuery(Name = "elementos")] int? p_elementos = null)
    {
        // Returns 400 before any work when binding failed.
        if (!ModelState.IsValid) return BadRequest(ModelState);
        // Forwards the task code with the parsed filters, order and paging values.
        return await TareasProductosDameListaAsync(
            p_tarea_cod,
            Filtros.Condicion.Crea(p_filtros),
            Filtros.Ordenacion.Crea(p_orden),
            p_pagina,
            p_elementos,
            p_casoDeUso
            );
    }


    /// <summary>
    /// Lists the products of one task and returns them as an array.
    /// </summary>
    private async Task<IActionResult> TareasProductosDameListaAsync(
        string p_tarea_cod,
        Filtros.Condicion? p_filtros,
        Filtros.Ordenacion? p_orden,
        int? p_pagina,
        int? p_elementos,
        Planner.Api.CasosDeUso.Abstracciones.Tareas.ITareasProductosDameLista p_casoDeUso
        )
    {
        // Arguments are positional, in the same order as the other list helpers.
        var resultados = await p_casoDeUso.EjecutaAsync(
            p_tarea_cod,
            p_filtros,
            p_orden,
            p_pagina,
            p_elementos
            );

        // Each product is mapped with AModeloDeRespuesta and sent as an array with 200.
        return Ok(
            (
            from v_resultado_sub in resultados
            select v_resultado_sub.AModeloDeRespuesta()
            ).ToArray()
            );
    }


    /// <summary>
    /// GET of the subtasks of one task, with the same query contract as the other lists.
    /// </summary>
    [Authorize]
    [Route("/tareas/{tarea_cod}/subtareas", Name = "tareasSubtareasDameLista")]
    [HttpGet]
    [Produces("application/json", "application/problem+json")]
    [ProducesResponseType(StatusCodes.Status200OK, Type = typeof(TareasSubtareasDameListaOkSubtarea[]))]
    [Dalrazo.Mvc.Atributos.ValidacionDeModelo]
    [ApiExplorerSettings(IgnoreApi = true)]
    public async Task<IActionResult> AccionTareasSubtareasDameListaAsync(
        [FromServices] Planner.Api.CasosDeUso.Abstracciones.Tareas.ITareasSubtareasDameLista p_casoDeUso,
        [FromRoute(Name = "tarea_cod"), Required] string p_tarea_cod,
        [FromQuery(Name = "filtros")] string? p_filtros,
        [FromQuery(Name = "orden")] string? p_orden,
        [FromQuery(Name = "pagina")] int? p_pagina = 1,
        [FromQuery(Name = "elementos")] int? p_elementos = null)
    {
        // Gives 400 when binding of the code or query values failed.
        if (!ModelState.IsValid) return BadRequest(ModelState);
        // Parses filters and order, then forwards them with the task code and paging values.
        return await TareasSubtareasDameListaAsync(
            p_tarea_cod,
            Filtros.Condicion.Crea(p_filtros),
            Filtros.Ordenacion.Crea(p_orden),
            p_pagina,
            p_elementos,
            p_casoDeUso
            );
    }


    /// <summary>
    /// Lists the subtasks of one task through ITareasSubtareasDameLista.
    /// </summary>
    private async Task<IActionResult> TareasSubtareasDameListaAsync(
        string p_tarea_cod,
        Filtros.Condicion? p_filtros,
        Filtros.Ordenacion? p_orden,
        int? p_pagina,
        int? p_elementos,
        Planner.Api.CasosDeUso.Abstracciones.Tareas.ITareasSubtareasDameLista p_casoDeUso
        )
    {
        // The task code scopes the query, and the other four values pass through unchanged.
        var resultados = await p_casoDeUso.EjecutaAsync(
            p_tarea_cod,
            p_filtros,
            p_orden,
            p_pagina,
            p_elementos
            );

        // Every subtask is mapped and materialized into the 200 array, which is empty when none
        // are returned.
        return Ok(
            (
            from v_resultado_sub in resultados
            select v_resultado_sub.AModeloDeRespuesta()
            ).ToArray()
            );
    }
}
