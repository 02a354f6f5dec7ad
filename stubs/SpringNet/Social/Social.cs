// Stand-in for Spring.NET Social (Spring.Social.Core.dll), which no package registry serves: API
// bindings, service providers and the OAuth2 template (authorize URL, code exchange and token
// refresh as form posts through RestTemplate). Own code, written from what the cloud drivers call.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Runtime.Serialization;
using System.Threading.Tasks;
using Spring.Http;
using Spring.Http.Client;
using Spring.Http.Client.Interceptor;
using Spring.Http.Converters;
using Spring.Http.Converters.FormHttp;
using Spring.Http.Converters.Json;
using Spring.Json;
using Spring.Rest.Client;

namespace Spring.Social
{
    public interface IApiBinding
    {
        bool IsAuthorized { get; }
    }

    public interface IServiceProvider<T> where T : IApiBinding
    {
    }

    public class SocialException : Exception
    {
        public SocialException(string message) : base(message) { }
        public SocialException(string message, Exception innerException) : base(message, innerException) { }
        protected SocialException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}

namespace Spring.Social.OAuth2
{
    public enum GrantType
    {
        AuthorizationCode,
        ImplicitGrant,
    }

    public class OAuth2Parameters
    {
        public string RedirectUrl { get; set; }
        public string Scope { get; set; }
        public string State { get; set; }
    }

    /// <summary>
    /// ExpireTime is in UTC, from the lifetime in seconds the service gave.
    /// </summary>
    public class AccessGrant
    {
        public AccessGrant(string accessToken, string scope, string refreshToken, int? expiresIn)
        {
            AccessToken = accessToken;
            Scope = scope;
            RefreshToken = refreshToken;
            ExpiresIn = expiresIn;
            if (expiresIn.HasValue)
                ExpireTime = DateTime.UtcNow.AddSeconds(expiresIn.Value);
        }

        public string AccessToken { get; private set; }
        public string Scope { get; private set; }
        public string RefreshToken { get; private set; }
        public DateTime? ExpireTime { get; private set; }
        internal int? ExpiresIn { get; private set; }
    }

    public interface IOAuth2Operations
    {
        string BuildAuthorizeUrl(GrantType grantType, OAuth2Parameters parameters);
        Task<AccessGrant> ExchangeForAccessAsync(string authorizationCode, string redirectUri, NameValueCollection additionalParameters);
        Task<AccessGrant> RefreshAccessAsync(string refreshToken, string scope, NameValueCollection additionalParameters);
    }

    /// <summary>
    /// The OAuth2 flow of one service: its authorize URL for the browser, and form posts to its
    /// token URL that answer with JSON (access_token, refresh_token, expires_in, scope). The client
    /// id and secret go in the form, or as Basic authentication.
    /// </summary>
    public class OAuth2Template : IOAuth2Operations
    {
        private readonly string m_clientId;
        private readonly string m_clientSecret;
        private readonly string m_authorizeUrl;
        private readonly string m_accessTokenUrl;
        private readonly bool m_useParametersForClientAuthentication;
        private readonly RestTemplate m_restTemplate = new RestTemplate();

        public OAuth2Template(string clientId, string clientSecret, string authorizeUrl, string accessTokenUrl, bool useParametersForClientAuthentication)
        {
            m_clientId = clientId;
            m_clientSecret = clientSecret;
            m_authorizeUrl = authorizeUrl;
            m_accessTokenUrl = accessTokenUrl;
            m_useParametersForClientAuthentication = useParametersForClientAuthentication;
            JsonMapper mapper = new JsonMapper();
            m_restTemplate.MessageConverters = new List<IHttpMessageConverter>
            {
                new FormHttpMessageConverter(),
                new SpringJsonHttpMessageConverter(mapper),
            };
        }

        public string BuildAuthorizeUrl(GrantType grantType, OAuth2Parameters parameters)
        {
            var query = new List<string>
            {
                "client_id=" + Uri.EscapeDataString(m_clientId),
                "response_type=" + (grantType == GrantType.AuthorizationCode ? "code" : "token"),
            };
            if (parameters != null)
            {
                if (parameters.RedirectUrl != null)
                    query.Add("redirect_uri=" + Uri.EscapeDataString(parameters.RedirectUrl));
                if (parameters.Scope != null)
                    query.Add("scope=" + Uri.EscapeDataString(parameters.Scope));
                if (parameters.State != null)
                    query.Add("state=" + Uri.EscapeDataString(parameters.State));
            }
            return CloudHost.Map(m_authorizeUrl) + (m_authorizeUrl.Contains("?") ? "&" : "?") + string.Join("&", query);
        }

        public Task<AccessGrant> ExchangeForAccessAsync(string authorizationCode, string redirectUri, NameValueCollection additionalParameters)
        {
            var form = new Dictionary<string, string> { { "code", authorizationCode } };
            if (redirectUri != null)
                form.Add("redirect_uri", redirectUri);
            form.Add("grant_type", "authorization_code");
            return PostForAccessGrant(form, additionalParameters);
        }

        public Task<AccessGrant> RefreshAccessAsync(string refreshToken, string scope, NameValueCollection additionalParameters)
        {
            var form = new Dictionary<string, string> { { "refresh_token", refreshToken } };
            if (scope != null)
                form.Add("scope", scope);
            form.Add("grant_type", "refresh_token");
            // A service that issues no new refresh token leaves the one used in force.
            return PostForAccessGrant(form, additionalParameters).ContinueWith(task => task.Result.RefreshToken != null ? task.Result
                : new AccessGrant(task.Result.AccessToken, task.Result.Scope, refreshToken, task.Result.ExpiresIn));
        }

        private Task<AccessGrant> PostForAccessGrant(Dictionary<string, string> form, NameValueCollection additionalParameters)
        {
            HttpHeaders headers = new HttpHeaders();
            if (m_useParametersForClientAuthentication)
            {
                form.Add("client_id", m_clientId);
                form.Add("client_secret", m_clientSecret);
            }
            else
            {
                headers["Authorization"] = "Basic " + Convert.ToBase64String(
                    System.Text.Encoding.UTF8.GetBytes(m_clientId + ":" + m_clientSecret));
            }
            if (additionalParameters != null)
                foreach (string key in additionalParameters.AllKeys)
                    form[key] = additionalParameters[key];
            return m_restTemplate.PostForObjectAsync<JsonValue>(m_accessTokenUrl, new HttpEntity(form, headers)).ContinueWith(task =>
            {
                JsonValue result = task.Result;
                int? expiresIn = result.ContainsName("expires_in") ? result.GetValue<int?>("expires_in") : null;
                return new AccessGrant(result.GetValue<string>("access_token"),
                    result.ContainsName("scope") ? result.GetValue<string>("scope") : null,
                    result.ContainsName("refresh_token") ? result.GetValue<string>("refresh_token") : null,
                    expiresIn);
            });
        }
    }

    public abstract class AbstractOAuth2ServiceProvider<T> : IServiceProvider<T> where T : IApiBinding
    {
        protected AbstractOAuth2ServiceProvider(IOAuth2Operations oauth2Operations)
        {
            OAuthOperations = oauth2Operations;
        }

        public IOAuth2Operations OAuthOperations { get; private set; }

        public abstract T GetApi(string accessToken);
    }

    /// <summary>
    /// An API reached with an access token: every request of RestTemplate carries
    /// "Authorization: Bearer token". A subclass gives the converters and sets up the template.
    /// </summary>
    public abstract class AbstractOAuth2ApiBinding : IApiBinding
    {
        private readonly string m_accessToken;

        protected AbstractOAuth2ApiBinding()
            : this(null) { }

        protected AbstractOAuth2ApiBinding(string accessToken)
        {
            m_accessToken = accessToken;
            RestTemplate = new RestTemplate();
            RestTemplate.MessageConverters = GetMessageConverters();
            if (accessToken != null)
                RestTemplate.RequestInterceptors.Add(new BearerTokenInterceptor(accessToken));
            ConfigureRestTemplate(RestTemplate);
        }

        public RestTemplate RestTemplate { get; private set; }

        public virtual bool IsAuthorized
        {
            get { return m_accessToken != null; }
        }

        protected virtual void ConfigureRestTemplate(RestTemplate restTemplate)
        {
        }

        protected virtual IList<IHttpMessageConverter> GetMessageConverters()
        {
            return new List<IHttpMessageConverter>
            {
                new StringHttpMessageConverter(),
                new FormHttpMessageConverter(),
            };
        }

        private class BearerTokenInterceptor : IClientHttpRequestBeforeInterceptor
        {
            private readonly string m_accessToken;

            public BearerTokenInterceptor(string accessToken)
            {
                m_accessToken = accessToken;
            }

            public void BeforeExecute(IClientHttpRequestContext request)
            {
                request.Headers["Authorization"] = "Bearer " + m_accessToken;
            }
        }
    }
}
