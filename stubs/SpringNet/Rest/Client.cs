// Stand-in for the Spring.NET REST client (Spring.Rest.dll): the request and response a callback,
// an interceptor and an extractor see, and CloudHost, where a request for a service host is sent.
// Own code, written from what the cloud drivers call.
using System;
using System.IO;
using System.Net;
using Spring.Http;

namespace Spring.Http.Client
{
    public interface IClientHttpRequest : IHttpOutputMessage
    {
        Uri Uri { get; }
        HttpMethod Method { get; }
    }

    public interface IClientHttpResponse : IHttpInputMessage, IDisposable
    {
        HttpStatusCode StatusCode { get; }
        string StatusDescription { get; }
    }

    /// <summary>
    /// Not part of Spring.NET: the one place where the cloud services are pointed elsewhere. A URL
    /// whose host has the environment variable CLOUD_HOST_ and the host in capitals with '.' and '-'
    /// as '_' (for https://a.goukuai.cn/1/ that is CLOUD_HOST_A_GOUKUAI_CN) goes to that variable's
    /// scheme://host:port instead, e.g. http://127.0.0.1:8080 for a server on this machine.
    /// </summary>
    public static class CloudHost
    {
        public static string Map(string url)
        {
            Uri uri = new Uri(url);
            string host = Environment.GetEnvironmentVariable("CLOUD_HOST_" + uri.Host.ToUpperInvariant().Replace('.', '_').Replace('-', '_'));
            return string.IsNullOrEmpty(host) ? url : host.TrimEnd('/') + uri.PathAndQuery;
        }
    }

    /// <summary>
    /// Headers and body are collected first; Execute sends them through HttpWebRequest, to the
    /// server CloudHost names for the URL's host.
    /// </summary>
    internal class WebClientHttpRequest : IClientHttpRequest, Interceptor.IClientHttpRequestContext
    {
        private readonly MemoryStream m_body = new MemoryStream();

        public WebClientHttpRequest(Uri uri, HttpMethod method)
        {
            Uri = uri;
            Method = method;
            Headers = new HttpHeaders();
        }

        public Uri Uri { get; private set; }
        public HttpMethod Method { get; private set; }
        public HttpHeaders Headers { get; private set; }
        public Stream Body { get { return m_body; } }

        public IClientHttpResponse Execute(System.Threading.CancellationToken token)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(CloudHost.Map(Uri.AbsoluteUri));
            request.Method = Method.ToString();
            foreach (var header in Headers)
            {
                string value = string.Join(",", header.Value);
                switch (header.Key.ToLowerInvariant())
                {
                    case "content-type": request.ContentType = value; break;
                    case "accept": request.Accept = value; break;
                    case "content-length": break;
                    case "user-agent": request.UserAgent = value; break;
                    case "range":
                        string[] range = value.Substring(value.IndexOf('=') + 1).Split('-');
                        if (range[1].Length > 0)
                            request.AddRange(long.Parse(range[0]), long.Parse(range[1]));
                        else
                            request.AddRange(long.Parse(range[0]));
                        break;
                    default: request.Headers[header.Key] = value; break;
                }
            }
            if (m_body.Length > 0 || Method == HttpMethod.POST || Method == HttpMethod.PUT)
            {
                request.ContentLength = m_body.Length;
                using (Stream stream = request.GetRequestStream())
                {
                    m_body.WriteTo(stream);
                }
            }
            token.Register(request.Abort);
            token.ThrowIfCancellationRequested();
            HttpWebResponse response;
            try
            {
                response = (HttpWebResponse)request.GetResponse();
            }
            catch (WebException e)
            {
                token.ThrowIfCancellationRequested();
                response = e.Response as HttpWebResponse;
                if (response == null)
                    throw;
            }
            return new WebClientHttpResponse(response);
        }
    }

    internal class WebClientHttpResponse : IClientHttpResponse
    {
        private readonly HttpWebResponse m_response;

        public WebClientHttpResponse(HttpWebResponse response)
        {
            m_response = response;
            Headers = new HttpHeaders();
            foreach (string name in response.Headers.AllKeys)
                foreach (string value in response.Headers.GetValues(name))
                    Headers.Add(name, value);
            Body = response.GetResponseStream();
        }

        public HttpHeaders Headers { get; private set; }
        public Stream Body { get; private set; }
        public HttpStatusCode StatusCode { get { return m_response.StatusCode; } }
        public string StatusDescription { get { return m_response.StatusDescription; } }

        public void Dispose()
        {
            m_response.Close();
        }
    }
}

namespace Spring.Http.Client.Interceptor
{
    public interface IClientHttpRequestInterceptor
    {
    }

    public interface IClientHttpRequestContext
    {
        Uri Uri { get; }
        HttpMethod Method { get; }
        HttpHeaders Headers { get; }
    }

    /// <summary>
    /// Called before each request is sent, to change its headers.
    /// </summary>
    public interface IClientHttpRequestBeforeInterceptor : IClientHttpRequestInterceptor
    {
        void BeforeExecute(IClientHttpRequestContext request);
    }
}
