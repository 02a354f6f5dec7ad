// Stand-in for the Spring.NET REST client (Spring.Rest.dll): Spring.Json, a JSON value tree
// (object, array, text, number, bool, null) parsed and written through the Newtonsoft.Json
// package, and the mapper that turns values into types. Own code, from what the drivers call.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Spring.Json
{
    /// <summary>
    /// A JSON value tree built on Newtonsoft.Json tokens. Parse reads the text with date parsing
    /// turned off, so date-like strings stay strings. FromToken turns each JObject into a
    /// JsonObject, each JArray into a JsonArray and any other token into a plain JsonValue holding
    /// the token's raw value. ToString writes the tree back through ToToken. JsonMapper uses the
    /// deserializer registered for the exact requested type; when there is none, it returns the
    /// value unchanged if the value already is that type, and otherwise throws.
    /// </summary>
    public class JsonException : Exception
    {
        public JsonException(string message) : base(message) { }
    }

    public class JsonValue
    {
        private readonly object m_value;

        protected JsonValue() { }
        public JsonValue(string value) { m_value = value; }
        public JsonValue(bool value) { m_value = value; }
        public JsonValue(int value) { m_value = (long)value; }
        public JsonValue(long value) { m_value = value; }
        public JsonValue(double value) { m_value = value; }

        private JsonValue(object value, bool raw) { m_value = value; }

        public static JsonValue Parse(string json)
        {
            using (JsonTextReader reader = new JsonTextReader(new System.IO.StringReader(json)))
            {
                reader.DateParseHandling = DateParseHandling.None;
                return FromToken(JToken.ReadFrom(reader));
            }
        }

        public static bool TryParse(string json, out JsonValue value)
        {
            try
            {
                value = Parse(json);
                return true;
            }
            catch (Newtonsoft.Json.JsonException)
            {
                value = null;
                return false;
            }
        }

        private static JsonValue FromToken(JToken token)
        {
            JObject obj = token as JObject;
            if (obj != null)
            {
                JsonObject ret = new JsonObject();
                foreach (JProperty p in obj.Properties())
                    ret.AddValue(p.Name, FromToken(p.Value));
                return ret;
            }
            JArray array = token as JArray;
            if (array != null)
                return new JsonArray(array.Select(FromToken).ToArray());
            return new JsonValue(((JValue)token).Value, true);
        }

        internal virtual JToken ToToken()
        {
            return new JValue(m_value);
        }

        public bool IsNull { get { return m_value == null && GetType() == typeof(JsonValue); } }

        /// <summary>
        /// This value as T: a JsonValue type it is, a list of an array's values, or the text,
        /// number or bool converted. Null gives default(T).
        /// </summary>
        public virtual T GetValue<T>()
        {
            if (typeof(T).IsAssignableFrom(GetType()))
                return (T)(object)this;
            if (m_value == null)
                return default(T);
            Type type = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
            return (T)Convert.ChangeType(m_value, type, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The member of that name of an object; null when there is none.
        /// </summary>
        public virtual JsonValue GetValue(string name)
        {
            return null;
        }

        /// <summary>
        /// The member of that name as T; a missing member throws.
        /// </summary>
        public T GetValue<T>(string name)
        {
            JsonValue value = GetValue(name);
            if (value == null)
                throw new JsonException(string.Format("No member named '{0}'", name));
            return value.GetValue<T>();
        }

        public virtual bool ContainsName(string name)
        {
            return false;
        }

        public override string ToString()
        {
            return ToToken().ToString(Formatting.None);
        }
    }

    public class JsonObject : JsonValue
    {
        private readonly List<KeyValuePair<string, JsonValue>> m_members = new List<KeyValuePair<string, JsonValue>>();

        public JsonObject() { }

        /// <summary>
        /// Sets the member, replacing one of the same name.
        /// </summary>
        public void AddValue(string name, JsonValue value)
        {
            m_members.RemoveAll(m => m.Key == name);
            m_members.Add(new KeyValuePair<string, JsonValue>(name, value ?? new JsonValue((string)null)));
        }

        public override JsonValue GetValue(string name)
        {
            foreach (var m in m_members)
                if (m.Key == name)
                    return m.Value;
            return null;
        }

        public override bool ContainsName(string name)
        {
            return m_members.Any(m => m.Key == name);
        }

        internal override JToken ToToken()
        {
            JObject ret = new JObject();
            foreach (var m in m_members)
                ret.Add(m.Key, m.Value.ToToken());
            return ret;
        }
    }

    public class JsonArray : JsonValue
    {
        private readonly List<JsonValue> m_values;

        public JsonArray(params JsonValue[] values)
        {
            m_values = new List<JsonValue>(values);
        }

        public override T GetValue<T>()
        {
            if (typeof(T).IsAssignableFrom(typeof(List<JsonValue>)))
                return (T)(object)new List<JsonValue>(m_values);
            return base.GetValue<T>();
        }

        internal override JToken ToToken()
        {
            return new JArray(m_values.Select(v => v.ToToken()).ToArray());
        }
    }

    /// <summary>
    /// Turns a value into an object of a type that has a registered deserializer.
    /// </summary>
    public interface IJsonDeserializer
    {
        object Deserialize(JsonValue value, JsonMapper mapper);
    }

    public class JsonMapper
    {
        private readonly Dictionary<Type, IJsonDeserializer> m_deserializers = new Dictionary<Type, IJsonDeserializer>();

        public void RegisterDeserializer(Type type, IJsonDeserializer deserializer)
        {
            m_deserializers[type] = deserializer;
        }

        public bool CanDeserialize(Type type)
        {
            return m_deserializers.ContainsKey(type) || typeof(JsonValue).IsAssignableFrom(type);
        }

        public T Deserialize<T>(JsonValue value)
        {
            return (T)Deserialize(value, typeof(T));
        }

        internal object Deserialize(JsonValue value, Type type)
        {
            IJsonDeserializer deserializer;
            if (m_deserializers.TryGetValue(type, out deserializer))
                return deserializer.Deserialize(value, this);
            if (value == null || type.IsInstanceOfType(value))
                return value;
            throw new JsonException(string.Format("Could not deserialize JSON to type '{0}'", type));
        }
    }
}
