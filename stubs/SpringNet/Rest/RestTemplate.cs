// Stand-in for the Spring.NET REST client (Spring.Rest.dll): RestTemplate, which sends each request
// through System.Net's HttpWebRequest on a worker task, with its callbacks, extractors, error handler
// and exceptions. Own code, written from what the cloud drivers call.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Spring.Http;
using Spring.Http.Client;
using Spring.Http.Client.Interceptor;
using Spring.Http.Converters;
using Spring.Http.Converters.FormHttp;
using Spring.Http.Converters.Xml;
using Spring.Rest.Client.Support;

namespace Spring.Rest.Client
{
    public class RestClientException : Exception
    {
        public RestClientException(string message) : base(message) { }
    }

    /// <summary>
    /// A reply with an error status.
    /// </summary>
    public class HttpResponseException : RestClientException
    {
        public HttpResponseException(Uri requestUri, HttpMethod requestMethod, HttpResponseMessage<byte[]> response)
            : base(string.Format("{0} request for '{1}' resulted in {2:d} - {2} ({3}).", requestMethod, requestUri, response.StatusCode, response.StatusDescription))
        {
            RequestUri = requestUri;
            RequestMethod = requestMethod;
            Response = response;
        }

        public Uri RequestUri { get; private set; }
        public HttpMethod RequestMethod { get; private set; }
        public HttpResponseMessage<byte[]> Response { get; private set; }
    }

    public class HttpClientErrorException : HttpResponseException
    {
        public HttpClientErrorException(Uri requestUri, HttpMethod requestMethod, HttpResponseMessage<byte[]> response)
            : base(requestUri, requestMethod, response) { }
    }

    public class HttpServerErrorException : HttpResponseException
    {
        public HttpServerErrorException(Uri requestUri, HttpMethod requestMethod, HttpResponseMessage<byte[]> response)
            : base(requestUri, requestMethod, response) { }
    }

    public interface IRequestCallback
    {
        void DoWithRequest(IClientHttpRequest request);
    }

    public interface IResponseExtractor<T>
    {
        T ExtractData(IClientHttpResponse response);
    }

    public interface IResponseErrorHandler
    {
        bool HasError(Uri requestUri, HttpMethod requestMethod, IClientHttpResponse response);
        void HandleError(Uri requestUri, HttpMethod requestMethod, IClientHttpResponse response);
    }

    /// <summary>
    /// Sends requests relative to BaseAddress (a URL with a scheme stands alone); bodies are written
    /// and replies read by the first fitting converter; replies with an error status go to
    /// ErrorHandler. Every call runs on a worker task.
    /// </summary>
    public class RestTemplate
    {
        public RestTemplate()
        {
            MessageConverters = new List<IHttpMessageConverter>
            {
                new ByteArrayHttpMessageConverter(),
                new StringHttpMessageConverter(),
                new FormHttpMessageConverter(),
                new XmlDocumentHttpMessageConverter(),
                new XElementHttpMessageConverter(),
            };
            ErrorHandler = new DefaultResponseErrorHandler();
            RequestInterceptors = new List<IClientHttpRequestInterceptor>();
        }

        public Uri BaseAddress { get; set; }
        public IList<IHttpMessageConverter> MessageConverters { get; set; }
        public IResponseErrorHandler ErrorHandler { get; set; }
        public IList<IClientHttpRequestInterceptor> RequestInterceptors { get; private set; }

        public Task<T> GetForObjectAsync<T>(string url)
        {
            return ExecuteAsync(url, HttpMethod.GET, new HttpEntityRequestCallback(null, typeof(T), MessageConverters),
                new MessageConverterResponseExtractor<T>(MessageConverters), CancellationToken.None);
        }

        public Task<T> PostForObjectAsync<T>(string url, object request)
        {
            return ExecuteAsync(url, HttpMethod.POST, new HttpEntityRequestCallback(request, typeof(T), MessageConverters),
                new MessageConverterResponseExtractor<T>(MessageConverters), CancellationToken.None);
        }

        public Task PutAsync(string url, object request)
        {
            return ExecuteAsync<object>(url, HttpMethod.PUT, new HttpEntityRequestCallback(request, MessageConverters), null, CancellationToken.None);
        }

        public Task DeleteAsync(string url)
        {
            return ExecuteAsync<object>(url, HttpMethod.DELETE, null, null, CancellationToken.None);
        }

        public Task<T> ExecuteAsync<T>(string url, HttpMethod method, IRequestCallback requestCallback,
            IResponseExtractor<T> responseExtractor, CancellationToken cancellationToken)
        {
            return ExecuteAsync(BuildUri(url), method, requestCallback, responseExtractor, cancellationToken);
        }

        public Task<T> ExecuteAsync<T>(Uri url, HttpMethod method, IRequestCallback requestCallback,
            IResponseExtractor<T> responseExtractor, CancellationToken cancellationToken)
        {
            return Task.Factory.StartNew(() => Execute(url, method, requestCallback, responseExtractor, cancellationToken),
                cancellationToken, TaskCreationOptions.None, TaskScheduler.Default);
        }

        private Uri BuildUri(string url)
        {
            if (url.Contains("://") || BaseAddress == null)
                return new Uri(url, UriKind.Absolute);
            return new Uri(BaseAddress, url);
        }

        private T Execute<T>(Uri url, HttpMethod method, IRequestCallback requestCallback,
            IResponseExtractor<T> responseExtractor, CancellationToken cancellationToken)
        {
            WebClientHttpRequest request = new WebClientHttpRequest(url, method);
            if (requestCallback != null)
                requestCallback.DoWithRequest(request);
            // Only before-interceptors are run in this stub; the other interceptor kinds in the
            // list are never called. Spring.NET also calls those, around creating and executing
            // the request.
            foreach (IClientHttpRequestBeforeInterceptor interceptor in RequestInterceptors.OfType<IClientHttpRequestBeforeInterceptor>())
                interceptor.BeforeExecute(request);
            using (IClientHttpResponse response = request.Execute(cancellationToken))
            {
                if (ErrorHandler != null && ErrorHandler.HasError(url, method, response))
                    ErrorHandler.HandleError(url, method, response);
                return responseExtractor == null ? default(T) : responseExtractor.ExtractData(response);
            }
        }
    }
}

namespace Spring.Rest.Client.Support
{
    /// <summary>
    /// Asks for the media types the response type can be read from, then writes the body (an
    /// HttpEntity gives its headers too) with the first converter that can.
    /// </summary>
    public class HttpEntityRequestCallback : IRequestCallback
    {
        private readonly object m_requestBody;
        private readonly Type m_responseType;
        private readonly IList<IHttpMessageConverter> m_messageConverters;

        public HttpEntityRequestCallback(object requestBody, IList<IHttpMessageConverter> messageConverters)
            : this(requestBody, null, messageConverters) { }

        public HttpEntityRequestCallback(object requestBody, Type responseType, IList<IHttpMessageConverter> messageConverters)
        {
            m_requestBody = requestBody;
            m_responseType = responseType;
            m_messageConverters = messageConverters;
        }

        public virtual void DoWithRequest(IClientHttpRequest request)
        {
            if (m_responseType != null)
            {
                List<string> accept = m_messageConverters.Where(c => c.CanRead(m_responseType, null))
                    .SelectMany(c => c.SupportedMediaTypes).Select(m => m.ToString()).Distinct().ToList();
                if (accept.Count > 0)
                    request.Headers["Accept"] = string.Join(", ", accept);
            }
            object body = m_requestBody;
            HttpEntity entity = body as HttpEntity;
            if (entity != null)
            {
                foreach (var header in entity.Headers)
                    foreach (string value in header.Value)
                        request.Headers.Add(header.Key, value);
                body = entity.Body;
            }
            if (body == null)
                return;
            MediaType contentType = request.Headers.ContentType;
            IHttpMessageConverter converter = m_messageConverters.FirstOrDefault(c => c.CanWrite(body.GetType(), contentType));
            if (converter == null)
                throw new RestClientException(string.Format("Could not write request: no suitable converter found for type '{0}' and content type '{1}'", body.GetType(), contentType));
            converter.Write(body, contentType, request);
        }
    }

    /// <summary>
    /// Reads the body with the first converter for T and the reply's content type; an empty reply
    /// gives default(T).
    /// </summary>
    public class MessageConverterResponseExtractor<T> : IResponseExtractor<T>
    {
        private readonly IList<IHttpMessageConverter> m_messageConverters;

        public MessageConverterResponseExtractor(IList<IHttpMessageConverter> messageConverters)
        {
            m_messageConverters = messageConverters;
        }

        public virtual T ExtractData(IClientHttpResponse response)
        {
            if (response.StatusCode == HttpStatusCode.NoContent || response.Headers.GetSingleValue("Content-Length") == "0")
                return default(T);
            MediaType contentType = response.Headers.ContentType ?? MediaType.APPLICATION_OCTET_STREAM;
            IHttpMessageConverter converter = m_messageConverters.FirstOrDefault(c => c.CanRead(typeof(T), contentType));
            if (converter == null)
                throw new RestClientException(string.Format("Could not extract response: no suitable converter found for type '{0}' and content type '{1}'", typeof(T), contentType));
            return converter.Read<T>(response);
        }
    }

    /// <summary>
    /// The reply's Location header.
    /// </summary>
    public class LocationHeaderResponseExtractor : IResponseExtractor<Uri>
    {
        public Uri ExtractData(IClientHttpResponse response)
        {
            return response.Headers.Location;
        }
    }

    /// <summary>
    /// The reply's status and headers.
    /// </summary>
    public class HttpMessageResponseExtractor : IResponseExtractor<HttpResponseMessage>
    {
        public HttpResponseMessage ExtractData(IClientHttpResponse response)
        {
            return new HttpResponseMessage(response.Headers, response.StatusCode, response.StatusDescription);
        }
    }

    /// <summary>
    /// A status of 400 or more is an error: a 4xx reply throws HttpClientErrorException, a 5xx
    /// reply HttpServerErrorException, each holding the reply and its body.
    /// </summary>
    public class DefaultResponseErrorHandler : IResponseErrorHandler
    {
        public virtual bool HasError(Uri requestUri, HttpMethod requestMethod, IClientHttpResponse response)
        {
            return (int)response.StatusCode >= 400;
        }

        public void HandleError(Uri requestUri, HttpMethod requestMethod, IClientHttpResponse response)
        {
            MemoryStream body = new MemoryStream();
            if (response.Body != null)
                response.Body.CopyTo(body);
            HandleError(requestUri, requestMethod,
                new HttpResponseMessage<byte[]>(body.ToArray(), response.Headers, response.StatusCode, response.StatusDescription));
        }

        public virtual void HandleError(Uri requestUri, HttpMethod requestMethod, HttpResponseMessage<byte[]> response)
        {
            if ((int)response.StatusCode >= 500)
                throw new HttpServerErrorException(requestUri, requestMethod, response);
            throw new HttpClientErrorException(requestUri, requestMethod, response);
        }
    }
}
