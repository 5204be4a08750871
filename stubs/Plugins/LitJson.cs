// Stand-in for LitJson (JsonMapper): hands on to System.Text.Json, public fields included, lenient like LitJson.
using System;
using System.Globalization;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace LitJson
{
    public static class JsonMapper
    {
        static readonly JsonSerializerOptions Options = new JsonSerializerOptions
        {
            IncludeFields = true,
            PropertyNameCaseInsensitive = false,
            AllowTrailingCommas = true,
            ReadCommentHandling = JsonCommentHandling.Skip,
            NumberHandling = JsonNumberHandling.AllowReadingFromString,
            Converters = { new LenientString() },
        };

        public static T ToObject<T>(string json) => JsonSerializer.Deserialize<T>(json, Options);

        public static string ToJson(object obj) => JsonSerializer.Serialize(obj, obj?.GetType() ?? typeof(object), Options);

        // A JSON number or bool read into a string member, as LitJson's readers tolerate.
        sealed class LenientString : JsonConverter<string>
        {
            public override string Read(ref Utf8JsonReader r, Type t, JsonSerializerOptions o)
            {
                switch (r.TokenType)
                {
                    case JsonTokenType.String: return r.GetString();
                    case JsonTokenType.Number: return r.TryGetInt64(out var l) ? l.ToString(CultureInfo.InvariantCulture) : r.GetDouble().ToString(CultureInfo.InvariantCulture);
                    case JsonTokenType.True: return "True";
                    case JsonTokenType.False: return "False";
                    case JsonTokenType.Null: return null;
                    default: throw new JsonException("string expected");
                }
            }

            public override void Write(Utf8JsonWriter w, string v, JsonSerializerOptions o)
            {
                if (v == null) w.WriteNullValue(); else w.WriteStringValue(v);
            }
        }
    }
}
