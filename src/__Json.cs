using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

/// <summary>
/// JSON objects are Dictionary&lt;string, object&gt;, arrays List&lt;object&gt;, and strings, numbers
/// (long or double), bools and null are themselves.
/// </summary>
internal class __Json
{
    private static readonly JsonSerializerSettings settings = new JsonSerializerSettings { DateParseHandling = DateParseHandling.None };

    /// <summary>
    /// Throws on text that is not JSON.
    /// </summary>
    public static object Deserialize(string json)
    {
        return ToObject(JsonConvert.DeserializeObject<JToken>(json, settings));
    }

    private static object ToObject(JToken token)
    {
        switch (token.Type)
        {
            case JTokenType.Object:
                return ((JObject)token).Properties().ToDictionary(p => p.Name, p => ToObject(p.Value));
            case JTokenType.Array:
                return token.Select(ToObject).ToList();
            default:
                return ((JValue)token).Value;
        }
    }

    public static string Serialize(object obj)
    {
        return JsonConvert.SerializeObject(obj);
    }
}
