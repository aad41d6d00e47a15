// Stand-in for the maker's framework (Dalrazo.Mvc): the model validation filter, the enum binder
// and the base class of the older controllers.
using System.Reflection;
using System.Runtime.Serialization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Filters;
using Microsoft.AspNetCore.Mvc.ModelBinding;
using Microsoft.Extensions.DependencyInjection;

namespace Dalrazo.Mvc.Atributos
{
    /// <summary>
    /// Responde 400 con el estado del modelo cuando el modelo no es válido.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method)]
    public class ValidacionDeModeloAttribute : ActionFilterAttribute
    {
        public override void OnActionExecuting(ActionExecutingContext context)
        {
            if (!context.ModelState.IsValid)
            {
                context.Result = new BadRequestObjectResult(new ValidationProblemDetails(context.ModelState));
            }
        }
    }
}

namespace Dalrazo.Mvc.Binders
{
    /// <summary>
    /// Enlaza un enumerado de la ruta o de la consulta por el texto de su EnumMember o por su nombre.
    /// </summary>
    public class EnumBinder<T> : IModelBinder where T : struct, Enum
    {
        public Task BindModelAsync(ModelBindingContext bindingContext)
        {
            ValueProviderResult v_valor = bindingContext.ValueProvider.GetValue(bindingContext.ModelName);
            if (v_valor == ValueProviderResult.None)
            {
                return Task.CompletedTask;
            }
            bindingContext.ModelState.SetModelValue(bindingContext.ModelName, v_valor);
            string? v_texto = v_valor.FirstValue;
            if (string.IsNullOrEmpty(v_texto))
            {
                return Task.CompletedTask;
            }
            foreach (FieldInfo v_campo in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                string v_nombre = v_campo.GetCustomAttribute<EnumMemberAttribute>()?.Value ?? v_campo.Name;
                if (string.Equals(v_nombre, v_texto, StringComparison.OrdinalIgnoreCase) || string.Equals(v_campo.Name, v_texto, StringComparison.OrdinalIgnoreCase))
                {
                    bindingContext.Result = ModelBindingResult.Success((T)v_campo.GetValue(null)!);
                    return Task.CompletedTask;
                }
            }
            bindingContext.ModelState.TryAddModelError(bindingContext.ModelName, $"'{v_texto}' no es un valor de {typeof(T).Name}.");
            return Task.CompletedTask;
        }
    }
}

namespace Dalrazo.Mvc.Controladores
{
    /// <summary>
    /// Base de los controladores que atienden un caso de uso.
    /// </summary>
    public abstract class Controlador<T> : ControllerBase where T : notnull
    {
        /// <summary>
        /// El caso de uso de la petición en curso.
        /// </summary>
        protected T _casosDeUso => HttpContext.RequestServices.GetRequiredService<T>();

        protected Task<ActionResult<R>> DevuelveOkAsync<R>(Func<R> p_respuesta)
        {
            return Task.FromResult<ActionResult<R>>(Ok(p_respuesta()));
        }

        protected Task<ActionResult<R>> DevuelveCreatedAtRouteAsync<R>(Func<R> p_respuesta)
        {
            return Task.FromResult<ActionResult<R>>(StatusCode(201, p_respuesta()));
        }
    }
}
