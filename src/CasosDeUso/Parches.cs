using System.ComponentModel.DataAnnotations;
using System.Text.Json;
using Microsoft.AspNetCore.JsonPatch.SystemTextJson;
using Microsoft.AspNetCore.JsonPatch.SystemTextJson.Operations;
using Dalrazo.CasosDeUso.Excepciones;
using Dalrazo.Jsons.Modelos;

namespace Dalrazo.Planner.Api.CasosDeUso;

/// <summary>
/// Aplicación de operaciones JSON Patch sobre un objeto y comprobación del resultado.
/// </summary>
public static class Parches
{
    /// <summary>
    /// Aplica las operaciones a p_objeto y devuelve las operaciones aplicadas.
    /// </summary>
    /// <exception cref="ParametrosIncorrectosException">Una operación no se puede aplicar.</exception>
    public static JsonPatchOperacion[] Aplica<T>(T p_objeto, JsonPatchOperacion[] p_operaciones) where T : class
    {
        JsonPatchDocument<T> v_documento = new(
            p_operaciones.Select(v_op => new Operation<T>(v_op.Op, v_op.Path, v_op.From, v_op.Value)).ToList(),
            JsonSerializerOptions.Default);
        try
        {
            v_documento.ApplyTo(p_objeto);
        }
        catch (Exception v_excepcion) when (v_excepcion is Microsoft.AspNetCore.JsonPatch.SystemTextJson.Exceptions.JsonPatchException or JsonException or InvalidOperationException or FormatException)
        {
            throw new ParametrosIncorrectosException(v_excepcion.Message);
        }
        return p_operaciones;
    }

    /// <summary>
    /// Comprueba los objetos dados (los nulos se saltan) con las reglas de sus atributos, las de la PUT.
    /// </summary>
    /// <exception cref="ParametrosIncorrectosException">Un objeto no cumple sus reglas.</exception>
    public static void Valida(params object?[] p_objetos)
    {
        List<ValidationResult> v_errores = new();
        if (p_objetos.OfType<object>().Any(v_objeto => !Validator.TryValidateObject(v_objeto, new ValidationContext(v_objeto), v_errores, true)))
        {
            throw new ParametrosIncorrectosException(string.Join(" ", v_errores.Select(v_error => v_error.ErrorMessage)));
        }
    }
}
