using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Text.Json;
using System.Text.RegularExpressions;
using Dalrazo.CasosDeUso.Excepciones;

namespace Dalrazo.Planner.Api.CasosDeUso.Filtros;

/// <summary>
/// Datos de un filtro que se pueden cambiar: lo que sustituye un PUT y sobre lo que se aplica un
/// PATCH. Los textos de los tipos son los de los modelos ("libres", "Texto"...).
/// </summary>
public class DatosFiltro
{
    public int Seccion { get; set; }
    [MaxLength(100)]
    public string? Etiqueta_seccion { get; set; }
    [MaxLength(100)]
    public string? Etiqueta { get; set; }
    public string Tipo_valores { get; set; } = "";
    public int Cantidad_min { get; set; }
    public int? Cantidad_max { get; set; }
    public bool Repetible { get; set; }
    public List<FiltroCampo> Campos { get; set; } = new();
}

/// <summary>
/// Valores de una opción de un filtro: lo que sustituye un PUT y sobre lo que se aplica un PATCH.
/// </summary>
public class DatosOpcion
{
    public List<FiltroOpcionCampo> Campos { get; set; } = new();
}

/// <summary>
/// Búsquedas y reglas comunes de los filtros y sus opciones; se llaman dentro de lock (Cerrojo).
/// </summary>
public static class FiltrosComun
{
    private static readonly string[] TiposValores = { "Libres", "ListadoConfiguracion", "ListadoEmpresa" };

    private static readonly string[] TiposCampo = { "Texto", "Numerico", "FechaHora", "Fecha", "Hora", "Booleano" };

    /// <summary>
    /// El filtro del código dado.
    /// </summary>
    /// <exception cref="InexistenciaException">No existe.</exception>
    public static Filtro DameFiltro(this Almacen p_almacen, string p_filtro_cod)
    {
        return p_almacen.Filtros.FirstOrDefault(v_filtro => v_filtro.Cod == p_filtro_cod)
            ?? throw new InexistenciaException($"No existe el filtro '{p_filtro_cod}'.");
    }

    /// <summary>
    /// El filtro del código dado, que ha de ser de la configuración de la empresa.
    /// </summary>
    /// <exception cref="InexistenciaException">No existe la empresa o su configuración no tiene el filtro.</exception>
    public static Filtro DameFiltroDeEmpresa(this Almacen p_almacen, string p_empresa_cod, string p_filtro_cod)
    {
        Empresa v_empresa = p_almacen.Empresas.FirstOrDefault(v_empresa => v_empresa.Cod == p_empresa_cod)
            ?? throw new InexistenciaException($"No existe la empresa '{p_empresa_cod}'.");
        return p_almacen.Filtros.FirstOrDefault(v_filtro => v_filtro.Cod == p_filtro_cod && v_filtro.Configuracion_cod == v_empresa.Configuracion_cod)
            ?? throw new InexistenciaException($"La configuración de la empresa '{p_empresa_cod}' no tiene el filtro '{p_filtro_cod}'.");
    }

    /// <summary>
    /// La opción del número dado de un filtro.
    /// </summary>
    /// <exception cref="InexistenciaException">No existe el filtro o la opción.</exception>
    public static FiltroOpcion DameOpcion(this Almacen p_almacen, string p_filtro_cod, int p_n_opcion)
    {
        p_almacen.DameFiltro(p_filtro_cod);
        return p_almacen.FiltrosOpciones.FirstOrDefault(v_opcion => v_opcion.Filtro_cod == p_filtro_cod && v_opcion.N_opcion == p_n_opcion)
            ?? throw new InexistenciaException($"El filtro '{p_filtro_cod}' no tiene la opción {p_n_opcion}.");
    }

    /// <summary>
    /// La opción propia de la empresa del número dado de un filtro de su configuración.
    /// </summary>
    /// <exception cref="InexistenciaException">No existe la empresa, el filtro en su configuración o la opción.</exception>
    public static EmpresaFiltroOpcion DameOpcionDeEmpresa(this Almacen p_almacen, string p_empresa_cod, string p_filtro_cod, int p_n_opcion)
    {
        p_almacen.DameFiltroDeEmpresa(p_empresa_cod, p_filtro_cod);
        return p_almacen.EmpresasFiltrosOpciones.FirstOrDefault(v_opcion => v_opcion.Empresa_cod == p_empresa_cod && v_opcion.Filtro_cod == p_filtro_cod && v_opcion.N_opcion == p_n_opcion)
            ?? throw new InexistenciaException($"La empresa '{p_empresa_cod}' no tiene la opción {p_n_opcion} del filtro '{p_filtro_cod}'.");
    }

    /// <summary>
    /// El número siguiente al mayor de los dados (1 si no hay ninguno).
    /// </summary>
    public static int SiguienteNumero(IEnumerable<int> p_numeros)
    {
        return p_numeros.DefaultIfEmpty(0).Max() + 1;
    }

    /// <summary>
    /// Los datos cambiables del filtro, con los tipos escritos como en los modelos.
    /// </summary>
    public static DatosFiltro Datos(Filtro p_filtro)
    {
        return new DatosFiltro
        {
            Seccion = p_filtro.Seccion,
            Etiqueta_seccion = p_filtro.Etiqueta_seccion,
            Etiqueta = p_filtro.Etiqueta,
            Tipo_valores = char.ToLowerInvariant(p_filtro.Tipo_valores[0]) + p_filtro.Tipo_valores[1..],
            Cantidad_min = p_filtro.Cantidad_min,
            Cantidad_max = p_filtro.Cantidad_max,
            Repetible = p_filtro.Repetible,
            Campos = p_filtro.Campos.Select(v_campo => new FiltroCampo
            {
                Nombre = v_campo.Nombre, Etiqueta = v_campo.Etiqueta, Nullable = v_campo.Nullable, Tipo = v_campo.Tipo,
                Longitud_min = v_campo.Longitud_min, Longitud_max = v_campo.Longitud_max, Precision = v_campo.Precision,
                Valor_min = v_campo.Valor_min, Valor_max = v_campo.Valor_max, Patron = v_campo.Patron
            }).ToList()
        };
    }

    /// <summary>
    /// Pone los datos en el filtro. El filtro se llama "Filtro" y su código, y cada campo "Campo" y
    /// su posición desde 1 (las peticiones no traen nombres): las opciones dan sus valores por ese
    /// nombre.
    /// </summary>
    /// <exception cref="ParametrosIncorrectosException">Un tipo no es de los conocidos, falta un campo o una etiqueta o un patrón no cumple las reglas de la PUT.</exception>
    public static void Asigna(Filtro p_filtro, DatosFiltro p_datos)
    {
        if (p_datos.Campos == null || p_datos.Campos.Any(v_campo => v_campo == null))
        {
            throw new ParametrosIncorrectosException("Los campos del filtro no pueden ser nulos.");
        }
        Parches.Valida([p_datos, .. p_datos.Campos]);
        string v_tipo_valores = Tipo(TiposValores, p_datos.Tipo_valores);
        List<FiltroCampo> v_campos = p_datos.Campos.Select((v_campo, v_posicion) => new FiltroCampo
        {
            Nombre = $"Campo{v_posicion + 1}", Etiqueta = v_campo.Etiqueta, Nullable = v_campo.Nullable, Tipo = Tipo(TiposCampo, v_campo.Tipo),
            Longitud_min = v_campo.Longitud_min, Longitud_max = v_campo.Longitud_max, Precision = v_campo.Precision,
            Valor_min = AJson(v_campo.Valor_min), Valor_max = AJson(v_campo.Valor_max), Patron = v_campo.Patron
        }).ToList();
        p_filtro.Nombre = $"Filtro{p_filtro.Cod}";
        p_filtro.Seccion = p_datos.Seccion;
        p_filtro.Etiqueta_seccion = p_datos.Etiqueta_seccion;
        p_filtro.Etiqueta = p_datos.Etiqueta;
        p_filtro.Tipo_valores = v_tipo_valores;
        p_filtro.Cantidad_min = p_datos.Cantidad_min;
        p_filtro.Cantidad_max = p_datos.Cantidad_max;
        p_filtro.Repetible = p_datos.Repetible;
        p_filtro.Campos = v_campos;
    }

    /// <summary>
    /// Los valores de una opción comprobados contra los campos del filtro, en el orden de estos; un
    /// campo que no se da vale null.
    /// </summary>
    /// <exception cref="ParametrosIncorrectosException">Un campo no es del filtro, se repite o su valor no le cuadra.</exception>
    public static List<FiltroOpcionCampo> ValidaCampos(Filtro p_filtro, IEnumerable<FiltroOpcionCampo>? p_campos)
    {
        List<FiltroOpcionCampo> v_campos = p_campos?.ToList() ?? throw new ParametrosIncorrectosException("Faltan los campos de la opción.");
        if (v_campos.Any(v_campo => v_campo == null))
        {
            throw new ParametrosIncorrectosException("Los campos de la opción no pueden ser nulos.");
        }
        foreach (FiltroOpcionCampo v_campo in v_campos)
        {
            if (!p_filtro.Campos.Any(v_campo_filtro => v_campo_filtro.Nombre == v_campo.Nombre))
            {
                throw new ParametrosIncorrectosException($"El filtro '{p_filtro.Cod}' no tiene el campo '{v_campo.Nombre}'.");
            }
            if (v_campos.Count(v_otro => v_otro.Nombre == v_campo.Nombre) > 1)
            {
                throw new ParametrosIncorrectosException($"El campo '{v_campo.Nombre}' está repetido.");
            }
        }
        return p_filtro.Campos.Select(v_campo_filtro => new FiltroOpcionCampo
        {
            Nombre = v_campo_filtro.Nombre,
            Valor = ValidaValor(v_campo_filtro, v_campos.FirstOrDefault(v_campo => v_campo.Nombre == v_campo_filtro.Nombre)?.Valor)
        }).ToList();
    }

    /// <summary>
    /// Los valores cambiables de una opción.
    /// </summary>
    public static DatosOpcion Datos(List<FiltroOpcionCampo> p_campos)
    {
        return new DatosOpcion { Campos = p_campos.Select(v_campo => new FiltroOpcionCampo { Nombre = v_campo.Nombre, Valor = v_campo.Valor }).ToList() };
    }

    /// <summary>
    /// El texto de la lista que es igual al dado sin mirar mayúsculas.
    /// </summary>
    private static string Tipo(string[] p_tipos, string? p_texto)
    {
        return p_tipos.FirstOrDefault(v_tipo => string.Equals(v_tipo, p_texto, StringComparison.OrdinalIgnoreCase))
            ?? throw new ParametrosIncorrectosException($"El tipo '{p_texto}' no es uno de {string.Join(", ", p_tipos)}.");
    }

    /// <summary>
    /// El valor como JSON, o null si es nulo.
    /// </summary>
    private static JsonElement? AJson(object? p_valor)
    {
        JsonElement v_valor = p_valor is JsonElement v_elemento ? v_elemento : JsonSerializer.SerializeToElement(p_valor);
        return v_valor.ValueKind is JsonValueKind.Null or JsonValueKind.Undefined ? null : v_valor.Clone();
    }

    /// <summary>
    /// El valor del campo comprobado con su tipo, longitud, patrón, precisión y límites.
    /// </summary>
    private static object? ValidaValor(FiltroCampo p_campo, object? p_valor)
    {
        JsonElement? v_json = AJson(p_valor);
        if (v_json == null)
        {
            return p_campo.Nullable ? null : throw new ParametrosIncorrectosException($"El campo '{p_campo.Nombre}' no puede ser nulo.");
        }
        IComparable v_valor = Lee(p_campo.Tipo, v_json.Value)
            ?? throw new ParametrosIncorrectosException($"El valor del campo '{p_campo.Nombre}' no es del tipo {p_campo.Tipo}.");
        if (v_valor is string v_texto && p_campo.Tipo == "Texto")
        {
            if (v_texto.Length < p_campo.Longitud_min || v_texto.Length > p_campo.Longitud_max)
            {
                throw new ParametrosIncorrectosException($"La longitud del campo '{p_campo.Nombre}' no cumple {Limites(p_campo.Longitud_min, p_campo.Longitud_max)}.");
            }
            if (!string.IsNullOrEmpty(p_campo.Patron) && !Cumple(v_texto, p_campo.Patron))
            {
                throw new ParametrosIncorrectosException($"El valor del campo '{p_campo.Nombre}' no sigue el patrón {p_campo.Patron}.");
            }
            return v_json;
        }
        if (v_valor is decimal v_numero && p_campo.Precision != null && (v_numero / 1.000000000000000000000000000000000m).Scale > p_campo.Precision)
        {
            throw new ParametrosIncorrectosException($"El campo '{p_campo.Nombre}' admite {p_campo.Precision} decimales.");
        }
        if (p_campo.Tipo != "Booleano")
        {
            IComparable? v_min = AJson(p_campo.Valor_min) is JsonElement v_json_min ? Lee(p_campo.Tipo, v_json_min) : null;
            IComparable? v_max = AJson(p_campo.Valor_max) is JsonElement v_json_max ? Lee(p_campo.Tipo, v_json_max) : null;
            if ((v_min != null && v_valor.CompareTo(v_min) < 0) || (v_max != null && v_valor.CompareTo(v_max) > 0))
            {
                throw new ParametrosIncorrectosException($"El valor del campo '{p_campo.Nombre}' no cumple {Limites(p_campo.Valor_min, p_campo.Valor_max)}.");
            }
        }
        return v_json;
    }

    /// <summary>
    /// Texto de los límites dados, para los mensajes.
    /// </summary>
    private static string Limites(object? p_min, object? p_max)
    {
        return string.Join(" y ", new[] { p_min == null ? null : $"mínimo {p_min}", p_max == null ? null : $"máximo {p_max}" }.OfType<string>());
    }

    /// <summary>
    /// El valor JSON leído como el tipo de campo, o null si no lo es.
    /// </summary>
    private static IComparable? Lee(string p_tipo, JsonElement p_valor)
    {
        string? v_texto = p_valor.ValueKind == JsonValueKind.String ? p_valor.GetString() : null;
        return p_tipo switch
        {
            "Texto" => v_texto,
            "Numerico" => p_valor.ValueKind == JsonValueKind.Number && p_valor.TryGetDecimal(out decimal v_numero) ? v_numero : null,
            "Booleano" => p_valor.ValueKind is JsonValueKind.True or JsonValueKind.False ? p_valor.GetBoolean() : null,
            "FechaHora" => DateTime.TryParse(v_texto, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out DateTime v_fecha_hora) ? v_fecha_hora : null,
            "Fecha" => DateOnly.TryParseExact(v_texto, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateOnly v_fecha) ? v_fecha : null,
            "Hora" => TimeOnly.TryParse(v_texto, CultureInfo.InvariantCulture, DateTimeStyles.None, out TimeOnly v_hora) ? v_hora : null,
            _ => null
        };
    }

    /// <summary>
    /// Si el texto entero sigue el patrón.
    /// </summary>
    private static bool Cumple(string p_texto, string p_patron)
    {
        try
        {
            return Regex.IsMatch(p_texto, $"^(?:{p_patron})$", RegexOptions.None, TimeSpan.FromSeconds(1));
        }
        catch (Exception v_excepcion) when (v_excepcion is ArgumentException or RegexMatchTimeoutException)
        {
            throw new ParametrosIncorrectosException($"El patrón {p_patron} no se puede aplicar: {v_excepcion.Message}");
        }
    }
}
