// Stand-in for the Windows Runtime: reads JSON text into Windows.Data.Json values and writes them
// back, both through System.Text.Json (JsonDocument, Utf8JsonWriter). Not the phone's code.
using System;
using System.IO;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;

namespace Windows.Data.Json
{
    internal static class JsonText
    {
        private static readonly JsonDocumentOptions ReadOptions = new JsonDocumentOptions
        {
            AllowTrailingCommas = false,
            CommentHandling = JsonCommentHandling.Disallow,
            MaxDepth = 256
        };

        private static readonly JsonWriterOptions WriteOptions = new JsonWriterOptions
        {
            Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping,
            Indented = false
        };

        internal static IJsonValue Read(string input)
        {
            if (input == null)
            {
                throw new ArgumentNullException("input");
            }
            try
            {
                using (JsonDocument document = JsonDocument.Parse(input, ReadOptions))
                {
                    return Convert(document.RootElement);
                }
            }
            catch (JsonException ex)
            {
                throw new ArgumentException("Invalid JSON text: " + ex.Message, "input", ex);
            }
            catch (FormatException ex)
            {
                // A number out of the range of double.
                throw new ArgumentException("Invalid JSON text: " + ex.Message, "input", ex);
            }
        }

        private static IJsonValue Convert(JsonElement element)
        {
            switch (element.ValueKind)
            {
                case JsonValueKind.Object:
                    var jo = new JsonObject();
                    foreach (JsonProperty property in element.EnumerateObject())
                    {
                        // A repeated name keeps its last value.
                        jo.Set(property.Name, Convert(property.Value));
                    }
                    return jo;
                case JsonValueKind.Array:
                    var ja = new JsonArray();
                    foreach (JsonElement item in element.EnumerateArray())
                    {
                        ja.Add(Convert(item));
                    }
                    return ja;
                case JsonValueKind.String:
                    return JsonValue.CreateStringValue(element.GetString());
                case JsonValueKind.Number:
                    return JsonValue.CreateNumberValue(element.GetDouble());
                case JsonValueKind.True:
                    return JsonValue.CreateBooleanValue(true);
                case JsonValueKind.False:
                    return JsonValue.CreateBooleanValue(false);
                default:
                    return JsonValue.CreateNullValue();
            }
        }

        internal static string Write(IJsonValue value)
        {
            using (var buffer = new MemoryStream())
            {
                using (var writer = new Utf8JsonWriter(buffer, WriteOptions))
                {
                    Write(writer, value);
                }
                return Encoding.UTF8.GetString(buffer.ToArray());
            }
        }

        private static void Write(Utf8JsonWriter writer, IJsonValue value)
        {
            switch (value.ValueType)
            {
                case JsonValueType.Object:
                    writer.WriteStartObject();
                    foreach (var pair in value.GetObject().Pairs)
                    {
                        writer.WritePropertyName(pair.Key);
                        Write(writer, pair.Value);
                    }
                    writer.WriteEndObject();
                    break;
                case JsonValueType.Array:
                    writer.WriteStartArray();
                    foreach (IJsonValue item in value.GetArray())
                    {
                        Write(writer, item);
                    }
                    writer.WriteEndArray();
                    break;
                case JsonValueType.String:
                    writer.WriteStringValue(value.GetString());
                    break;
                case JsonValueType.Number:
                    writer.WriteNumberValue(value.GetNumber());
                    break;
                case JsonValueType.Boolean:
                    writer.WriteBooleanValue(value.GetBoolean());
                    break;
                default:
                    writer.WriteNullValue();
                    break;
            }
        }

        internal static InvalidOperationException WrongType(JsonValueType actual, JsonValueType wanted)
        {
            return new InvalidOperationException("The JSON value is " + actual + ", not " + wanted + ".");
        }
    }
}
