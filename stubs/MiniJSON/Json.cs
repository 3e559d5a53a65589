// Stand-in for MiniJSON (the JSON script the game carried): hands on to System.Text.Json.
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;

namespace MiniJSON
{
    public static class Json
    {
        /// <summary>Objects become Dictionary&lt;string, object&gt;, arrays List&lt;object&gt;, numbers long or double; null when the text is no JSON.</summary>
        public static object Deserialize(string json)
        {
            try { using (JsonDocument doc = JsonDocument.Parse(json)) return Value(doc.RootElement); }
            catch (JsonException) { return null; }
        }

        static object Value(JsonElement e)
        {
            switch (e.ValueKind)
            {
                case JsonValueKind.Object: return e.EnumerateObject().ToDictionary(p => p.Name, p => Value(p.Value));
                case JsonValueKind.Array: return e.EnumerateArray().Select(Value).ToList();
                case JsonValueKind.String: return e.GetString();
                case JsonValueKind.Number: return e.TryGetInt64(out long l) ? l : (object)e.GetDouble();
                case JsonValueKind.True: return true;
                case JsonValueKind.False: return false;
                default: return null;
            }
        }
    }
}
