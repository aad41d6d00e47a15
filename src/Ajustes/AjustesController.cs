using Microsoft.AspNetCore.Mvc;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Authorization;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Runtime.Serialization;
using System.Text.Json;
using Microsoft.AspNetCore.Http;
using Macross.Json.Extensions;
using System;
using System.Net.Mime;
using Dalrazo.Mvc.Atributos;

namespace Dalrazo.Planner.Api.Controladores.Ajustes {
    /// <summary>
    /// Controlador Web API con acciones para gestionar ajustes.<br/>
    /// El controlador se encarga de recibir peticiones HTTP, hacer los cambios necesarios 
    /// en los modelos que habitualmente reciben, y derivarlos a los Casos de Uso.
    /// El objetivo es desligar del mundo HTTP la lógica del Caso de Uso, y escribir casos de uso 
    /// que puedan ser fácilmente reutilizables por otras piezas del sistema,
    /// como aplicaciones de consola, o directamente ser llamados por un test.
    /// </summary>
    [ApiController]
    public class AjustesController : ControllerBase {

        #region AccionesTodas

        #region AccionAjustesDameListaAsync

        /// <summary>
        /// Método accesible a través de la URL /usuarios/{usuario_cod}/ajustes.<br/>
        /// Devuelve una lista paginada, ordenada o filtrada de ajustes disponibles
        /// </summary>
        /// <param name="p_casoDeUso">Caso de uso a ejecutar. Lo calcula automáticamente ASP.NET 
        ///  a través de inyección de dependencias</param>
        /// <param name="p_usuario_cod">Usuario_Cod</param>
        /// <param name="p_filtros">Filtros</param>
        /// <param name="p_orden">Orden</param>
        /// <param name="p_pagina">La página de resultados que se quiere recibir</param>
        /// <param name="p_elementos">Número de elementos por página</param>
        /// <returns>El Caso de Uso debe retornar una lista de instancias de <see cref="AjustesDameListaOkAjuste"></see>.
        /// El controlador devolverá un código 200 al cliente, enviando estos resultados.</returns>
        [Authorize]
        [Route("/usuarios/{usuario_cod}/ajustes", Name = "ajustesDameLista")]
        [HttpGet]
        [Produces(MediaTypeNames.Application.Json, "application/problem+json")]
        [ProducesResponseType(200, Type = typeof(AjustesDameListaOkAjuste[]))]
        [ValidacionDeModelo]
        public async Task<IActionResult> AccionAjustesDameListaAsync(
            [FromServices]Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Ajustes.IAjustesDameLista p_casoDeUso,
            [FromRoute(Name ="usuario_cod"), Required]string p_usuario_cod,
            [FromQuery(Name = "filtros")]string? p_filtros,
            [FromQuery(Name = "orden")]string? p_orden,
            [FromQuery(Name = "pagina")]int? p_pagina = 1,
            [FromQuery(Name = "elementos")]int? p_elementos = null) {

            // With [ApiController], ASP.NET Core normally answers an invalid model with 400 before
            // the action runs. This check still returns 400 when that automatic filter is switched
            // off, so the use case never sees an invalid request.
            if (!ModelState.IsValid) {
                return BadRequest(ModelState);
            }

            // The raw filter and order strings are turned into Condicion and Ordenacion objects
            // here, before the use case runs, so the use case never sees query text. The page
            // defaults to 1 when the query has no "pagina". An absent "elementos" stays null and
            // is passed on unchanged.
            return await this.AjustesDameListaAsync(p_usuario_cod, Dalrazo.Filtros.Condicion.Crea(p_filtros), Dalrazo.Filtros.Ordenacion.Crea(p_orden), p_pagina, p_elementos, p_casoDeUso);
        }

    
        /// <summary>
        /// Método a través del cual se ejecutan tanto <see cref="AccionAjustesDameListaAsync"/>, 
        /// como todos los overloads de <see cref="AccionAjustesDameListaAsync"/>.<br/>
        /// Este método debería implementarse en los tests de integración, ya que la funcionalidad principal de los controladores
        /// sólo debería ser recibir peticiones del cliente, y derivarlas a los Casos de Uso.
        /// </summary>
        /// <param name="p_usuario_cod">Usuario_Cod</param>
        /// <param name="p_filtros">Filtros</param>
        /// <param name="p_orden">Orden</param>
        /// <param name="p_pagina">La página de resultados que se quiere recibir</param>
        /// <param name="p_elementos">Número de elementos por página</param>
        /// <param name="p_casoDeUso">Caso de uso a ejecutar</param>
        /// <returns>Una lista de objetos <see cref="AjustesDameListaOkAjuste"></see>. El controlador devolverá un mensaje
        /// con código 200 al cliente, enviando estos resultados.</returns>
        private async Task<IActionResult> AjustesDameListaAsync(
            string p_usuario_cod,
            Dalrazo.Filtros.Condicion p_filtros,
            Dalrazo.Filtros.Ordenacion p_orden,
            int? p_pagina,
            int? p_elementos,
            Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Ajustes.IAjustesDameLista p_casoDeUso) {

            // Filters, order, page and page size are passed in this fixed order; the use case
            // signature must keep matching it. The controller applies no paging itself.
            var resultado = await p_casoDeUso.EjecutaAsync(p_usuario_cod, p_filtros, p_orden, p_pagina, p_elementos);

            // ToArray materialises the sequence before it goes to Ok, so it is enumerated once,
            // here, and not later while the response is written. An empty result still gives 200
            // with an empty JSON array, never a 404. A null result from the use case would throw
            // in Select.
            return Ok(resultado.Select(v_resultado_sub => v_resultado_sub.AModeloDeRespuesta()).ToArray());
        }
        #endregion
    
        #region AccionAjustesDameFichaAsync

        /// <summary>
        /// Método accesible a través de la URL /usuarios/{usuario_cod}/ajustes/{ajuste_cod}.<br/>
        /// Devuelve un ajuste, a partir del cod que se indique
        /// </summary>
        /// <param name="p_casoDeUso">Caso de uso a ejecutar. Lo calcula automáticamente ASP.NET 
        ///  a través de inyección de dependencias</param>
        /// <param name="p_usuario_cod">Usuario_Cod</param>
        /// <param name="p_ajuste_cod">Ajuste_Cod</param>
        /// <returns>El Caso de Uso debe retornar una instancia de <see cref="AjustesDameFichaOkAjuste"></see>,
        /// o bien generar una excepción <see cref="InexistenciaException"></see> en caso de que
        /// no encuentre ajuste alguno con los datos especificados.<br/>
        /// El controlador devolverá un 
        /// código 200 a cliente, enviando este resultado, o un código 404 si no encuentra ajuste alguno.</returns>
        [Authorize]
        [Route("/usuarios/{usuario_cod}/ajustes/{ajuste_cod}", Name = "ajustesDameFicha")]
        [HttpGet]
        [Produces(MediaTypeNames.Application.Json, "application/problem+json")]
        [ProducesResponseType(200, Type = typeof(AjustesDameFichaOkAjuste))]
        [ProducesResponseType(404, Type = typeof(AjustesDameFichaNoEncontradoRespuesta))]
        [ValidacionDeModelo]
        public async Task<IActionResult> AccionAjustesDameFichaAsync(
            [FromServices]Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Ajustes.IAjustesDameFicha p_casoDeUso,
            [FromRoute(Name ="usuario_cod"), Required]string p_usuario_cod,
            [FromRoute(Name ="ajuste_cod"), Required]string p_ajuste_cod) {

            // An invalid request returns 400 here before any use case runs. That includes a
            // missing route value flagged by Required.
            if (!ModelState.IsValid) {
                return BadRequest(ModelState);
            }

            // The public action only validates; all work is delegated so tests can call the
            // private path with the same arguments.
            return await this.AjustesDameFichaAsync(p_usuario_cod, p_ajuste_cod, p_casoDeUso);
        }

    
        /// <summary>
        /// Método a través del cual se ejecutan tanto <see cref="AccionAjustesDameFichaAsync"/>, 
        /// como todos los overloads de <see cref="AccionAjustesDameFichaAsync"/>.<br/>
        /// Este método debería implementarse en los tests de integración, ya que la funcionalidad principal de los controladores
        /// sólo debería ser recibir peticiones del cliente, y derivarlas a los Casos de Uso.
        /// </summary>
        /// <param name="p_usuario_cod">Usuario_Cod</param>
        /// <param name="p_ajuste_cod">Ajuste_Cod</param>
        /// <param name="p_casoDeUso">Caso de uso a ejecutar</param>
        /// <returns>Un obejto <see cref="AjustesDameFichaOkAjuste"></see>, o una excepción
        /// <see cref="InexistenciaException"></see>.
        /// El controlador devolverá un código 200 al cliente, enviando estos 
        /// resultados, o bien un código 404.</returns>
        private async Task<IActionResult> AjustesDameFichaAsync(string p_usuario_cod, string p_ajuste_cod, Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Ajustes.IAjustesDameFicha p_casoDeUso) {

var resultado = await p_casoDeUso.EjecutaAsync(p_usuario_cod, p_ajuste_cod);

// Exceptions from the use case are not caught in this method, so a missing entry never reaches Ok.
// The 404 described above depends on whatever handles the exception higher in the pipeline.
return Ok(resultado.AModeloDeRespuesta());
        }
        #endregion
    
        #region DeclaraciónAccionAjustesAsigna
        
        /// <summary>
        /// Método accesible a través de la URL /usuarios/{usuario_cod}/ajustes/{ajuste_cod}.<br/>
        /// Devuelve un ajuste tras actualizarlo como indicado la instancia de <see cref="AjustesAsignaAjuste"></see>
        /// </summary>
        /// <param name="p_casoDeUso">Caso de uso a ejecutar. Lo calcula automáticamente ASP.NET 
        ///  a través de inyección de dependencias</param>
        /// <param name="p_usuario_cod">Usuario_Cod</param>
        /// <param name="p_ajuste_cod">Ajuste_Cod</param>
        /// <param name="p_peticion">El Caso de Uso debe recibir una instancia de <see cref="AjustesAsignaAjuste"></see>.</param>
            /// <returns>El Caso de Uso debe retornar una instancia de <see cref="AjustesAsignaOkAjuste"></see>,
        /// o bien generar una excepción
        /// de tipo <see cref="InexistenciaException"></see> o bien de tipo <see cref="OperacionDenegadaException"></see>.
        /// El controlador devolverá un código 200 al cliente, enviando estos resultados,
        /// o bien un 404 o un 403.</returns>
        [Authorize]
        [Route("/usuarios/{usuario_cod}/ajustes/{ajuste_cod}", Name = "ajustesAsigna")]
        [HttpPut]
        [Consumes(MediaTypeNames.Application.Json)]
        [Produces(MediaTypeNames.Application.Json, "application/problem+json")]
        [ProducesResponseType(200, Type = typeof(AjustesAsignaOkAjuste))]
        [ProducesResponseType(403, Type = typeof(AjustesAsignaProhibidoRespuesta))]
        [ProducesResponseType(404, Type = typeof(AjustesAsignaNoEncontradoRespuesta))]
        [ValidacionDeModelo]
        public async Task<IActionResult> AccionAjustesAsignaAsync(
            [FromServices]Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Ajustes.IAjustesAsigna p_casoDeUso,
            [FromRoute(Name = "usuario_cod"), Required]string p_usuario_cod,
            [FromRoute(Name = "ajuste_cod"), Required]string p_ajuste_cod,
            [FromBody, Required]AjustesAsignaAjuste p_peticion) {

            // Required on the body puts a missing or empty JSON body into ModelState. Such a
            // request stops here with 400 and never reaches the extension method that reads Datos.
            if (!ModelState.IsValid) {
                return BadRequest(ModelState);
            }

            // Validation happens above, so the request object passed on is never null.
            return await this.AjustesAsignaAsync(p_usuario_cod, p_ajuste_cod, p_peticion, p_casoDeUso);
        }

    
        /// <summary>
        /// Método a través del cual se ejecutan tanto <see cref="AccionAjustesAsignaAsync"/>, 
        /// como todos los overloads de <see cref="AccionAjustesAsignaAsync"/>.<br/>
        /// Este método debería implementarse en los tests de integración, ya que la funcionalidad principal de los controladores
        /// sólo debería ser recibir peticiones del cliente, y derivarlas a los Casos de Uso.
        /// </summary>
        /// <param name="p_usuario_cod">Usuario_Cod</param>
        /// <param name="p_ajuste_cod">Ajuste_Cod</param>
        /// <param name="p_peticion">Una instancia de <see cref="AjustesAsignaAjuste"></see>.</param>
        /// <param name="p_casoDeUso">Caso de uso a ejecutar. Lo calcula automáticamente ASP.NET 
        /// a través de inyección de dependencias</param>
        /// <returns>Un obejto <see cref="AjustesAsignaOkAjuste"></see>, o una excepción
        /// <see cref="InexistenciaException"></see> o <see cref="OperacionDenegadaException"></see>.
        /// El controlador devolverá un código 200 al cliente, enviando estos 
        /// resultados, o bien un código 404 o un código 403.</returns>
        private async Task<IActionResult> AjustesAsignaAsync(string p_usuario_cod, string p_ajuste_cod, AjustesAsignaAjuste p_peticion, Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Ajustes.IAjustesAsigna p_casoDeUso) {

var resultado = await p_casoDeUso.EjecutaAsync(p_usuario_cod, p_ajuste_cod, p_peticion);

// Exceptions from the use case are not caught here, so Ok is returned only when the update
// completes. Any 403 or 404 comes from handling outside this method.
return Ok(resultado.AModeloDeRespuesta());
        }
        #endregion
    
        #region DeclaraciónAccionAjustesElimina
        
        /// <summary>
        /// Método accesible a través de la URL /usuarios/{usuario_cod}/ajustes/{ajuste_cod}.<br/>
        /// Elimina el ajuste indicado del usuario indicado
        /// </summary>
        /// <param name="p_casoDeUso">Caso de uso a ejecutar. Lo calcula automáticamente ASP.NET 
        ///  a través de inyección de dependencias</param>
        /// <param name="p_usuario_cod">Usuario_Cod</param>
        /// <param name="p_ajuste_cod">Ajuste_Cod</param>
        /// <returns>El Caso de Uso debe eliminar el ajuste, o generar una excepción <see cref="InexistenciaException"></see> o bien <see cref="OperacionDenegadaException"></see>.<br/>
        /// El controlador devolverá un código 204 al cliente, confirmando que se han eliminado los datos correctamente, o bien un 404 o un 403.</returns>
        [Authorize]
        [Route("/usuarios/{usuario_cod}/ajustes/{ajuste_cod}", Name = "ajustesElimina")]
        [HttpDelete]
        [Produces(MediaTypeNames.Application.Json, "application/problem+json")]
        [ProducesResponseType(204)]
        [ProducesResponseType(403, Type = typeof(AjustesEliminaProhibidoRespuesta))]
        [ProducesResponseType(404, Type = typeof(AjustesEliminaNoEncontradoRespuesta))]
        [ValidacionDeModelo]
        public async Task<IActionResult> AccionAjustesEliminaAsync(
            [FromServices]Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Ajustes.IAjustesElimina p_casoDeUso,
            [FromRoute(Name ="usuario_cod"), Required]string p_usuario_cod,
            [FromRoute(Name ="ajuste_cod"), Required]string p_ajuste_cod) {

            // An invalid request returns 400 here, before the delete use case is called.
            if (!ModelState.IsValid) {
                return BadRequest(ModelState);
            }

            // Both codes come straight from the route, with no change.
            return await this.AjustesEliminaAsync(p_usuario_cod, p_ajuste_cod, p_casoDeUso);
        }

    
        /// <summary>
        /// Método a través del cual se ejecutan tanto <see cref="AccionAjustesEliminaAsync"/>, 
        /// como todos los overloads de <see cref="AccionAjustesEliminaAsync"/>.<br/>
        /// Este método debería implementarse en los tests de integración, ya que la funcionalidad principal de los controladores
        /// sólo debería ser recibir peticiones del cliente, y derivarlas a los Casos de Uso.
        /// </summary>
        /// <param name="p_usuario_cod">Usuario_Cod</param>
        /// <param name="p_ajuste_cod">Ajuste_Cod</param>
        /// <param name="p_casoDeUso">Caso de uso a ejecutar</param>
        /// <returns>Un código 204 sin contenido, o una excepción
        /// <see cref="InexistenciaException"></see> o <see cref="OperacionDenegadaException"></see>.
        /// El controlador devolverá un código 204 al cliente, 
        /// o bien un código 404 o un código 403.</returns>
        private async Task<IActionResult> AjustesEliminaAsync(string p_usuario_cod, string p_ajuste_cod, Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Ajustes.IAjustesElimina p_casoDeUso) {
            // The await must finish without throwing before the 204 below is sent. A failing
            // delete therefore never answers as a success.
            await p_casoDeUso.EjecutaAsync(p_usuario_cod, p_ajuste_cod);
            // The 204 carries no body, even though the action declares a JSON Produces type.
            return NoContent();
        }
        #endregion
    
        #region DeclaraciónAccionAjustesCrea
        
        /// <summary>
        /// Método accesible a través de la URL /usuarios/{usuario_cod}/ajustes/{ajuste_cod}.<br/>
        /// Crea un ajuste de acuerdo a lo indicado por los datos de la instancia <see cref="AjustesCreaAjuste"></see>
        /// </summary>
        /// <param name="p_casoDeUso">Caso de uso a ejecutar. Lo calcula automáticamente ASP.NET 
        ///  a través de inyección de dependencias</param>
        /// <param name="p_usuario_cod">Usuario_Cod</param>
        /// <param name="p_ajuste_cod">Ajuste_Cod</param>
        /// <param name="p_peticion">El Caso de Uso debe recibir una instancia de <see cref="AjustesCreaAjuste"></see>.</param>
        /// <returns>El Caso de Uso debe retornar una instancia de <see cref="AjustesCreaCreadoAjuste"></see>
        /// El controlador devolverá un código 201 al cliente, enviando estos resultados, o bien un 403.</returns>
        [Authorize]
        [Route("/usuarios/{usuario_cod}/ajustes/{ajuste_cod}", Name = "ajustesCrea")]
        [HttpPost]
        [Consumes(MediaTypeNames.Application.Json)]
        [Produces(MediaTypeNames.Application.Json, "application/problem+json")]
        [ProducesResponseType(201, Type = typeof(AjustesCreaCreadoAjuste))]
        [ProducesResponseType(403, Type = typeof(AjustesCreaProhibidoRespuesta))]
        [ValidacionDeModelo]
        public async Task<IActionResult> AccionAjustesCreaAsync(
            [FromServices]Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Ajustes.IAjustesCrea p_casoDeUso,
            [FromRoute(Name = "usuario_cod"), Required]string p_usuario_cod,
            [FromRoute(Name = "ajuste_cod"), Required]string p_ajuste_cod,
            [FromBody, Required]AjustesCreaAjuste p_peticion) {

            // A creation request without a body is stopped here with 400. The creation extension
            // then never receives a null request.
            if (!ModelState.IsValid) {
                return BadRequest(ModelState);
            }

            // The code comes from the route and not from the body. The same ajuste_cod in the URL
            // names the created entry.
            return await this.AjustesCreaAsync(p_usuario_cod, p_ajuste_cod, p_peticion, p_casoDeUso);
        }

    
        /// <summary>
        /// Método a través del cual se ejecutan tanto <see cref="AccionAjustesCreaAsync"/>, 
        /// como todos los overloads de <see cref="AccionAjustesCreaAsync"/>.<br/>
        /// Este método debería implementarse en los tests de integración, ya que la funcionalidad principal de los controladores
        /// sólo debería ser recibir peticiones del cliente, y derivarlas a los Casos de Uso.
        /// </summary>
        /// <param name="p_usuario_cod">Usuario_Cod</param>
        /// <param name="p_ajuste_cod">Ajuste_Cod</param>
        /// <param name="p_peticion">Una instancia de <see cref="AjustesCreaAjuste"></see>.</param>
        /// <param name="p_casoDeUso">Caso de uso a ejecutar. Lo calcula automáticamente ASP.NET 
        /// a través de inyección de dependencias</param>
        /// <returns>Un obejto <see cref="AjustesCreaCreadoAjuste"></see>, o una excepción
        /// de tipo <see cref="OperacionDenegadaException"></see>.
        /// El controlador devolverá un código 201 al cliente, enviando estos 
        /// resultados, o bien un código 403.</returns>
        private async Task<IActionResult> AjustesCreaAsync(string p_usuario_cod, string p_ajuste_cod, AjustesCreaAjuste p_peticion, Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Ajustes.IAjustesCrea p_casoDeUso) {

// Nothing is caught here. A denied creation surfaces as an exception, and its 403 depends on
// handling outside this method.
var resultado = await p_casoDeUso.EjecutaAsync(p_usuario_cod, p_ajuste_cod, p_peticion);

// A null action name makes CreatedAtAction build the Location header for this same action. The
// route values of the current request, usuario_cod and ajuste_cod, fill the shared template. For
// example, a POST to /usuarios/u1/ajustes/tema answers 201 with Location
// /usuarios/u1/ajustes/tema, which is also the GET route for that entry.
return CreatedAtAction(null, resultado.AModeloDeRespuesta());
        }
        #endregion
    
        #endregion
    }

    /// <summary>
    /// Clase que define un request
    /// </summary>
    [DataContract(Name="AjustesAsignaAjuste")]
    public class AjustesAsignaAjuste {
        /// <summary>
        /// Declared dynamic, so System.Text.Json binds whatever JSON is under "datos" without a
        /// fixed shape, as a JsonElement. It is null when the body has no such property. The value
        /// is handed to the use case as it arrives.
        /// </summary>
        public dynamic? Datos { get; set; }

    }

    #region ExtensionesTodos

    /// <summary>
    /// Clase de extensiones para <see cref="AjustesAsignaAjuste"></see>
    /// </summary>
    public static class AjustesAsignaExtensiones {
        /// <summary>
        /// Método de extensión para ejecutar el caso de uso.<br/>
        /// Se puede utilizar en tests de integración,
        /// simulando llamadas HTTP a través de ajustesCon.EjecutaAsync(...)
        /// </summary>
        /// <param name="p_casoDeUso">Caso de uso a ejecutar.</param>
        /// <param name="p_usuario_cod">Usuario_Cod</param>
        /// <param name="p_ajuste_cod">Ajuste_Cod</param>
        /// <param name="p_peticion">Una instancia de <see cref="AjustesAsignaAjuste"></see>.</param>
        /// <returns>La información especificada a través de <see cref="AjustesAsignaOkAjuste"></see> o bien
        /// una excepción de tipo <see cref="InexistenciaException"></see> o <see cref="OperacionDenegadaException"></see>.
        /// A través el controlador se devolverá un código 200 o un 404 o un 403, dependiendo de si el resultado es 
        /// exitoso o no.</returns>
        public static Task<Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Ajustes.IAjustesAsigna.Ajuste> EjecutaAsync(this Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Ajustes.IAjustesAsigna p_casoDeUso,string p_usuario_cod,string p_ajuste_cod,AjustesAsignaAjuste p_peticion) {
            // Only Datos goes to the use case; the wrapper object is dropped. A null p_peticion
            // throws here. Through the controller, the Required attribute on the body keeps it
            // from arriving null.
            return p_casoDeUso.EjecutaAsync(p_usuario_cod, p_ajuste_cod, p_peticion.Datos);
        }
    }
    #endregion

    /// <summary>
    /// Clase que define una respuesta HTTP 404
    /// </summary>
    [DataContract(Name="AjustesAsignaNoEncontradoRespuesta")]
    public class AjustesAsignaNoEncontradoRespuesta {
        /// <summary>
        /// The five properties mirror the members of an application/problem+json body. All are set
        /// once through the constructor and are immutable afterwards.
        /// </summary>
        public string Type {get; init;}
        public string Title {get; init;}
        public string Status {get; init;}
        public string Detail {get; init;}
        public string Instance {get; init;}

        /// <summary>
        /// Constructor
        /// </summary>
        public AjustesAsignaNoEncontradoRespuesta(string p_type, string p_title, string p_status, string p_detail, string p_instance) {
            // The constructor assigns every member, so a value passed as null stays null in the
            // output.
            Type = p_type;
            Title = p_title;
            Status = p_status;
            Detail = p_detail;
            Instance = p_instance;
        }
    }

    /// <summary>
    /// Clase que define una respuesta HTTP 200
    /// </summary>
    [DataContract(Name="AjustesAsignaOkAjuste")]
    public class AjustesAsignaOkAjuste {

        /// <summary>
        /// Required here is metadata for the response model only. Nothing in this code validates
        /// outgoing objects, so a null Cod would still be serialized.
        /// </summary>
        [Required()]
        public string Cod { get; init;}

        /// <summary>
        /// Typed as object, so the serializer writes the runtime type of whatever the use case
        /// returned. A JsonElement received as input is written back as the same JSON.
        /// </summary>
        public object Datos { get; init;}

        /// <summary>
        /// Constructor
        /// </summary>
        public AjustesAsignaOkAjuste(string p_cod, object p_datos) {
            // Values are stored without checks; Required on Cod does not stop a null here.
            Cod = p_cod;
            Datos = p_datos;

        }

        /// <summary>
        /// Método que convierte un objeto tipo <see cref="Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Ajustes.IAjustesAsigna.Ajuste"></see> en una instancia
        /// del modelo de respuesta <see cref="AjustesAsignaOkAjuste"></see>.
        /// </summary>
        public static AjustesAsignaOkAjuste AModeloDeRespuesta(Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Ajustes.IAjustesAsigna.Ajuste p_valor) {
            // The conversion copies Cod and Datos by reference, without checks. A null p_valor
            // throws here.
            return new AjustesAsignaOkAjuste(p_valor.Cod, p_valor.Datos);

        }
    }

    #region ExtensionesTodos

    /// <summary>
    /// Clase de extensiones para <see cref="AjustesAsignaOkAjuste"></see> y <see cref="Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Ajustes.IAjustesAsigna.Ajuste"></see>
    /// </summary>
    public static partial class Extensiones {

        /// <summary>
        /// Método de extensión para convertir un objeto <see cref="Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Ajustes.IAjustesAsigna.Ajuste"></see>) 
        /// en un objeto apto para utilizar
        /// como modelo de respuesta de la API.
        /// </summary>
        /// <param name="p_valor">Valor a convertir</param>
        /// <returns>El valor especificado devuelto como una instancia de <see cref="AjustesAsignaOkAjuste"></see></returns>
        public static AjustesAsignaOkAjuste AModeloDeRespuesta(this Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Ajustes.IAjustesAsigna.Ajuste p_valor) {
            // Extensiones is a static partial class spread across several regions. Every
            // AModeloDeRespuesta overload ends up in one class, and the compiler picks among them
            // by the use case's Ajuste type. Adding another overload for an existing Ajuste type
            // would clash.
            return AjustesAsignaOkAjuste.AModeloDeRespuesta(p_valor);
        }
    }
    #endregion

    /// <summary>
    /// Clase que define una respuesta HTTP 403
    /// </summary>
    [DataContract(Name="AjustesAsignaProhibidoRespuesta")]
    public class AjustesAsignaProhibidoRespuesta {
        /// <summary>
        /// These hold the same problem-details members as the 404 model, under a separate type. The
        /// 403 response of the update route can then be described on its own.
        /// </summary>
        public string Type {get; init;}
        public string Title {get; init;}
        public string Status {get; init;}
        public string Detail {get; init;}
        public string Instance {get; init;}

        /// <summary>
        /// Constructor
        /// </summary>
        public AjustesAsignaProhibidoRespuesta(string p_type, string p_title, string p_status, string p_detail, string p_instance) {
            // Every member comes from the constructor; nothing is defaulted.
            Type = p_type;
            Title = p_title;
            Status = p_status;
            Detail = p_detail;
            Instance = p_instance;
        }
    }

    /// <summary>
    /// Clase que define un request
    /// </summary>
    [DataContract(Name="AjustesCreaAjuste")]
    public class AjustesCreaAjuste {
        /// <summary>
        /// This is dynamic for the same reason as in the update request. It stays null when the
        /// body lacks "datos", and no check here rejects that.
        /// </summary>
        public dynamic? Datos { get; set; }

    }

    #region ExtensionesTodos

    /// <summary>
    /// Clase de extensiones para <see cref="AjustesCreaAjuste"></see>
    /// </summary>
    public static class AjustesCreaExtensiones {
        /// <summary>
        /// Método de extensión para ejecutar el caso de uso.<br/>
        /// Se puede utilizar en tests de integración,
        /// simulando llamadas HTTP a través de ajustesCon.EjecutaAsync(...)
        /// </summary>
        /// <param name="p_casoDeUso">Caso de uso a ejecutar.</param>
        /// <param name="p_usuario_cod">Usuario_Cod</param>
        /// <param name="p_ajuste_cod">Ajuste_Cod</param>
        /// <param name="p_peticion">Una instancia de <see cref="AjustesCreaAjuste"></see>.</param>
        /// <returns>La información especificada a través de <see cref="AjustesCreaCreadoAjuste"></see> o bien
        /// una excepción de tipo 
        /// <see cref="OperacionDenegadaException"></see>.
        /// A través el controlador se devolverá un código 201 o un 403, dependiendo de si el resultado es 
        /// exitoso o no.</returns>
        public static Task<Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Ajustes.IAjustesCrea.Ajuste> EjecutaAsync(this Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Ajustes.IAjustesCrea p_casoDeUso,string p_usuario_cod,string p_ajuste_cod,AjustesCreaAjuste p_peticion) {
            // Only Datos goes to the use case, as in the update path. A null p_peticion throws
            // here, so callers outside the controller must always pass an instance.
            return p_casoDeUso.EjecutaAsync(p_usuario_cod, p_ajuste_cod, p_peticion.Datos);
        }
    }
    #endregion

    /// <summary>
    /// Clase que define una respuesta HTTP 201
    /// </summary>
    [DataContract(Name="AjustesCreaCreadoAjuste")]
    public class AjustesCreaCreadoAjuste {

        /// <summary>
        /// As in the update response, Required only describes the model; output is not validated.
        /// </summary>
        [Required()]
        public string Cod { get; init;}

        public object Datos { get; init;}

        /// <summary>
        /// Constructor
        /// </summary>
        public AjustesCreaCreadoAjuste(string p_cod, object p_datos) {
            // Cod and Datos are copied as given; no validation happens on construction.
            Cod = p_cod;
            Datos = p_datos;

        }

        /// <summary>
        /// Método que convierte un objeto tipo <see cref="Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Ajustes.IAjustesCrea.Ajuste"></see> en una instancia
        /// del modelo de respuesta <see cref="AjustesCreaCreadoAjuste"></see>.
        /// </summary>
        public static AjustesCreaCreadoAjuste AModeloDeRespuesta(Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Ajustes.IAjustesCrea.Ajuste p_valor) {
            // Same shallow copy as the update conversion; a null p_valor throws.
            return new AjustesCreaCreadoAjuste(p_valor.Cod, p_valor.Datos);

        }
    }

    #region ExtensionesTodos

    /// <summary>
    /// Clase de extensiones para <see cref="AjustesCreaCreadoAjuste"></see> y <see cref="Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Ajustes.IAjustesCrea.Ajuste"></see>
    /// </summary>
    public static partial class Extensiones {

        /// <summary>
        /// Método de extensión para convertir un objeto <see cref="Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Ajustes.IAjustesCrea.Ajuste"></see>) 
        /// en un objeto apto para utilizar
        /// como modelo de respuesta de la API.
        /// </summary>
        /// <param name="p_valor">Valor a convertir</param>
        /// <returns>El valor especificado devuelto como una instancia de <see cref="AjustesCreaCreadoAjuste"></see></returns>
        public static AjustesCreaCreadoAjuste AModeloDeRespuesta(this Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Ajustes.IAjustesCrea.Ajuste p_valor) {
            // This only forwards to the static factory, so the conversion rule lives in one place
            // per response type.
            return AjustesCreaCreadoAjuste.AModeloDeRespuesta(p_valor);
        }
    }
    #endregion

    /// <summary>
    /// Clase que define una respuesta HTTP 403
    /// </summary>
    [DataContract(Name="AjustesCreaProhibidoRespuesta")]
    public class AjustesCreaProhibidoRespuesta {
        /// <summary>
        /// This is the same problem-details shape, used only for the 403 of the creation route.
        /// </summary>
        public string Type {get; init;}
        public string Title {get; init;}
        public string Status {get; init;}
        public string Detail {get; init;}
        public string Instance {get; init;}

        /// <summary>
        /// Constructor
        /// </summary>
        public AjustesCreaProhibidoRespuesta(string p_type, string p_title, string p_status, string p_detail, string p_instance) {
            Type = p_type;
            Title = p_title;
            Status = p_status;
            Detail = p_detail;
            Instance = p_instance;
        }
    }

    #region ExtensionesTodos

    /// <summary>
    /// Clase de extensiones para <see cref="AjustesDameListaOkAjuste"></see> y <see cref="Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Ajustes.IAjustesDameLista.Ajuste"></see>
    /// </summary>
    public static partial class Extensiones {

        /// <summary>
        /// Método de extensión para convertir un objeto <see cref="Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Ajustes.IAjustesDameLista.Ajuste"></see>) 
        /// en un objeto apto para utilizar
        /// como modelo de respuesta de la API.
        /// </summary>
        /// <param name="p_valor">Valor a convertir</param>
        /// <returns>El valor especificado devuelto como una instancia de <see cref="AjustesDameListaOkAjuste"></see></returns>
        public static AjustesDameListaOkAjuste AModeloDeRespuesta(this Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Ajustes.IAjustesDameLista.Ajuste p_valor) {
            // The list action calls this once per element through Select.
            return AjustesDameListaOkAjuste.AModeloDeRespuesta(p_valor);
        }
    }
    #endregion

    #region ExtensionesTodos

    /// <summary>
    /// Clase de extensiones para <see cref="AjustesDameFichaOkAjuste"></see> y <see cref="Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Ajustes.IAjustesDameFicha.Ajuste"></see>
    /// </summary>
    public static partial class Extensiones {

        /// <summary>
        /// Método de extensión para convertir un objeto <see cref="Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Ajustes.IAjustesDameFicha.Ajuste"></see>) 
        /// en un objeto apto para utilizar
        /// como modelo de respuesta de la API.
        /// </summary>
        /// <param name="p_valor">Valor a convertir</param>
        /// <returns>El valor especificado devuelto como una instancia de <see cref="AjustesDameFichaOkAjuste"></see></returns>
        public static AjustesDameFichaOkAjuste AModeloDeRespuesta(this Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Ajustes.IAjustesDameFicha.Ajuste p_valor) {
            // The read action depends on this overload. Its response type,
            // AjustesDameFichaOkAjuste, is not declared among the types here.
            return AjustesDameFichaOkAjuste.AModeloDeRespuesta(p_valor);
        }
    }
    #endregion

    /// <summary>
    /// Clase que define una respuesta HTTP 404
    /// </summary>
    [DataContract(Name="AjustesDameFichaNoEncontradoRespuesta")]
    public class AjustesDameFichaNoEncontradoRespuesta {
        /// <summary>
        /// This is the same problem-details shape, used only for the 404 of the read route.
        /// </summary>
        public string Type {get; init;}
        public string Title {get; init;}
        public string Status {get; init;}
        public string Detail {get; init;}
        public string Instance {get; init;}

        /// <summary>
        /// Constructor
        /// </summary>
        public AjustesDameFichaNoEncontradoRespuesta(string p_type, string p_title, string p_status, string p_detail, string p_instance) {
            Type = p_type;
            Title = p_title;
            Status = p_status;
            Detail = p_detail;
            Instance = p_instance;
        }
    }
}
