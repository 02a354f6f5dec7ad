// Stand-in for the Spring.NET REST client (Spring.Rest.dll): the message converters that write a
// request body and read a response body by type and media type (bytes, text, forms with files,
// streams, XML, JSON). Own code, written from what the cloud drivers call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using Spring.IO;

namespace Spring.Http.Converters
{
    public interface IHttpMessageConverter
    {
        IList<MediaType> SupportedMediaTypes { get; }
        bool CanRead(Type type, MediaType mediaType);
        bool CanWrite(Type type, MediaType mediaType);
        T Read<T>(IHttpInputMessage message);
        void Write(object content, MediaType contentType, IHttpOutputMessage message);
    }

    public abstract class AbstractHttpMessageConverter : IHttpMessageConverter
    {
        protected AbstractHttpMessageConverter(params MediaType[] supportedMediaTypes)
        {
            SupportedMediaTypes = new List<MediaType>(supportedMediaTypes);
        }

        public IList<MediaType> SupportedMediaTypes { get; private set; }

        protected abstract bool Supports(Type type);
        protected abstract object ReadInternal(Type type, IHttpInputMessage message);
        protected abstract void WriteInternal(object content, IHttpOutputMessage message);

        private bool SupportsMediaType(MediaType mediaType)
        {
            return mediaType == null || SupportedMediaTypes.Any(m => m.Includes(mediaType));
        }

        public virtual bool CanRead(Type type, MediaType mediaType)
        {
            return Supports(type) && SupportsMediaType(mediaType);
        }

        public virtual bool CanWrite(Type type, MediaType mediaType)
        {
            return Supports(type) && (mediaType == null || mediaType.Type == "*" || SupportsMediaType(mediaType));
        }

        public T Read<T>(IHttpInputMessage message)
        {
            return (T)ReadInternal(typeof(T), message);
        }

        public void Write(object content, MediaType contentType, IHttpOutputMessage message)
        {
            if (message.Headers.ContentType == null)
            {
                MediaType type = contentType == null || contentType.Type == "*" ? DefaultContentType : contentType;
                if (type != null)
                    message.Headers.ContentType = type;
            }
            WriteInternal(content, message);
        }

        protected virtual MediaType DefaultContentType
        {
            get { return SupportedMediaTypes.FirstOrDefault(m => m.Type != "*" && !m.Subtype.Contains("*")); }
        }

        protected static byte[] ReadAll(IHttpInputMessage message)
        {
            MemoryStream ms = new MemoryStream();
            message.Body.CopyTo(ms);
            return ms.ToArray();
        }

        protected static Encoding CharSet(HttpHeaders headers)
        {
            MediaType type = headers.ContentType;
            return type != null && type.CharSet != null ? type.CharSet : new UTF8Encoding(false);
        }
    }

    public class ByteArrayHttpMessageConverter : AbstractHttpMessageConverter
    {
        public ByteArrayHttpMessageConverter()
            : base(MediaType.APPLICATION_OCTET_STREAM, MediaType.ALL) { }

        protected override bool Supports(Type type) { return type == typeof(byte[]); }
        protected override object ReadInternal(Type type, IHttpInputMessage message) { return ReadAll(message); }

        protected override void WriteInternal(object content, IHttpOutputMessage message)
        {
            byte[] bytes = (byte[])content;
            message.Body.Write(bytes, 0, bytes.Length);
        }
    }

    public class StringHttpMessageConverter : AbstractHttpMessageConverter
    {
        public StringHttpMessageConverter()
            : base(new MediaType("text", "plain", "utf-8"), MediaType.ALL) { }

        protected override bool Supports(Type type) { return type == typeof(string); }

        protected override object ReadInternal(Type type, IHttpInputMessage message)
        {
            return CharSet(message.Headers).GetString(ReadAll(message));
        }

        protected override void WriteInternal(object content, IHttpOutputMessage message)
        {
            byte[] bytes = CharSet(message.Headers).GetBytes((string)content);
            message.Body.Write(bytes, 0, bytes.Length);
        }
    }

    /// <summary>
    /// Writes a stream resource as it is.
    /// </summary>
    public class ResourceHttpMessageConverter : AbstractHttpMessageConverter
    {
        public ResourceHttpMessageConverter()
            : base(MediaType.APPLICATION_OCTET_STREAM, MediaType.ALL) { }

        protected override bool Supports(Type type) { return typeof(IResource).IsAssignableFrom(type); }
        public override bool CanRead(Type type, MediaType mediaType) { return false; }
        protected override object ReadInternal(Type type, IHttpInputMessage message) { throw new NotSupportedException(); }

        protected override void WriteInternal(object content, IHttpOutputMessage message)
        {
            ((IResource)content).GetStream().CopyTo(message.Body);
        }
    }
}

namespace Spring.Http.Converters.FormHttp
{
    /// <summary>
    /// Writes a dictionary of fields: url-encoded, or as multipart/form-data when a field holds a
    /// stream resource (a file part named after the resource's file name).
    /// </summary>
    public class FormHttpMessageConverter : AbstractHttpMessageConverter
    {
        public FormHttpMessageConverter()
            : base(new MediaType("application", "x-www-form-urlencoded"), new MediaType("multipart", "form-data")) { }

        protected override bool Supports(Type type) { return typeof(IDictionary<string, object>).IsAssignableFrom(type) || typeof(IDictionary<string, string>).IsAssignableFrom(type); }
        public override bool CanRead(Type type, MediaType mediaType) { return false; }
        protected override object ReadInternal(Type type, IHttpInputMessage message) { throw new NotSupportedException(); }

        private static IEnumerable<KeyValuePair<string, object>> Fields(object content)
        {
            IDictionary<string, string> strings = content as IDictionary<string, string>;
            if (strings != null)
                return strings.Select(f => new KeyValuePair<string, object>(f.Key, f.Value));
            return (IDictionary<string, object>)content;
        }

        protected override void WriteInternal(object content, IHttpOutputMessage message)
        {
            List<KeyValuePair<string, object>> fields = Fields(content).ToList();
            byte[] bytes;
            if (!fields.Any(f => f.Value is IResource))
            {
                message.Headers.ContentType = new MediaType("application", "x-www-form-urlencoded");
                bytes = Encoding.UTF8.GetBytes(string.Join("&", fields.Select(f =>
                    Uri.EscapeDataString(f.Key) + "=" + Uri.EscapeDataString(Convert.ToString(f.Value)))));
                message.Body.Write(bytes, 0, bytes.Length);
                return;
            }
            string boundary = "----" + Guid.NewGuid().ToString("N");
            message.Headers["Content-Type"] = "multipart/form-data; boundary=" + boundary;
            foreach (var f in fields)
            {
                IResource resource = f.Value as IResource;
                StringBuilder head = new StringBuilder("--" + boundary + "\r\n");
                head.Append("Content-Disposition: form-data; name=\"" + f.Key + "\"");
                if (resource != null)
                    head.Append("; filename=\"" + resource.Filename + "\"\r\nContent-Type: application/octet-stream");
                head.Append("\r\n\r\n");
                if (resource == null)
                    head.Append(Convert.ToString(f.Value));
                bytes = Encoding.UTF8.GetBytes(head.ToString());
                message.Body.Write(bytes, 0, bytes.Length);
                if (resource != null)
                    resource.GetStream().CopyTo(message.Body);
                bytes = Encoding.UTF8.GetBytes("\r\n");
                message.Body.Write(bytes, 0, bytes.Length);
            }
            bytes = Encoding.UTF8.GetBytes("--" + boundary + "--\r\n");
            message.Body.Write(bytes, 0, bytes.Length);
        }
    }
}

namespace Spring.Http.Converters.Xml
{
    public class XElementHttpMessageConverter : AbstractHttpMessageConverter
    {
        public XElementHttpMessageConverter()
            : base(new MediaType("application", "xml"), new MediaType("text", "xml"), new MediaType("application", "*+xml")) { }

        internal static readonly XmlWriterSettings XmlSettings = new XmlWriterSettings { Encoding = new UTF8Encoding(false), CloseOutput = false };

        protected override bool Supports(Type type) { return type == typeof(XElement); }

        protected override object ReadInternal(Type type, IHttpInputMessage message)
        {
            return XElement.Load(message.Body);
        }

        protected override void WriteInternal(object content, IHttpOutputMessage message)
        {
            using (XmlWriter writer = XmlWriter.Create(message.Body, XmlSettings))
                ((XElement)content).Save(writer);
        }
    }

    public class XmlDocumentHttpMessageConverter : AbstractHttpMessageConverter
    {
        public XmlDocumentHttpMessageConverter()
            : base(new MediaType("application", "xml"), new MediaType("text", "xml"), new MediaType("application", "*+xml")) { }

        protected override bool Supports(Type type) { return type == typeof(XmlDocument); }

        protected override object ReadInternal(Type type, IHttpInputMessage message)
        {
            XmlDocument document = new XmlDocument();
            document.Load(message.Body);
            return document;
        }

        protected override void WriteInternal(object content, IHttpOutputMessage message)
        {
            using (XmlWriter writer = XmlWriter.Create(message.Body, XElementHttpMessageConverter.XmlSettings))
                ((XmlDocument)content).Save(writer);
        }
    }
}

namespace Spring.Http.Converters.Json
{
    using Spring.Json;

    /// <summary>
    /// Reads JSON into JsonValue trees or the types the mapper knows; writes JsonValue trees.
    /// </summary>
    public class SpringJsonHttpMessageConverter : AbstractHttpMessageConverter
    {
        private readonly JsonMapper m_mapper;

        public SpringJsonHttpMessageConverter(JsonMapper mapper)
            : base(new MediaType("application", "json"), new MediaType("application", "*+json"))
        {
            m_mapper = mapper;
        }

        protected override bool Supports(Type type) { return m_mapper.CanDeserialize(type); }

        public override bool CanWrite(Type type, MediaType mediaType)
        {
            return typeof(JsonValue).IsAssignableFrom(type) && base.CanWrite(type, mediaType);
        }

        protected override object ReadInternal(Type type, IHttpInputMessage message)
        {
            JsonValue value = JsonValue.Parse(CharSet(message.Headers).GetString(ReadAll(message)));
            return m_mapper.Deserialize(value, type);
        }

        protected override void WriteInternal(object content, IHttpOutputMessage message)
        {
            byte[] bytes = new UTF8Encoding(false).GetBytes(content.ToString());
            message.Body.Write(bytes, 0, bytes.Length);
        }
    }
}

namespace Spring.Http.Converters.Feed
{
    // The drivers import this namespace; they use nothing from it.
    internal static class NamespacePlaceholder { }
}

namespace Spring.IO
{
    /// <summary>
    /// Content to send as a file.
    /// </summary>
    public interface IResource
    {
        Stream GetStream();
        string Filename { get; }
    }
}
