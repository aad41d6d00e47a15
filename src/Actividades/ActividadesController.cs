using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Dalrazo.Mvc.Atributos;
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades;
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Threading.Tasks;

namespace Dalrazo.Planner.Api.Controladores.Actividades;

/// <summary>
///   Actividades
/// </summary>
/// <remarks>
///   Gestiona las <b>actividades</b> de un escenario de la oficina técnica.
/// </remarks>
[ApiController]
public class ActividadesController: ControllerBase
{
   /// <summary>
   ///   Lista de actividades.
   /// </summary>
   /// <remarks>
   ///   Obtiene la lista de actividades que cumplen con los <i>filtros</i> establecidos, paginada y ordenada.
   /// </remarks>
   /// <param name="p_casoDeUso">Caso de uso que se está ejecutando.</param>
   /// <param name="p_escenario_cod">Código de un escenario.</param>
   /// <param name="p_filtros">Filtro de elementos obtenidos.</param>
   /// <param name="p_orden">Orden en el que aparecen los elementos.</param>
   /// <param name="p_pagina">Página de elementos devueltos.</param>
   /// <param name="p_elementos">Número de elementos de cada página.</param>
   /// <param name="p_extras">Incluir todos los datos adicionales.</param>
   /// <param name="p_extras_tarea">Incluir los datos de su tarea asociada.</param>
   /// <param name="p_extras_grupos_tarea">Incluir los grupos de recursos de los recursos de su tarea asociada.</param>
   /// <param name="p_extras_grupos_recursos">Incluir los datos de los grupos de recursos de los recursos de su tarea asociada.</param>
   /// <param name="p_extras_recursos">Incluir los datos de los recursos de su tarea asociada.</param>
   /// <param name="p_extras_dependientes">Incluir los datos de las actividades dependientes.</param>
   /// <param name="p_extras_dependencias">Incluir los datos de las actividades de las que depende.</param>
   /// <param name="p_extras_subtareas">Incluir los datos de sus subtareas asociadas.</param>
   /// <param name="p_extras_cargas">Incluir los datos de sus cargas asociadas.</param>
   /// <param name="p_extras_consumos">Incluir los datos de sus consumos asociados.</param>
   /// <param name="p_extras_productos">Incluir los datos de los productos de sus consumos asociados.</param>
   [Authorize]
   [Route("/escenarios/{escenario_cod}/actividades", Name = "actividadesDameLista")]
   [HttpGet]
   [Produces("application/json", "application/problem+json")]
   [ProducesResponseType(statusCode: StatusCodes.Status200OK, Type = typeof(ActividadesDameListaOkActividad[]))]
   [ValidacionDeModelo]
   public async Task<IActionResult> AccionActividadesDameListaAsync([FromServices] IActividadesDameLista p_casoDeUso, [FromRoute(Name = "escenario_cod"), Required] string p_escenario_cod, [FromQuery(Name = "filtros")] string p_filtros, [FromQuery(Name = "orden")] string p_orden, [FromQuery(Name = "pagina")] int? p_pagina = 1, [FromQuery(Name = "elementos")] int? p_elementos = null, [FromQuery(Name = "extras")] bool? p_extras = false, [FromQuery(Name = "extras_tarea")] bool? p_extras_tarea = false, [FromQuery(Name = "extras_grupos_tarea")] bool? p_extras_grupos_tarea = false, [FromQuery(Name = "extras_grupos_recursos")] bool? p_extras_grupos_recursos = false, [FromQuery(Name = "extras_recursos")] bool? p_extras_recursos = false, [FromQuery(Name = "extras_dependientes")] bool? p_extras_dependientes = false, [FromQuery(Name = "extras_dependencias")] bool? p_extras_dependencias = false, [FromQuery(Name = "extras_subtareas")] bool? p_extras_subtareas = false, [FromQuery(Name = "extras_cargas")] bool? p_extras_cargas = false, [FromQuery(Name = "extras_consumos")] bool? p_extras_consumos = false, [FromQuery(Name = "extras_productos")] bool? p_extras_productos = false)
   {
      // Compruebo que el modelo sea correcto.
      if(!ModelState.IsValid)
      {
         // Devuelvo un error de inconsistencia del modelo.
         return BadRequest(ModelState);
      }
      else
      {
         // Ejecuto la acción.
         return await ActividadesDameListaAsync(p_escenario_cod, Dalrazo.Filtros.Condicion.Crea(p_filtros), Dalrazo.Filtros.Ordenacion.Crea(p_orden), p_pagina, p_elementos, p_extras, p_extras_tarea, p_extras_grupos_tarea, p_extras_grupos_recursos, p_extras_recursos, p_extras_dependientes, p_extras_dependencias, p_extras_subtareas, p_extras_cargas, p_extras_consumos, p_extras_productos, p_casoDeUso);
      }
   }

   /// <inheritdoc cref="AccionActividadesDameListaAsync"/>
   /// <param name="p_casoDeUso">Caso de uso que se está ejecutando.</param>
   /// <param name="p_escenario_cod">Código de un escenario.</param>
   /// <param name="p_filtros">Filtro de elementos obtenidos.</param>
   /// <param name="p_orden">Orden en el que aparecen los elementos.</param>
   /// <param name="p_pagina">Página de elementos devueltos.</param>
   /// <param name="p_elementos">Número de elementos de cada página.</param>
   /// <param name="p_extras">Incluir todos los datos adicionales.</param>
   /// <param name="p_extras_tarea">Incluir los datos de su tarea asociada.</param>
   /// <param name="p_extras_grupos_tarea">Incluir los grupos de recursos de los recursos de su tarea asociada.</param>
   /// <param name="p_extras_grupos_recursos">Incluir los datos de los grupos de recursos de los recursos de su tarea asociada.</param>
   /// <param name="p_extras_recursos">Incluir los datos de los recursos de su tarea asociada.</param>
   /// <param name="p_extras_dependientes">Incluir los datos de las actividades dependientes.</param>
   /// <param name="p_extras_dependencias">Incluir los datos de las actividades de las que depende.</param>
   /// <param name="p_extras_subtareas">Incluir los datos de sus subtareas asociadas.</param>
   /// <param name="p_extras_cargas">Incluir los datos de sus cargas asociadas.</param>
   /// <param name="p_extras_consumos">Incluir los datos de sus consumos asociados.</param>
   /// <param name="p_extras_productos">Incluir los datos de los productos de sus consumos asociados.</param>
   private async Task<IActionResult> ActividadesDameListaAsync(string p_escenario_cod, Dalrazo.Filtros.Condicion p_filtros, Dalrazo.Filtros.Ordenacion p_orden, int? p_pagina, int? p_elementos, bool? p_extras, bool? p_extras_tarea, bool? p_extras_grupos_tarea, bool? p_extras_grupos_recursos, bool? p_extras_recursos, bool? p_extras_dependientes, bool? p_extras_dependencias, bool? p_extras_subtareas, bool? p_extras_cargas, bool? p_extras_consumos, bool? p_extras_productos, IActividadesDameLista p_casoDeUso)
   {
      // Obtengo las actividades.
      var v_resultado = await p_casoDeUso.EjecutaAsync(p_escenario_cod, p_filtros, p_orden, p_pagina, p_elementos, p_extras, p_extras_tarea, p_extras_grupos_tarea, p_extras_grupos_recursos, p_extras_recursos, p_extras_dependientes, p_extras_dependencias, p_extras_subtareas, p_extras_cargas, p_extras_consumos, p_extras_productos);

      // Devuelvo un modelo de respuesta.
      return Ok(v_resultado.Select(v_resultado_sub => v_resultado_sub.AModeloDeRespuesta()).ToArray());
   }

   /// <summary>
   ///   Ficha de una actividad.
   /// </summary>
   /// <remarks>
   ///   Obtiene la ficha de la actividad con el <i>código</i> indicado.
   /// </remarks>
   /// <param name="p_casoDeUso">Caso de uso que se está ejecutando.</param>
   /// <param name="p_actividad_cod">Código de una actividad.</param>
   /// <param name="p_extras">Incluir todos los datos adicionales.</param>
   /// <param name="p_extras_tarea">Incluir los datos de su tarea asociada.</param>
   /// <param name="p_extras_grupos_tarea">Incluir los grupos de recursos de los recursos de su tarea asociada.</param>
   /// <param name="p_extras_grupos_recursos">Incluir los datos de los grupos de recursos de los recursos de su tarea asociada.</param>
   /// <param name="p_extras_recursos">Incluir los datos de los recursos de su tarea asociada.</param>
   /// <param name="p_extras_dependientes">Incluir los datos de las actividades dependientes.</param>
   /// <param name="p_extras_dependencias">Incluir los datos de las actividades de las que depende.</param>
   /// <param name="p_extras_subtareas">Incluir los datos de sus subtareas asociadas.</param>
   /// <param name="p_extras_cargas">Incluir los datos de sus cargas asociadas.</param>
   /// <param name="p_extras_consumos">Incluir los datos de sus consumos asociados.</param>
   /// <param name="p_extras_productos">Incluir los datos de los productos de sus consumos asociados.</param>
   [Authorize]
   [Route("/actividades/{actividad_cod}", Name = "actividadesDameFicha")]
   [HttpGet]
   [Produces("application/json", "application/problem+json")]
   [ProducesResponseType(statusCode: StatusCodes.Status200OK, Type = typeof(ActividadesDameFichaOkActividad))]
   [ProducesResponseType(statusCode: StatusCodes.Status404NotFound, Type = typeof(ActividadesDameFichaNoEncontradoRespuesta))]
   [ValidacionDeModelo]
   public async Task<IActionResult> AccionActividadesDameFichaAsync([FromServices] IActividadesDameFicha p_casoDeUso, [FromRoute(Name = "actividad_cod"), Required] string p_actividad_cod, [FromQuery(Name = "extras")] bool? p_extras = false, [FromQuery(Name = "extras_tarea")] bool? p_extras_tarea = false, [FromQuery(Name = "extras_grupos_tarea")] bool? p_extras_grupos_tarea = false, [FromQuery(Name = "extras_grupos_recursos")] bool? p_extras_grupos_recursos = false, [FromQuery(Name = "extras_recursos")] bool? p_extras_recursos = false, [FromQuery(Name = "extras_dependientes")] bool? p_extras_dependientes = false, [FromQuery(Name = "extras_dependencias")] bool? p_extras_dependencias = false, [FromQuery(Name = "extras_subtareas")] bool? p_extras_subtareas = false, [FromQuery(Name = "extras_cargas")] bool? p_extras_cargas = false, [FromQuery(Name = "extras_consumos")] bool? p_extras_consumos = false, [FromQuery(Name = "extras_productos")] bool? p_extras_productos = false)
   {
      // Compruebo que el modelo sea correcto.
      if(!ModelState.IsValid)
      {
         // Devuelvo un error de inconsistencia del modelo.
         return BadRequest(ModelState);
      }
      else
      {
         // Ejecuto la acción.
         return await ActividadesDameFichaAsync(p_actividad_cod, p_extras, p_extras_tarea, p_extras_grupos_tarea, p_extras_grupos_recursos, p_extras_recursos, p_extras_dependientes, p_extras_dependencias, p_extras_subtareas, p_extras_cargas, p_extras_consumos, p_extras_productos, p_casoDeUso);
      }
   }

   /// <inheritdoc cref="AccionActividadesDameFichaAsync"/>
   /// <param name="p_casoDeUso">Caso de uso que se está ejecutando.</param>
   /// <param name="p_actividad_cod">Código de una actividad.</param>
   /// <param name="p_extras">Incluir todos los datos adicionales.</param>
   /// <param name="p_extras_tarea">Incluir los datos de su tarea asociada.</param>
   /// <param name="p_extras_grupos_tarea">Incluir los grupos de recursos de los recursos de su tarea asociada.</param>
   /// <param name="p_extras_grupos_recursos">Incluir los datos de los grupos de recursos de los recursos de su tarea asociada.</param>
   /// <param name="p_extras_recursos">Incluir los datos de los recursos de su tarea asociada.</param>
   /// <param name="p_extras_dependientes">Incluir los datos de las actividades dependientes.</param>
   /// <param name="p_extras_dependencias">Incluir los datos de las actividades de las que depende.</param>
   /// <param name="p_extras_subtareas">Incluir los datos de sus subtareas asociadas.</param>
   /// <param name="p_extras_cargas">Incluir los datos de sus cargas asociadas.</param>
   /// <param name="p_extras_consumos">Incluir los datos de sus consumos asociados.</param>
   /// <param name="p_extras_productos">Incluir los datos de los productos de sus consumos asociados.</param>
   private async Task<IActionResult> ActividadesDameFichaAsync(string p_actividad_cod, bool? p_extras, bool? p_extras_tarea, bool? p_extras_grupos_tarea, bool? p_extras_grupos_recursos, bool? p_extras_recursos, bool? p_extras_dependientes, bool? p_extras_dependencias, bool? p_extras_subtareas, bool? p_extras_cargas, bool? p_extras_consumos, bool? p_extras_productos, IActividadesDameFicha p_casoDeUso)
   {
      // Obtengo la ficha de la actividad.
      var v_resultado = await p_casoDeUso.EjecutaAsync(p_actividad_cod, p_extras, p_extras_tarea, p_extras_grupos_tarea, p_extras_grupos_recursos, p_extras_recursos, p_extras_dependientes, p_extras_dependencias, p_extras_subtareas, p_extras_cargas, p_extras_consumos, p_extras_productos);

      // Devuelvo un modelo de respuesta.
      return Ok(v_resultado.AModeloDeRespuesta());
   }

   /// <summary>
   ///   Asigna los datos de una actividad.
   /// </summary>
   /// <remarks>
   ///   Asigna los datos de la actividad con el <i>código</i> indicado y devuelve su ficha.
   /// </remarks>
   /// <param name="p_casoDeUso">Caso de uso que se está ejecutando.</param>
   /// <param name="p_actividad_cod">Código de una actividad.</param>
   /// <param name="p_peticion">Nuevos valores de los datos.</param>
   [Authorize]
   [Route("/actividades/{actividad_cod}", Name = "actividadesAsigna")]
   [HttpPut]
   [Consumes("application/json")]
   [Produces("application/json", "application/problem+json")]
   [ProducesResponseType(statusCode: StatusCodes.Status200OK, Type = typeof(ActividadesAsignaOkActividad))]
   [ProducesResponseType(statusCode: StatusCodes.Status403Forbidden, Type = typeof(ActividadesAsignaProhibidoRespuesta))]
   [ProducesResponseType(statusCode: StatusCodes.Status404NotFound, Type = typeof(ActividadesAsignaNoEncontradoRespuesta))]
   [ValidacionDeModelo]
   [ApiExplorerSettings(IgnoreApi = true)]
   public async Task<IActionResult> AccionActividadesAsignaAsync([FromServices] IActividadesAsigna p_casoDeUso, [FromRoute(Name = "actividad_cod"), Required] string p_actividad_cod, [FromBody, Required] ActividadesAsignaActividad p_peticion)
   {
      // Compruebo que el modelo sea correcto.
      if(!ModelState.IsValid)
      {
         // Devuelvo un error de inconsistencia del modelo.
         return BadRequest(ModelState);
      }
      else
      {
         // Ejecuto la acción.
         return await ActividadesAsignaAsync(p_actividad_cod, p_peticion, p_casoDeUso);
      }
   }

   /// <inheritdoc cref="AccionActividadesAsignaAsync"/>
   /// <param name="p_actividad_cod">Código de una actividad.</param>
   /// <param name="p_peticion">Nuevos valores de los datos.</param>
   /// <param name="p_casoDeUso">Caso de uso que se está ejecutando.</param>
   private async Task<IActionResult> ActividadesAsignaAsync(string p_actividad_cod, ActividadesAsignaActividad p_peticion, IActividadesAsigna p_casoDeUso)
   {
      // Asigno los datos de la actividad.
      var v_resultado = await p_casoDeUso.EjecutaAsync(p_actividad_cod, p_peticion);

      // Devuelvo un modelo de respuesta.
      return Ok(v_resultado.AModeloDeRespuesta());
   }

   /// <summary>
   ///   Modifica los datos de una actividad.
   /// </summary>
   /// <remarks>
   ///   Modifica los datos de la actividad con el <i>código</i> indicado y devuelve su ficha.
   /// </remarks>
   /// <param name="p_casoDeUso">Caso de uso que se está ejecutando.</param>
   /// <param name="p_actividad_cod">Código de una actividad.</param>
   /// <param name="p_peticion">Operaciones que se aplicaran sobre los datos.</param>
   [Authorize]
   [Route("/actividades/{actividad_cod}", Name = "actividadesModifica")]
   [HttpPatch]
   [Consumes("application/json")]
   [Produces("application/json", "application/json-patch+json", "application/problem+json")]
   [ProducesResponseType(statusCode: StatusCodes.Status200OK, Type = typeof(ActividadesModificaOkActividad))]
   [ProducesResponseType(statusCode: StatusCodes.Status200OK, Type = typeof(Dalrazo.Jsons.Modelos.JsonPatchOperacion[]))]
   [ProducesResponseType(statusCode: StatusCodes.Status403Forbidden, Type = typeof(ActividadesModificaProhibidoRespuesta))]
   [ProducesResponseType(statusCode: StatusCodes.Status404NotFound, Type = typeof(ActividadesModificaNoEncontradoRespuesta))]
   [ValidacionDeModelo]
   public async Task<IActionResult> AccionActividadesModificaAsync([FromServices] IActividadesModifica p_casoDeUso, [FromRoute(Name = "actividad_cod"), Required] string p_actividad_cod, [FromBody, Required] Dalrazo.Jsons.Modelos.JsonPatchOperacion[] p_peticion)
   {
      // Compruebo que el modelo sea correcto.
      if(!ModelState.IsValid)
      {
         // Devuelvo un error de inconsistencia del modelo.
         return BadRequest(ModelState);
      }
      else
      {
         // Ejecuto la acción.
         return await ActividadesModificaAsync(p_actividad_cod, p_peticion, p_casoDeUso);
      }
   }

   /// <inheritdoc cref="AccionActividadesModificaAsync"/>
   /// <param name="p_actividad_cod">Código de una actividad.</param>
   /// <param name="p_peticion">Operaciones que se aplicaran sobre los datos.</param>
   /// <param name="p_casoDeUso">Caso de uso que se está ejecutando.</param>
   private async Task<IActionResult> ActividadesModificaAsync(string p_actividad_cod, Dalrazo.Jsons.Modelos.JsonPatchOperacion[] p_peticion, IActividadesModifica p_casoDeUso)
   {
      // Obtengo el formato de salida.
      if(!HttpContext.Request.Headers.TryGetValue("Accept", out var v_mediaType)) v_mediaType = "application/json";

      // Estoy pidiendo las operaciones de carga.
      if(v_mediaType == "application/json-patch+json")
      {
         // Modifico los datos de la actividad.
         var v_resultadoPatch = await p_casoDeUso.EjecutaJsonPatchAsync(p_actividad_cod, p_peticion);

         // Devuelvo un código 200, Ok.
         return Ok(v_resultadoPatch);
      }
      // Si no estoy pidiendo las operaciones de carga.
      else
      {
         // Modifico los datos de la actividad.
         var v_resultado = await p_casoDeUso.EjecutaAsync(p_actividad_cod, p_peticion);

         // Devuelvo un modelo de respuesta.
         return Ok(v_resultado.AModeloDeRespuesta());
      }
   }

   /// <summary>
   ///   Lista de cargas asociadas a una actividad.
   /// </summary>
   /// <remarks>
   ///   Obtiene la lista de cargas asociadas a la actividad que cumplen con los <i>filtros</i> establecidos, paginada y ordenada.
   /// </remarks>
   /// <param name="p_casoDeUso">Caso de uso que se está ejecutando.</param>
   /// <param name="p_actividad_cod">Código de una actividad.</param>
   /// <param name="p_agrupacion">Agrupamiento por el que se obtienen los recursos.</param>
   /// <param name="p_filtros">Filtro de elementos obtenidos.</param>
   /// <param name="p_orden">Orden en el que aparecen los elementos.</param>
   /// <param name="p_pagina">Página de elementos devueltos.</param>
   /// <param name="p_elementos">Número de elementos de cada página.</param>
   [Authorize]
   [Route("/actividades/{actividad_cod}/cargas", Name = "actividadesCargasDameLista")]
   [HttpGet]
   [Produces("application/json", "application/problem+json")]
   [ProducesResponseType(statusCode: StatusCodes.Status200OK, Type = typeof(ActividadesCargasDameListaOkCarga[]))]
   [ValidacionDeModelo]
   [ApiExplorerSettings(IgnoreApi = true)]
   public async Task<IActionResult> AccionActividadesCargasDameListaAsync([FromServices] IActividadesCargasDameLista p_casoDeUso, [FromRoute(Name = "actividad_cod"), Required] string p_actividad_cod, [FromQuery(Name = "agrupacion")] ActividadesCargasDameListaAgrupacion? p_agrupacion, [FromQuery(Name = "filtros")] string p_filtros, [FromQuery(Name = "orden")] string p_orden, [FromQuery(Name = "pagina")] int? p_pagina = 1, [FromQuery(Name = "elementos")] int? p_elementos = null)
   {
      // Compruebo que el modelo sea correcto.
      if(!ModelState.IsValid)
      {
         // Devuelvo un error de inconsistencia del modelo.
         return BadRequest(ModelState);
      }
      else
      {
         // Ejecuto la acción.
         return await ActividadesCargasDameListaAsync(p_actividad_cod, p_agrupacion, Dalrazo.Filtros.Condicion.Crea(p_filtros), Dalrazo.Filtros.Ordenacion.Crea(p_orden), p_pagina, p_elementos, p_casoDeUso);
      }
   }

   /// <inheritdoc cref="AccionActividadesCargasDameListaAsync"/>
   /// <param name="p_actividad_cod">Código de una actividad.</param>
   /// <param name="p_agrupacion">Agrupamiento por el que se obtienen los recursos.</param>
   /// <param name="p_filtros">Filtro de elementos obtenidos.</param>
   /// <param name="p_orden">Orden en el que aparecen los elementos.</param>
   /// <param name="p_pagina">Página de elementos devueltos.</param>
   /// <param name="p_elementos">Número de elementos de cada página.</param>
   /// <param name="p_casoDeUso">Caso de uso que se está ejecutando.</param>
   private async Task<IActionResult> ActividadesCargasDameListaAsync(string p_actividad_cod, ActividadesCargasDameListaAgrupacion? p_agrupacion, Dalrazo.Filtros.Condicion p_filtros, Dalrazo.Filtros.Ordenacion p_orden, int? p_pagina, int? p_elementos, IActividadesCargasDameLista p_casoDeUso)
   {
      // Obtengo las cargas.
      var v_resultado = await p_casoDeUso.EjecutaAsync(p_actividad_cod, p_agrupacion, p_filtros, p_orden, p_pagina, p_elementos);

      // Devuelvo un modelo de respuesta.
      return Ok(v_resultado.Select(v_resultado_sub => v_resultado_sub.AModeloDeRespuesta()).ToArray());
   }

   /// <summary>
   ///   Lista de recursos asociados a una actividad.
   /// </summary>
   /// <remarks>
   ///   Obtiene la lista de recursos asociados a la actividad que cumplen con los <i>filtros</i> establecidos, paginada y ordenada.
   /// </remarks>
   /// <param name="p_casoDeUso">Caso de uso que se está ejecutando.</param>
   /// <param name="p_actividad_cod">Código de una actividad.</param>
   /// <param name="p_filtros">Filtro de elementos obtenidos.</param>
   /// <param name="p_orden">Orden en el que aparecen los elementos.</param>
   /// <param name="p_pagina">Página de elementos devueltos.</param>
   /// <param name="p_elementos">Número de elementos de cada página.</param>
   [Authorize]
   [Route("/actividades/{actividad_cod}/recursos", Name = "actividadesRecursosDameLista")]
   [HttpGet]
   [Produces("application/json", "application/problem+json")]
   [ProducesResponseType(statusCode: StatusCodes.Status200OK, Type = typeof(ActividadesRecursosDameListaOkRecurso[]))]
   [ValidacionDeModelo]
   [ApiExplorerSettings(IgnoreApi = true)]
   public async Task<IActionResult> AccionActividadesRecursosDameListaAsync([FromServices] IActividadesRecursosDameLista p_casoDeUso, [FromRoute(Name = "actividad_cod"), Required] string p_actividad_cod, [FromQuery(Name = "filtros")] string p_filtros, [FromQuery(Name = "orden")] string p_orden, [FromQuery(Name = "pagina")] int? p_pagina = 1, [FromQuery(Name = "elementos")] int? p_elementos = null)
   {
      // Compruebo que el modelo sea correcto.
      if(!ModelState.IsValid)
      {
         // Devuelvo un error de inconsistencia del modelo.
         return BadRequest(ModelState);
      }
      else
      {
         // Ejecuto la acción.
         return await ActividadesRecursosDameListaAsync(p_actividad_cod, Dalrazo.Filtros.Condicion.Crea(p_filtros), Dalrazo.Filtros.Ordenacion.Crea(p_orden), p_pagina, p_elementos, p_casoDeUso);
      }
   }

   /// <inheritdoc cref="AccionActividadesRecursosDameListaAsync"/>
   /// <param name="p_actividad_cod">Código de una actividad.</param>
   /// <param name="p_filtros">Filtro de elementos obtenidos.</param>
   /// <param name="p_orden">Orden en el que aparecen los elementos.</param>
   /// <param name="p_pagina">Página de elementos devueltos.</param>
   /// <param name="p_elementos">Número de elementos de cada página.</param>
   /// <param name="p_casoDeUso">Caso de uso que se está ejecutando.</param>
   private async Task<IActionResult> ActividadesRecursosDameListaAsync(string p_actividad_cod, Dalrazo.Filtros.Condicion p_filtros, Dalrazo.Filtros.Ordenacion p_orden, int? p_pagina, int? p_elementos, IActividadesRecursosDameLista p_casoDeUso)
   {
      // Obtengo los recursos.
      var v_resultado = await p_casoDeUso.EjecutaAsync(p_actividad_cod, p_filtros, p_orden, p_pagina, p_elementos);

      // Devuelvo un modelo de respuesta.
      return Ok(v_resultado.Select(v_resultado_sub => v_resultado_sub.AModeloDeRespuesta()).ToArray());
   }

   /// <summary>
   ///   Ficha de un recurso asociado a una actividad.
   /// </summary>
   /// <remarks>
   ///   Obtiene la ficha del recurso en la tarea con el <i>número</i> indicado, asociado a la actividad con el <i>código</i> indicado.
   /// </remarks>
   /// <param name="p_casoDeUso">Caso de uso que se está ejecutando.</param>
   /// <param name="p_actividad_cod">Código de una actividad.</param>
   /// <param name="p_n_recurso">Número de un recurso en la tarea.</param>
   [Authorize]
   [Route("/actividades/{actividad_cod}/recursos/{n_recurso}", Name = "actividadesRecursosDameFicha")]
   [HttpGet]
   [Produces("application/json", "application/problem+json")]
   [ProducesResponseType(statusCode: StatusCodes.Status200OK, Type = typeof(ActividadesRecursosDameFichaOkRecurso))]
   [ProducesResponseType(statusCode: StatusCodes.Status404NotFound, Type = typeof(ActividadesRecursosDameFichaNoEncontradoRespuesta))]
   [ValidacionDeModelo]
   [ApiExplorerSettings(IgnoreApi = true)]
   public async Task<IActionResult> AccionActividadesRecursosDameFichaAsync([FromServices] IActividadesRecursosDameFicha p_casoDeUso, [FromRoute(Name = "actividad_cod"), Required] string p_actividad_cod, [FromRoute(Name = "n_recurso"), Required] int p_n_recurso)
   {
      // Compruebo que el modelo sea correcto.
      if(!ModelState.IsValid)
      {
         // Devuelvo un error de inconsistencia del modelo.
         return BadRequest(ModelState);
      }
      else
      {
         // Ejecuto la acción.
         return await ActividadesRecursosDameFichaAsync(p_actividad_cod, p_n_recurso, p_casoDeUso);
      }
   }

   /// <inheritdoc cref="AccionActividadesRecursosDameFichaAsync"/>
   /// <param name="p_actividad_cod">Código de una actividad.</param>
   /// <param name="p_n_recurso">Número de un recurso en la tarea.</param>
   /// <param name="p_casoDeUso">Caso de uso que se está ejecutando.</param>
   private async Task<IActionResult> ActividadesRecursosDameFichaAsync(string p_actividad_cod, int p_n_recurso, IActividadesRecursosDameFicha p_casoDeUso)
   {
      // Obtengo la ficha del recurso.
      var v_resultado = await p_casoDeUso.EjecutaAsync(p_actividad_cod, p_n_recurso);

      // Devuelvo un modelo de respuesta.
      return Ok(v_resultado.AModeloDeRespuesta());
   }

   /// <summary>
   ///   Asigna los datos de un recurso asociado a una actividad.
   /// </summary>
   /// <remarks>
   ///   Asigna los datos del recurso en la tarea con el <i>número</i> indicado, asociado a la actividad con el <i>código</i> indicado y devuelve su ficha.
   /// </remarks>
   /// <param name="p_casoDeUso">Caso de uso que se está ejecutando.</param>
   /// <param name="p_actividad_cod">Código de una actividad.</param>
   /// <param name="p_n_recurso">Número de un recurso en la tarea.</param>
   /// <param name="p_peticion">Nuevos valores de los datos.</param>
   [Authorize]
   [Route("/actividades/{actividad_cod}/recursos/{n_recurso}", Name = "actividadesRecursosAsigna")]
   [HttpPut]
   [Consumes("application/json")]
   [Produces("application/json", "application/problem+json")]
   [ProducesResponseType(statusCode: StatusCodes.Status200OK, Type = typeof(ActividadesRecursosAsignaOkRecurso))]
   [ProducesResponseType(statusCode: StatusCodes.Status403Forbidden, Type = typeof(ActividadesRecursosAsignaProhibidoRespuesta))]
   [ProducesResponseType(statusCode: StatusCodes.Status404NotFound, Type = typeof(ActividadesRecursosAsignaNoEncontradoRespuesta))]
   [ValidacionDeModelo]
   [ApiExplorerSettings(IgnoreApi = true)]
   public async Task<IActionResult> AccionActividadesRecursosAsignaAsync([FromServices] IActividadesRecursosAsigna p_casoDeUso, [FromRoute(Name = "actividad_cod"), Required] string p_actividad_cod, [FromRoute(Name = "n_recurso"), Required] int p_n_recurso, [FromBody, Required] ActividadesRecursosAsignaRecurso p_peticion)
   {
      // Compruebo que el modelo sea correcto.
      if(!ModelState.IsValid)
      {
         // Devuelvo un error de inconsistencia del modelo.
         return BadRequest(ModelState);
      }
      else
      {
         // Ejecuto la acción.
         return await ActividadesRecursosAsignaAsync(p_actividad_cod, p_n_recurso, p_peticion, p_casoDeUso);
      }
   }

   /// <inheritdoc cref="AccionActividadesRecursosAsignaAsync"/>
   /// <param name="p_actividad_cod">Código de una actividad.</param>
   /// <param name="p_n_recurso">Número de un recurso en la tarea.</param>
   /// <param name="p_peticion">Nuevos valores de los datos.</param>
   /// <param name="p_casoDeUso">Caso de uso que se está ejecutando.</param>
   private async Task<IActionResult> ActividadesRecursosAsignaAsync(string p_actividad_cod, int p_n_recurso, ActividadesRecursosAsignaRecurso p_peticion, IActividadesRecursosAsigna p_casoDeUso)
   {
      // Asigno los datos del recurso.
      var v_resultado = await p_casoDeUso.EjecutaAsync(p_actividad_cod, p_n_recurso, p_peticion);

      // Devuelvo un modelo de respuesta.
      return Ok(v_resultado.AModeloDeRespuesta());
   }

   /// <summary>
   ///   Modifica los datos de un recurso asociado a una actividad.
   /// </summary>
   /// <remarks>
   ///   Modifica los datos del recurso en la tarea con el <i>número</i> indicado, asociado a la actividad con el <i>código</i> indicado y devuelve su ficha.
   /// </remarks>
   /// <param name="p_casoDeUso">Caso de uso que se está ejecutando.</param>
   /// <param name="p_actividad_cod">Código de una actividad.</param>
   /// <param name="p_n_recurso">Número de un recurso en la tarea.</param>
   /// <param name="p_peticion">Operaciones que se aplicaran sobre los datos.</param>
   [Authorize]
   [Route("/actividades/{actividad_cod}/recursos/{n_recurso}", Name = "actividadesRecursosModifica")]
   [HttpPatch]
   [Consumes("application/json")]
   [Produces("application/json", "application/json-patch+json", "application/problem+json")]
   [ProducesResponseType(statusCode: StatusCodes.Status200OK, Type = typeof(ActividadesRecursosModificaOkRecurso))]
   [ProducesResponseType(statusCode: StatusCodes.Status200OK, Type = typeof(Dalrazo.Jsons.Modelos.JsonPatchOperacion[]))]
   [ProducesResponseType(statusCode: StatusCodes.Status403Forbidden, Type = typeof(ActividadesRecursosModificaProhibidoRespuesta))]
   [ProducesResponseType(statusCode: StatusCodes.Status404NotFound, Type = typeof(ActividadesRecursosModificaNoEncontradoRespuesta))]
   [ValidacionDeModelo]
   [ApiExplorerSettings(IgnoreApi = true)]
   public async Task<IActionResult> AccionActividadesRecursosModificaAsync([FromServices] IActividadesRecursosModifica p_casoDeUso, [FromRoute(Name = "actividad_cod"), Required] string p_actividad_cod, [FromRoute(Name = "n_recurso"), Required] int p_n_recurso, [FromBody, Required] Dalrazo.Jsons.Modelos.JsonPatchOperacion[] p_peticion)
   {
      // Compruebo que el modelo sea correcto.
      if(!ModelState.IsValid)
      {
         // Devuelvo un error de inconsistencia del modelo.
         return BadRequest(ModelState);
      }
      else
      {
         // Ejecuto la acción.
         return await ActividadesRecursosModificaAsync(p_actividad_cod, p_n_recurso, p_peticion, p_casoDeUso);
      }
   }

   /// <inheritdoc cref="AccionActividadesRecursosModificaAsync"/>
   /// <param name="p_actividad_cod">Código de una actividad.</param>
   /// <param name="p_n_recurso">Número de un recurso en la tarea.</param>
   /// <param name="p_peticion">Operaciones que se aplicaran sobre los datos.</param>
   /// <param name="p_casoDeUso">Caso de uso que se está ejecutando.</param>
   private async Task<IActionResult> ActividadesRecursosModificaAsync(string p_actividad_cod, int p_n_recurso, Dalrazo.Jsons.Modelos.JsonPatchOperacion[] p_peticion, IActividadesRecursosModifica p_casoDeUso)
   {
      // Obtengo el formato de salida.
      if(!HttpContext.Request.Headers.TryGetValue("Accept", out var v_mediaType)) v_mediaType = "application/json";

      // Estoy pidiendo las operaciones de carga.
      if(v_mediaType == "application/json-patch+json")
      {
         // Modifico los datos del recurso.
         var v_resultadoPatch = await p_casoDeUso.EjecutaJsonPatchAsync(p_actividad_cod, p_n_recurso, p_peticion);

         // Devuelvo un código 200, Ok.
         return Ok(v_resultadoPatch);
      }
      // Si no estoy pidiendo las operaciones de carga.
      else
      {
         // Modifico los datos del recurso.
         var v_resultado = await p_casoDeUso.EjecutaAsync(p_actividad_cod, p_n_recurso, p_peticion);

         // Devuelvo un modelo de respuesta.
         return Ok(v_resultado.AModeloDeRespuesta());
      }
   }

   /// <summary>
   ///   Lista de subtareas asociadas a una actividad.
   /// </summary>
   /// <remarks>
   ///   Obtiene la lista de subtareas asociadas a la actividad que cumplen con los <i>filtros</i> establecidos, paginada y ordenada.
   /// </remarks>
   /// <param name="p_casoDeUso">Caso de uso que se está ejecutando.</param>
   /// <param name="p_actividad_cod">Código de una actividad.</param>
   /// <param name="p_filtros">Filtro de elementos obtenidos.</param>
   /// <param name="p_orden">Orden en el que aparecen los elementos.</param>
   /// <param name="p_pagina">Página de elementos devueltos.</param>
   /// <param name="p_elementos">Número de elementos de cada página.</param>
   [Authorize]
   [Route("/actividades/{actividad_cod}/subtareas", Name = "actividadesSubtareasDameLista")]
   [HttpGet]
   [Produces("application/json", "application/problem+json")]
   [ProducesResponseType(statusCode: StatusCodes.Status200OK, Type = typeof(ActividadesSubtareasDameListaOkSubtarea[]))]
   [ValidacionDeModelo]
   [ApiExplorerSettings(IgnoreApi = true)]
   public async Task<IActionResult> AccionActividadesSubtareasDameListaAsync([FromServices] IActividadesSubtareasDameLista p_casoDeUso, [FromRoute(Name = "actividad_cod"), Required] string p_actividad_cod, [FromQuery(Name = "filtros")] string p_filtros, [FromQuery(Name = "orden")] string p_orden, [FromQuery(Name = "pagina")] int? p_pagina = 1, [FromQuery(Name = "elementos")] int? p_elementos = null)
   {
      // Compruebo que el modelo sea correcto.
      if(!ModelState.IsValid)
      {
         // Devuelvo un error de inconsistencia del modelo.
         return BadRequest(ModelState);
      }
      else
      {
         // Ejecuto la acción.
         return await ActividadesSubtareasDameListaAsync(p_actividad_cod, Dalrazo.Filtros.Condicion.Crea(p_filtros), Dalrazo.Filtros.Ordenacion.Crea(p_orden), p_pagina, p_elementos, p_casoDeUso);
      }
   }

   /// <inheritdoc cref="AccionActividadesSubtareasDameListaAsync"/>
   /// <param name="p_actividad_cod">Código de una actividad.</param>
   /// <param name="p_filtros">Filtro de elementos obtenidos.</param>
   /// <param name="p_orden">Orden en el que aparecen los elementos.</param>
   /// <param name="p_pagina">Página de elementos devueltos.</param>
   /// <param name="p_elementos">Número de elementos de cada página.</param>
   /// <param name="p_casoDeUso">Caso de uso que se está ejecutando.</param>
   private async Task<IActionResult> ActividadesSubtareasDameListaAsync(string p_actividad_cod, Dalrazo.Filtros.Condicion p_filtros, Dalrazo.Filtros.Ordenacion p_orden, int? p_pagina, int? p_elementos, IActividadesSubtareasDameLista p_casoDeUso)
   {
      // Obtengo las subtareas.
      var v_resultado = await p_casoDeUso.EjecutaAsync(p_actividad_cod, p_filtros, p_orden, p_pagina, p_elementos);

      // Devuelvo un modelo de respuesta.
      return Ok(v_resultado.Select(v_resultado_sub => v_resultado_sub.AModeloDeRespuesta()).ToArray());
   }

   /// <summary>
   ///   Ficha de una subtarea asociada a una actividad.
   /// </summary>
   /// <remarks>
   ///   Obtiene la ficha de la subtarea con el <i>código</i> indicado asociada a la actividad con el <i>código</i> indicado.
   /// </remarks>
   /// <param name="p_casoDeUso">Caso de uso que se está ejecutando.</param>
   /// <param name="p_actividad_cod">Código de una actividad.</param>
   /// <param name="p_subtarea_cod">Código de una subtarea.</param>
   [Authorize]
   [Route("/actividades/{actividad_cod}/subtareas/{subtarea_cod}", Name = "actividadesSubtareasDameFicha")]
   [HttpGet]
   [Produces("application/json", "application/problem+json")]
   [ProducesResponseType(statusCode: StatusCodes.Status200OK, Type = typeof(ActividadesSubtareasDameFichaOkSubtarea))]
   [ProducesResponseType(statusCode: StatusCodes.Status404NotFound, Type = typeof(ActividadesSubtareasDameFichaNoEncontradoRespuesta))]
   [ValidacionDeModelo]
   [ApiExplorerSettings(IgnoreApi = true)]
   public async Task<IActionResult> AccionActividadesSubtareasDameFichaAsync([FromServices] IActividadesSubtareasDameFicha p_casoDeUso, [FromRoute(Name = "actividad_cod"), Required] string p_actividad_cod, [FromRoute(Name = "subtarea_cod"), Required] string p_subtarea_cod)
   {
      // Compruebo que el modelo sea correcto.
      if(!ModelState.IsValid)
      {
         // Devuelvo un error de inconsistencia del modelo.
         return BadRequest(ModelState);
      }
      else
      {
         // Ejecuto la acción.
         return await ActividadesSubtareasDameFichaAsync(p_actividad_cod, p_subtarea_cod, p_casoDeUso);
      }
   }

   /// <inheritdoc cref="AccionActividadesSubtareasDameFichaAsync"/>
   /// <param name="p_actividad_cod">Código de una actividad.</param>
   /// <param name="p_subtarea_cod">Código de una subtarea.</param>
   /// <param name="p_casoDeUso">Caso de uso que se está ejecutando.</param>
   private async Task<IActionResult> ActividadesSubtareasDameFichaAsync(string p_actividad_cod, string p_subtarea_cod, IActividadesSubtareasDameFicha p_casoDeUso)
   {
      // Obtengo la ficha de la subtarea.
      var v_resultado = await p_casoDeUso.EjecutaAsync(p_actividad_cod, p_subtarea_cod);

      // Devuelvo un modelo de respuesta.
      return Ok(v_resultado.AModeloDeRespuesta());
   }

   /// <summary>
   ///   Asigna los datos de una subtarea asociada a una actividad.
   /// </summary>
   /// <remarks>
   ///   Asigna los datos de la subtarea con el <i>código</i> indicado asociada a la actividad con el <i>código</i> indicado y devuelve su ficha.
   /// </remarks>
   /// <param name="p_casoDeUso">Caso de uso que se está ejecutando.</param>
   /// <param name="p_actividad_cod">Código de una actividad.</param>
   /// <param name="p_subtarea_cod">Código de una subtarea.</param>
   /// <param name="p_peticion">Nuevos valores de los datos.</param>
   [Authorize]
   [Route("/actividades/{actividad_cod}/subtareas/{subtarea_cod}", Name = "actividadesSubtareasAsigna")]
   [HttpPut]
   [Consumes("application/json")]
   [Produces("application/json", "application/problem+json")]
   [ProducesResponseType(statusCode: StatusCodes.Status200OK, Type = typeof(ActividadesSubtareasAsignaOkSubtarea))]
   [ProducesResponseType(statusCode: StatusCodes.Status403Forbidden, Type = typeof(ActividadesSubtareasAsignaProhibidoRespuesta))]
   [ProducesResponseType(statusCode: StatusCodes.Status404NotFound, Type = typeof(ActividadesSubtareasAsignaNoEncontradoRespuesta))]
   [ValidacionDeModelo]
   [ApiExplorerSettings(IgnoreApi = true)]
   public async Task<IActionResult> AccionActividadesSubtareasAsignaAsync([FromServices] IActividadesSubtareasAsigna p_casoDeUso, [FromRoute(Name = "actividad_cod"), Required] string p_actividad_cod, [FromRoute(Name = "subtarea_cod"), Required] string p_subtarea_cod, [FromBody, Required] ActividadesSubtareasAsignaSubtarea p_peticion)
   {
      // Compruebo que el modelo sea correcto.
      if(!ModelState.IsValid)
      {
         // Devuelvo un error de inconsistencia del modelo.
         return BadRequest(ModelState);
      }
      else
      {
         // Ejecuto la acción.
         return await ActividadesSubtareasAsignaAsync(p_actividad_cod, p_subtarea_cod, p_peticion, p_casoDeUso);
      }
   }

   /// <inheritdoc cref="AccionActividadesSubtareasAsignaAsync"/>
   /// <param name="p_actividad_cod">Código de una actividad.</param>
   /// <param name="p_subtarea_cod">Código de una subtarea.</param>
   /// <param name="p_peticion">Nuevos valores de los datos.</param>
   /// <param name="p_casoDeUso">Caso de uso que se está ejecutando.</param>
   private async Task<IActionResult> ActividadesSubtareasAsignaAsync(string p_actividad_cod, string p_subtarea_cod, ActividadesSubtareasAsignaSubtarea p_peticion, IActividadesSubtareasAsigna p_casoDeUso)
   {
      // Asigno los datos de la subtarea.
      var v_resultado = await p_casoDeUso.EjecutaAsync(p_actividad_cod, p_subtarea_cod, p_peticion);

      // Devuelvo un modelo de respuesta.
      return Ok(v_resultado.AModeloDeRespuesta());
   }

   /// <summary>
   ///   Modifica los datos de una subtarea asociada a una actividad.
   /// </summary>
   /// <remarks>
   ///   Modifica los datos de la subtarea con el <i>código</i> indicado asociada a la actividad con el <i>código</i> indicado y devuelve su ficha.
   /// </remarks>
   /// <param name="p_casoDeUso">Caso de uso que se está ejecutando.</param>
   /// <param name="p_actividad_cod">Código de una actividad.</param>
   /// <param name="p_subtarea_cod">Código de una subtarea.</param>
   /// <param name="p_peticion">Operaciones que se aplicaran sobre los datos.</param>
   [Authorize]
   [Route("/actividades/{actividad_cod}/subtareas/{subtarea_cod}", Name = "actividadesSubtareasModifica")]
   [HttpPatch]
   [Consumes("application/json")]
   [Produces("application/json", "application/json-patch+json", "application/problem+json")]
   [ProducesResponseType(statusCode: StatusCodes.Status200OK, Type = typeof(ActividadesSubtareasModificaOkSubtarea))]
   [ProducesResponseType(statusCode: StatusCodes.Status200OK, Type = typeof(Dalrazo.Jsons.Modelos.JsonPatchOperacion[]))]
   [ProducesResponseType(statusCode: StatusCodes.Status403Forbidden, Type = typeof(ActividadesSubtareasModificaProhibidoRespuesta))]
   [ProducesResponseType(statusCode: StatusCodes.Status404NotFound, Type = typeof(ActividadesSubtareasModificaNoEncontradoRespuesta))]
   [ValidacionDeModelo]
   [ApiExplorerSettings(IgnoreApi = true)]
   public async Task<IActionResult> AccionActividadesSubtareasModificaAsync([FromServices] IActividadesSubtareasModifica p_casoDeUso, [FromRoute(Name = "actividad_cod"), Required] string p_actividad_cod, [FromRoute(Name = "subtarea_cod"), Required] string p_subtarea_cod, [FromBody, Required] Dalrazo.Jsons.Modelos.JsonPatchOperacion[] p_peticion)
   {
      // Compruebo que el modelo sea correcto.
      if(!ModelState.IsValid)
      {
         // Devuelvo un error de inconsistencia del modelo.
         return BadRequest(ModelState);
      }
      else
      {
         // Ejecuto la acción.
         return await ActividadesSubtareasModificaAsync(p_actividad_cod, p_subtarea_cod, p_peticion, p_casoDeUso);
      }
   }

   /// <inheritdoc cref="AccionActividadesSubtareasModificaAsync"/>
   /// <param name="p_actividad_cod">Código de una actividad.</param>
   /// <param name="p_subtarea_cod">Código de una subtarea.</param>
   /// <param name="p_peticion">Operaciones que se aplicaran sobre los datos.</param>
   /// <param name="p_casoDeUso">Caso de uso que se está ejecutando.</param>
   private async Task<IActionResult> ActividadesSubtareasModificaAsync(string p_actividad_cod, string p_subtarea_cod, Dalrazo.Jsons.Modelos.JsonPatchOperacion[] p_peticion, IActividadesSubtareasModifica p_casoDeUso)
   {
      // Obtengo el formato de salida.
      if(!HttpContext.Request.Headers.TryGetValue("Accept", out var v_mediaType)) v_mediaType = "application/json";

      // Estoy pidiendo las operaciones de carga.
      if(v_mediaType == "application/json-patch+json")
      {
         // Modifico los datos de la subtarea.
         var v_resultadoPatch = await p_casoDeUso.EjecutaJsonPatchAsync(p_actividad_cod, p_subtarea_cod, p_peticion);

         // Devuelvo un código 200, Ok.
         return Ok(v_resultadoPatch);
      }
      // Si no estoy pidiendo las operaciones de carga.
      else
      {
         // Modifico los datos de la subtarea.
         var v_resultado = await p_casoDeUso.EjecutaAsync(p_actividad_cod, p_subtarea_cod, p_peticion);

         // Devuelvo un modelo de respuesta.
         return Ok(v_resultado.AModeloDeRespuesta());
      }
   }

   /// <summary>
   ///   Replanificación de una actividad.
   /// </summary>
   /// <remarks>
   ///   Solicita replanificar la actividad con el <i>código</i> indicado.
   /// </remarks>
   /// <param name="p_casoDeUso">Caso de uso que se está ejecutando.</param>
   /// <param name="p_actividad_cod">Código de una actividad.</param>
   [Authorize]
   [Route("/actividades/{actividad_cod}/replanifica", Name = "actividadesReplanifica")]
   [HttpPost]
   [Produces("application/json", "application/problem+json")]
   [ProducesResponseType(statusCode: StatusCodes.Status202Accepted)]
   [ProducesResponseType(statusCode: StatusCodes.Status403Forbidden, Type = typeof(ActividadesReplanificaProhibidoRespuesta))]
   [ProducesResponseType(statusCode: StatusCodes.Status404NotFound, Type = typeof(ActividadesReplanificaNoEncontradoRespuesta))]
   [ValidacionDeModelo]
   public async Task<IActionResult> AccionActividadesReplanificaAsync([FromServices] IActividadesReplanifica p_casoDeUso, [FromRoute(Name = "actividad_cod"), Required] string p_actividad_cod)
   {
      // Compruebo que el modelo sea correcto.
      if(!ModelState.IsValid)
      {
         // Devuelvo un error de inconsistencia del modelo.
         return BadRequest(ModelState);
      }
      else
      {
         // Ejecuto la acción.
         return await ActividadesReplanificaAsync(p_actividad_cod, p_casoDeUso);
      }
   }

   /// <inheritdoc cref="AccionActividadesReplanificaAsync"/>
   /// <param name="p_actividad_cod">Código de una actividad.</param>
   /// <param name="p_casoDeUso">Caso de uso que se está ejecutando.</param>
   private async Task<IActionResult> ActividadesReplanificaAsync(string p_actividad_cod, IActividadesReplanifica p_casoDeUso)
   {
      // Replanifico la actividad.
      await p_casoDeUso.EjecutaAsync(p_actividad_cod);

      // Devuelvo el código 202, Accepted.
      return Accepted();
   }

   /// <summary>
   ///   Divide una actividad.
   /// </summary>
   /// <remarks>
   ///   Divide la actividad con el <i>código</i> indicado en dos actividades, a la izquierda y a la derecha del instante indicado.
   /// </remarks>
   /// <param name="p_casoDeUso">Caso de uso que se está ejecutando.</param>
   /// <param name="p_actividad_cod">Código de una actividad.</param>
   /// <param name="p_peticion">Instante por el que se divide.</param>
   [Authorize]
   [Route("/actividades/{actividad_cod}/divide", Name = "actividadesDivide")]
   [HttpPost]
   [Consumes("application/json")]
   [Produces("application/json", "application/problem+json")]
   [ProducesResponseType(statusCode: StatusCodes.Status200OK, Type = typeof(ActividadesDivideOkActividad[]))]
   [ProducesResponseType(statusCode: StatusCodes.Status403Forbidden, Type = typeof(ActividadesDivideProhibidoRespuesta))]
   [ProducesResponseType(statusCode: StatusCodes.Status404NotFound, Type = typeof(ActividadesDivideNoEncontradoRespuesta))]
   [ValidacionDeModelo]
   [ApiExplorerSettings(IgnoreApi = true)]
   public async Task<IActionResult> AccionActividadesDivideAsync([FromServices] IActividadesDivide p_casoDeUso, [FromRoute(Name = "actividad_cod"), Required] string p_actividad_cod, [FromBody, Required] DateTime p_peticion)
   {
      // Compruebo que el modelo sea correcto.
      if(!ModelState.IsValid)
      {
         // Devuelvo un error de inconsistencia del modelo.
         return BadRequest(ModelState);
      }
      else
      {
         // Ejecuto la acción.
         return await ActividadesDivideAsync(p_actividad_cod, p_peticion, p_casoDeUso);
      }
   }

   /// <inheritdoc cref="AccionActividadesDivideAsync"/>
   /// <param name="p_actividad_cod">Código de una actividad.</param>
   /// <param name="p_peticion">Instante por el que se divide.</param>
   /// <param name="p_casoDeUso">Caso de uso que se está ejecutando.</param>
   private async Task<IActionResult> ActividadesDivideAsync(string p_actividad_cod, DateTime p_peticion, IActividadesDivide p_casoDeUso)
   {
      // Divide la actividad.
      var v_resultado = await p_casoDeUso.EjecutaAsync(p_actividad_cod, p_peticion);

      // Devuelvo un modelo de respuesta.
      return Ok(v_resultado.Select(v_resultado_sub => v_resultado_sub.AModeloDeRespuesta()).ToArray());
   }

   /// <summary>
   ///   Une una actividad.
   /// </summary>
   /// <remarks>
   ///   Une la actividad con el <i>código</i> indicado con otra actividad compatible y devuelve la ficha de la actividad resultante.
   /// </remarks>
   /// <param name="p_casoDeUso">Caso de uso que se está ejecutando.</param>
   /// <param name="p_actividad_cod">Código de una actividad.</param>
   /// <param name="p_peticion">Código de la actividad por la que se une esta.</param>
   [Authorize]
   [Route("/actividades/{actividad_cod}/une", Name = "actividadesUne")]
   [HttpPost]
   [Consumes("application/json")]
   [Produces("application/json", "application/problem+json")]
   [ProducesResponseType(statusCode: StatusCodes.Status200OK, Type = typeof(ActividadesUneOkActividad))]
   [ProducesResponseType(statusCode: StatusCodes.Status403Forbidden, Type = typeof(ActividadesUneProhibidoRespuesta))]
   [ProducesResponseType(statusCode: StatusCodes.Status404NotFound, Type = typeof(ActividadesUneNoEncontradoRespuesta))]
   [ValidacionDeModelo]
   [ApiExplorerSettings(IgnoreApi = true)]
   public async Task<IActionResult> AccionActividadesUneAsync([FromServices] IActividadesUne p_casoDeUso, [FromRoute(Name = "actividad_cod"), Required] string p_actividad_cod, [FromBody, Required] string p_peticion)
   {
      // Compruebo que el modelo sea correcto.
      if(!ModelState.IsValid)
      {
         // Devuelvo un error de inconsistencia del modelo.
         return BadRequest(ModelState);
      }
      else
      {
         // Ejecuto la acción.
         return await ActividadesUneAsync(p_actividad_cod, p_peticion, p_casoDeUso);
      }
   }

   /// <inheritdoc cref="AccionActividadesUneAsync"/>
   /// <param name="p_actividad_cod">Código de una actividad.</param>
   /// <param name="p_peticion">Código de la actividad por la que se une esta.</param>
   /// <param name="p_casoDeUso">Caso de uso que se está ejecutando.</param>
   private async Task<IActionResult> ActividadesUneAsync(string p_actividad_cod, string p_peticion, IActividadesUne p_casoDeUso)
   {
      // Une la actividad.
      var v_resultado = await p_casoDeUso.EjecutaAsync(p_actividad_cod, p_peticion);

      // Devuelvo un modelo de respuesta.
      return Ok(v_resultado.AModeloDeRespuesta());
   }
}
