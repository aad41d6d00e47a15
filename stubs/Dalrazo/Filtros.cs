// Stand-in for the maker's framework (Dalrazo.Filtros): the filter and the order that lists take,
// parsed from a plain text form and applied to items by their property names.
//   filter: conditions joined by ';', each Campo<op>Valor with op one of = != > >= < <=
//           (e.g. "Nombre=Torno;Tiempo>=30")
//   order:  fields joined by ',', a leading '-' sorts that field descending (e.g. "Nombre,-Inicio")
using System.Globalization;
using System.Reflection;
using System.Runtime.Serialization;
using Dalrazo.CasosDeUso.Excepciones;

namespace Dalrazo.Filtros
{
    /// <summary>
    /// Condición de filtrado: todas sus comparaciones se han de cumplir.
    /// </summary>
    public class Condicion
    {
        private static readonly string[] Operadores = { ">=", "<=", "!=", "=", ">", "<" };

        private readonly List<(string Campo, string Operador, string Valor)> _comparaciones = new();

        public static Condicion Crea(string? p_texto)
        {
            Condicion v_condicion = new();
            foreach (string v_parte in (p_texto ?? "").Split(';', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries))
            {
                (int v_posicion, string v_operador) = Operadores
                    .Select(v_op => (v_parte.IndexOf(v_op, StringComparison.Ordinal), v_op))
                    .Where(v_par => v_par.Item1 > 0)
                    .OrderBy(v_par => v_par.Item1)
                    .ThenByDescending(v_par => v_par.v_op.Length)
                    .FirstOrDefault();
                if (v_operador == null)
                {
                    throw new ParametrosIncorrectosException($"La condición '{v_parte}' no tiene operador.");
                }
                v_condicion._comparaciones.Add((v_parte[..v_posicion].Trim(), v_operador, v_parte[(v_posicion + v_operador.Length)..].Trim()));
            }
            return v_condicion;
        }

        /// <summary>
        /// Devuelve los elementos que cumplen la condición.
        /// </summary>
        public IEnumerable<T> Aplica<T>(IEnumerable<T> p_elementos)
        {
            var v_comparaciones = _comparaciones.Select(v_c =>
            {
                PropertyInfo v_propiedad = Propiedades.Busca(typeof(T), v_c.Campo);
                return (Propiedad: v_propiedad, v_c.Operador, Valor: Propiedades.Convierte(v_c.Valor, v_propiedad.PropertyType));
            }).ToList();
            return p_elementos.Where(v_elemento => v_comparaciones.All(v_c =>
            {
                int v_resultado = Propiedades.Compara(v_c.Propiedad.GetValue(v_elemento), v_c.Valor);
                return v_c.Operador switch
                {
                    "=" => v_resultado == 0,
                    "!=" => v_resultado != 0,
                    ">" => v_resultado > 0,
                    ">=" => v_resultado >= 0,
                    "<" => v_resultado < 0,
                    _ => v_resultado <= 0
                };
            })).ToList();
        }
    }

    /// <summary>
    /// Ordenación por uno o más campos.
    /// </summary>
    public class Ordenacion
    {
        private readonly List<(string Campo, bool Descendente)> _campos = new();

        public static Ordenacion Crea(string? p_texto)
        {
            Ordenacion v_ordenacion = new();
            foreach (string v_parte in (p_texto ?? "").Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries))
            {
                bool v_descendente = v_parte.StartsWith('-');
                v_ordenacion._campos.Add((v_parte.TrimStart('-', '+').Trim(), v_descendente));
            }
            return v_ordenacion;
        }

        /// <summary>
        /// Devuelve los elementos ordenados.
        /// </summary>
        public IEnumerable<T> Aplica<T>(IEnumerable<T> p_elementos)
        {
            IOrderedEnumerable<T>? v_ordenados = null;
            foreach ((string v_campo, bool v_descendente) in _campos)
            {
                PropertyInfo v_propiedad = Propiedades.Busca(typeof(T), v_campo);
                Comparer<object?> v_comparador = Comparer<object?>.Create(Propiedades.Compara);
                Func<T, object?> v_clave = v_elemento => v_propiedad.GetValue(v_elemento);
                v_ordenados = v_ordenados == null
                    ? (v_descendente ? p_elementos.OrderByDescending(v_clave, v_comparador) : p_elementos.OrderBy(v_clave, v_comparador))
                    : (v_descendente ? v_ordenados.ThenByDescending(v_clave, v_comparador) : v_ordenados.ThenBy(v_clave, v_comparador));
            }
            return v_ordenados?.ToList() ?? p_elementos;
        }
    }

    internal static class Propiedades
    {
        public static PropertyInfo Busca(Type p_tipo, string p_campo)
        {
            return p_tipo.GetProperty(p_campo, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase)
                ?? throw new ParametrosIncorrectosException($"El campo '{p_campo}' no existe.");
        }

        public static object? Convierte(string p_texto, Type p_tipo)
        {
            Type v_tipo = Nullable.GetUnderlyingType(p_tipo) ?? p_tipo;
            if (p_texto.Length == 0 || p_texto == "null")
            {
                return v_tipo == typeof(string) && p_texto.Length == 0 ? "" : null;
            }
            try
            {
                if (v_tipo == typeof(string)) return p_texto;
                if (v_tipo.IsEnum)
                {
                    FieldInfo? v_campo = v_tipo.GetFields(BindingFlags.Public | BindingFlags.Static).FirstOrDefault(v_f =>
                        string.Equals(v_f.Name, p_texto, StringComparison.OrdinalIgnoreCase)
                        || string.Equals(v_f.GetCustomAttribute<EnumMemberAttribute>()?.Value, p_texto, StringComparison.OrdinalIgnoreCase));
                    return v_campo?.GetValue(null) ?? throw new FormatException();
                }
                if (v_tipo == typeof(DateOnly)) return DateOnly.Parse(p_texto, CultureInfo.InvariantCulture);
                if (v_tipo == typeof(TimeSpan)) return TimeSpan.Parse(p_texto, CultureInfo.InvariantCulture);
                if (v_tipo == typeof(DateTimeOffset)) return DateTimeOffset.Parse(p_texto, CultureInfo.InvariantCulture);
                return Convert.ChangeType(p_texto, v_tipo, CultureInfo.InvariantCulture);
            }
            catch (Exception v_ex) when (v_ex is FormatException or InvalidCastException or OverflowException)
            {
                throw new ParametrosIncorrectosException($"El valor '{p_texto}' no es un {v_tipo.Name}.");
            }
        }

        public static int Compara(object? p_a, object? p_b)
        {
            if (p_a == null || p_b == null) return (p_a == null ? 0 : 1) - (p_b == null ? 0 : 1);
            if (p_a is string v_a && p_b is string v_b) return string.Compare(v_a, v_b, StringComparison.Ordinal);
            if (p_a is IComparable v_comparable && p_a.GetType() == p_b.GetType()) return v_comparable.CompareTo(p_b);
            return string.Compare(p_a.ToString(), p_b.ToString(), StringComparison.Ordinal);
        }
    }
}
