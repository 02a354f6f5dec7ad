using Spring.Json;

namespace Ralbezo.DeviceUtility
{
    /// <summary>
    /// Lets a service's replies be read as the plain JsonObject tree; anything else reads as null.
    /// </summary>
    public class JsonObjectDeserializer : IJsonDeserializer
    {
        public object Deserialize(JsonValue value, JsonMapper mapper)
        {
            return value as JsonObject;
        }
    }
}
