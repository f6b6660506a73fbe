// Stand-in for the MiniJSON library: JSON text to and from plain objects, handed on to System.Text.Json. Written from the calls in src/.
using System.Collections.Generic;
using System.Text.Json;

namespace MiniJSON
{
    /// <summary>
    /// Objects become Dictionary&lt;string, object&gt;, arrays List&lt;object&gt;, numbers long or
    /// double; Deserialize answers null for text that is not JSON.
    /// </summary>
    public static class Json
    {
        public static object Deserialize(string json)
        {
            if (json == null)
                return null;
            try
            {
                using (JsonDocument document = JsonDocument.Parse(json))
                    return ToObject(document.RootElement);
            }
            catch (JsonException)
            {
                return null;
            }
        }

        public static string Serialize(object obj)
        {
            return JsonSerializer.Serialize(obj);
        }

        static object ToObject(JsonElement element)
        {
            switch (element.ValueKind)
            {
                case JsonValueKind.Object:
                    Dictionary<string, object> members = new Dictionary<string, object>();
                    foreach (JsonProperty property in element.EnumerateObject())
                        members[property.Name] = ToObject(property.Value);
                    return members;
                case JsonValueKind.Array:
                    List<object> items = new List<object>();
                    foreach (JsonElement item in element.EnumerateArray())
                        items.Add(ToObject(item));
                    return items;
                case JsonValueKind.String:
                    return element.GetString();
                case JsonValueKind.Number:
                    long whole;
                    if (element.TryGetInt64(out whole))
                        return whole;
                    return element.GetDouble();
                case JsonValueKind.True:
                    return true;
                case JsonValueKind.False:
                    return false;
                default:
                    return null;
            }
        }
    }
}
