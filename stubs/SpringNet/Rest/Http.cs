// Stand-in for the Spring.NET REST client (Spring.Rest.dll), which no package registry serves:
// the HTTP message types (methods, headers, media types, entities, responses). Own code, written
// from what the cloud drivers call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;

namespace Spring.Http
{
    public class HttpMethod
    {
        public static readonly HttpMethod GET = new HttpMethod("GET");
        public static readonly HttpMethod POST = new HttpMethod("POST");
        public static readonly HttpMethod PUT = new HttpMethod("PUT");
        public static readonly HttpMethod DELETE = new HttpMethod("DELETE");

        private readonly string m_method;

        private HttpMethod(string method)
        {
            m_method = method;
        }

        public override string ToString()
        {
            return m_method;
        }
    }

    /// <summary>
    /// A media type such as "application/json; charset=utf-8".
    /// </summary>
    public class MediaType
    {
        public static readonly MediaType ALL = new MediaType("*", "*");
        public static readonly MediaType APPLICATION_OCTET_STREAM = new MediaType("application", "octet-stream");

        public string Type { get; private set; }
        public string Subtype { get; private set; }
        public Encoding CharSet { get; private set; }

        public MediaType(string type, string subtype)
        {
            Type = type.ToLowerInvariant();
            Subtype = subtype.ToLowerInvariant();
        }

        public MediaType(string type, string subtype, string charSet)
            : this(type, subtype)
        {
            CharSet = Encoding.GetEncoding(charSet);
        }

        public static MediaType Parse(string text)
        {
            if (string.IsNullOrEmpty(text))
                return null;
            string[] parts = text.Split(';');
            string[] types = parts[0].Trim().Split('/');
            MediaType ret = new MediaType(types[0], types.Length > 1 ? types[1] : "*");
            foreach (string p in parts.Skip(1))
            {
                string[] kv = p.Split('=');
                if (kv.Length == 2 && kv[0].Trim().Equals("charset", StringComparison.OrdinalIgnoreCase))
                {
                    try { ret.CharSet = Encoding.GetEncoding(kv[1].Trim().Trim('"')); }
                    catch (ArgumentException) { }
                }
            }
            return ret;
        }

        /// <summary>
        /// True when other falls within this type: "*/*" includes all, "application/*+json" includes
        /// "application/vnd.x+json".
        /// </summary>
        public bool Includes(MediaType other)
        {
            if (other == null)
                return false;
            if (Type == "*")
                return true;
            if (Type != other.Type)
                return false;
            if (Subtype == "*" || Subtype == other.Subtype)
                return true;
            if (Subtype.StartsWith("*+"))
                return other.Subtype.EndsWith(Subtype.Substring(1));
            return false;
        }

        public override string ToString()
        {
            string ret = Type + "/" + Subtype;
            if (CharSet != null)
                ret += "; charset=" + CharSet.WebName;
            return ret;
        }
    }

    /// <summary>
    /// Header names are compared ignoring case; a header may hold several values.
    /// </summary>
    public class HttpHeaders : IEnumerable<KeyValuePair<string, string[]>>
    {
        private readonly Dictionary<string, List<string>> m_headers =
            new Dictionary<string, List<string>>(StringComparer.OrdinalIgnoreCase);

        public void Add(string name, string value)
        {
            List<string> values;
            if (!m_headers.TryGetValue(name, out values))
                m_headers[name] = values = new List<string>();
            values.Add(value);
        }

        public IList<string> Get(string name)
        {
            List<string> values;
            return m_headers.TryGetValue(name, out values) ? values : null;
        }

        public string GetSingleValue(string name)
        {
            IList<string> values = Get(name);
            return values == null || values.Count == 0 ? null : values[0];
        }

        public bool Remove(string name)
        {
            return m_headers.Remove(name);
        }

        public string this[string name]
        {
            get
            {
                IList<string> values = Get(name);
                return values == null ? null : string.Join(",", values);
            }
            set
            {
                m_headers.Remove(name);
                if (value != null)
                    Add(name, value);
            }
        }

        public MediaType ContentType
        {
            get { return MediaType.Parse(this["Content-Type"]); }
            set { this["Content-Type"] = value == null ? null : value.ToString(); }
        }

        public Uri Location
        {
            get
            {
                string location = this["Location"];
                return location == null ? null : new Uri(location, UriKind.RelativeOrAbsolute);
            }
            set { this["Location"] = value == null ? null : value.ToString(); }
        }

        public IEnumerator<KeyValuePair<string, string[]>> GetEnumerator()
        {
            return m_headers.Select(h => new KeyValuePair<string, string[]>(h.Key, h.Value.ToArray())).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// A request or response: headers and an optional body.
    /// </summary>
    public class HttpEntity
    {
        public HttpEntity() : this(null, new HttpHeaders()) { }
        public HttpEntity(object body) : this(body, new HttpHeaders()) { }
        public HttpEntity(HttpHeaders headers) : this(null, headers) { }

        public HttpEntity(object body, HttpHeaders headers)
        {
            Body = body;
            Headers = headers;
        }

        public object Body { get; private set; }
        public HttpHeaders Headers { get; private set; }
        public bool HasBody { get { return Body != null; } }
    }

    public class HttpResponseMessage
    {
        public HttpResponseMessage(HttpHeaders headers, HttpStatusCode statusCode, string statusDescription)
        {
            Headers = headers;
            StatusCode = statusCode;
            StatusDescription = statusDescription;
        }

        public HttpHeaders Headers { get; private set; }
        public HttpStatusCode StatusCode { get; private set; }
        public string StatusDescription { get; private set; }
    }

    public class HttpResponseMessage<T> : HttpResponseMessage
    {
        public HttpResponseMessage(T body, HttpHeaders headers, HttpStatusCode statusCode, string statusDescription)
            : base(headers, statusCode, statusDescription)
        {
            Body = body;
        }

        public T Body { get; private set; }
    }

    public interface IHttpInputMessage
    {
        HttpHeaders Headers { get; }
        System.IO.Stream Body { get; }
    }

    public interface IHttpOutputMessage
    {
        HttpHeaders Headers { get; }
        System.IO.Stream Body { get; }
    }
}

namespace Spring.Http.Protocol
{
    // The drivers import this namespace; they use nothing from it.
    internal static class NamespacePlaceholder { }
}

namespace Spring.Util
{
    // The drivers import this namespace; they use nothing from it.
    internal static class NamespacePlaceholder { }
}
