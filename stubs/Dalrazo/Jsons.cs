// Stand-in for the maker's framework (Dalrazo.Jsons): the JSON Patch operation that PATCH bodies
// carry and the converter that reads and writes a date as yyyy-MM-dd.
using System.Globalization;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Dalrazo.Jsons.Modelos
{
    /// <summary>
    /// Una operación JSON Patch (RFC 6902).
    /// </summary>
    public class JsonPatchOperacion
    {
        [JsonPropertyName("op")]
        public string Op { get; set; } = "";

        [JsonPropertyName("path")]
        public string Path { get; set; } = "";

        [JsonPropertyName("from")]
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
        public string? From { get; set; }

        [JsonPropertyName("value")]
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
        public JsonElement? Value { get; set; }
    }
}

namespace Dalrazo.Jsons.Conversores
{
    /// <summary>
    /// Lee y escribe una fecha sin hora con el formato yyyy-MM-dd.
    /// </summary>
    public class ConversorDate : JsonConverter<DateTime>
    {
        public override DateTime Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            string? v_texto = reader.GetString();
            if (DateTime.TryParseExact(v_texto, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime v_fecha))
            {
                return v_fecha;
            }
            throw new JsonException($"La fecha '{v_texto}' no tiene el formato yyyy-MM-dd.");
        }

        public override void Write(Utf8JsonWriter writer, DateTime value, JsonSerializerOptions options)
        {
            writer.WriteStringValue(value.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
        }
    }
}
