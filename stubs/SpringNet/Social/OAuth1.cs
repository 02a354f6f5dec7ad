// Stand-in for Spring.NET Social (Spring.Social.Core.dll): OAuth 1.0a, requests signed with
// HMAC-SHA1 in the Authorization header (request token, authorize URL, access token exchange, and
// API bindings whose every request is signed). Own code, written from what the Dropbox client calls.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using Spring.Http;
using Spring.Http.Client;
using Spring.Http.Client.Interceptor;
using Spring.Http.Converters;
using Spring.Rest.Client;

namespace Spring.Social.OAuth1
{
    public class OAuthToken
    {
        public OAuthToken(string value, string secret)
        {
            Value = value;
            Secret = secret;
        }

        public string Value { get; private set; }
        public string Secret { get; private set; }
    }

    /// <summary>
    /// A request token the user has authorized, with the verifier the service gave (if any).
    /// </summary>
    public class AuthorizedRequestToken : OAuthToken
    {
        public AuthorizedRequestToken(OAuthToken requestToken, string verifier)
            : base(requestToken.Value, requestToken.Secret)
        {
            Verifier = verifier;
        }

        public string Verifier { get; private set; }
    }

    public class OAuth1Parameters
    {
        public string CallbackUrl { get; set; }
    }

    public interface IOAuth1Operations
    {
        Task<OAuthToken> FetchRequestTokenAsync(string callbackUrl, NameValueCollection additionalParameters);
        string BuildAuthorizeUrl(string requestToken, OAuth1Parameters parameters);
        Task<OAuthToken> ExchangeForAccessTokenAsync(AuthorizedRequestToken requestToken, NameValueCollection additionalParameters);
    }

    /// <summary>
    /// The OAuth 1.0a signature: the method, the URL without its query, and every oauth_ and query
    /// parameter sorted, signed with the consumer secret and the token secret.
    /// </summary>
    public static class OAuth1Signer
    {
        private static string Encode(string text)
        {
            return Uri.EscapeDataString(text ?? string.Empty);
        }

        public static string AuthorizationHeader(HttpMethod method, Uri uri, string consumerKey, string consumerSecret,
            string token, string tokenSecret, IDictionary<string, string> extraOAuthParameters)
        {
            var oauth = new SortedDictionary<string, string>(StringComparer.Ordinal)
            {
                { "oauth_consumer_key", consumerKey },
                { "oauth_nonce", Guid.NewGuid().ToString("N") },
                { "oauth_signature_method", "HMAC-SHA1" },
                { "oauth_timestamp", ((long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds).ToString() },
                { "oauth_version", "1.0" },
            };
            if (token != null)
                oauth.Add("oauth_token", token);
            if (extraOAuthParameters != null)
                foreach (var p in extraOAuthParameters)
                    oauth[p.Key] = p.Value;

            // Form-encoded body parameters are left out of the signature in this stub; Spring
            // Social signs them along with the query and oauth_ parameters.
            var all = oauth.Select(p => new KeyValuePair<string, string>(Encode(p.Key), Encode(p.Value))).ToList();
            NameValueCollection query = HttpUtility.ParseQueryString(uri.Query);
            foreach (string key in query.AllKeys.Where(k => k != null))
                foreach (string value in query.GetValues(key))
                    all.Add(new KeyValuePair<string, string>(Encode(key), Encode(value)));
            string normalized = string.Join("&", all.OrderBy(p => p.Key, StringComparer.Ordinal).ThenBy(p => p.Value, StringComparer.Ordinal)
                .Select(p => p.Key + "=" + p.Value));
            string baseUrl = uri.GetLeftPart(UriPartial.Path);
            string baseString = method + "&" + Encode(baseUrl) + "&" + Encode(normalized);
            using (HMACSHA1 hmac = new HMACSHA1(Encoding.ASCII.GetBytes(Encode(consumerSecret) + "&" + Encode(tokenSecret))))
            {
                oauth.Add("oauth_signature", Convert.ToBase64String(hmac.ComputeHash(Encoding.ASCII.GetBytes(baseString))));
            }
            return "OAuth " + string.Join(", ", oauth.Select(p => Encode(p.Key) + "=\"" + Encode(p.Value) + "\""));
        }
    }

    public class OAuth1Template : IOAuth1Operations
    {
        private readonly string m_consumerKey;
        private readonly string m_consumerSecret;
        private readonly string m_requestTokenUrl;
        private readonly string m_authorizeUrl;
        private readonly string m_accessTokenUrl;
        private readonly RestTemplate m_restTemplate = new RestTemplate();

        public OAuth1Template(string consumerKey, string consumerSecret, string requestTokenUrl, string authorizeUrl, string accessTokenUrl)
        {
            m_consumerKey = consumerKey;
            m_consumerSecret = consumerSecret;
            m_requestTokenUrl = requestTokenUrl;
            m_authorizeUrl = authorizeUrl;
            m_accessTokenUrl = accessTokenUrl;
        }

        /// <summary>
        /// This stub ignores additionalParameters, unlike Spring.NET Social, which sends them with
        /// the request-token request.
        /// </summary>
        public Task<OAuthToken> FetchRequestTokenAsync(string callbackUrl, NameValueCollection additionalParameters)
        {
            var extra = new Dictionary<string, string>();
            if (callbackUrl != null)
                extra.Add("oauth_callback", callbackUrl);
            return PostForToken(m_requestTokenUrl, null, extra);
        }

        public string BuildAuthorizeUrl(string requestToken, OAuth1Parameters parameters)
        {
            string url = CloudHost.Map(m_authorizeUrl) + (m_authorizeUrl.Contains("?") ? "&" : "?") + "oauth_token=" + Uri.EscapeDataString(requestToken);
            if (parameters != null && parameters.CallbackUrl != null)
                url += "&oauth_callback=" + Uri.EscapeDataString(parameters.CallbackUrl);
            return url;
        }

        /// <summary>
        /// This stub ignores additionalParameters, unlike Spring.NET Social, which sends them with
        /// the access-token request.
        /// </summary>
        public Task<OAuthToken> ExchangeForAccessTokenAsync(AuthorizedRequestToken requestToken, NameValueCollection additionalParameters)
        {
            var extra = new Dictionary<string, string>();
            if (requestToken.Verifier != null)
                extra.Add("oauth_verifier", requestToken.Verifier);
            return PostForToken(m_accessTokenUrl, requestToken, extra);
        }

        /// <summary>
        /// The reply is a form: oauth_token and oauth_token_secret.
        /// </summary>
        private Task<OAuthToken> PostForToken(string url, OAuthToken token, Dictionary<string, string> extra)
        {
            HttpHeaders headers = new HttpHeaders();
            headers["Authorization"] = OAuth1Signer.AuthorizationHeader(HttpMethod.POST, new Uri(url), m_consumerKey, m_consumerSecret,
                token == null ? null : token.Value, token == null ? null : token.Secret, extra);
            return m_restTemplate.PostForObjectAsync<string>(url, new HttpEntity(headers)).ContinueWith(task =>
            {
                NameValueCollection reply = HttpUtility.ParseQueryString(task.Result);
                return new OAuthToken(reply["oauth_token"], reply["oauth_token_secret"]);
            });
        }
    }

    public abstract class AbstractOAuth1ServiceProvider<T> : IServiceProvider<T> where T : IApiBinding
    {
        protected AbstractOAuth1ServiceProvider(string consumerKey, string consumerSecret, IOAuth1Operations oauth1Operations)
        {
            ConsumerKey = consumerKey;
            ConsumerSecret = consumerSecret;
            OAuthOperations = oauth1Operations;
        }

        protected string ConsumerKey { get; private set; }
        protected string ConsumerSecret { get; private set; }
        public IOAuth1Operations OAuthOperations { get; private set; }

        public abstract T GetApi(string accessToken, string secret);
    }

    /// <summary>
    /// An API reached with an access token and its secret: every request of RestTemplate is signed.
    /// </summary>
    public abstract class AbstractOAuth1ApiBinding : IApiBinding
    {
        private readonly bool m_authorized;

        protected AbstractOAuth1ApiBinding(string consumerKey, string consumerSecret, string accessToken, string accessTokenSecret)
        {
            m_authorized = accessToken != null;
            RestTemplate = new RestTemplate();
            RestTemplate.MessageConverters = GetMessageConverters();
            RestTemplate.RequestInterceptors.Add(new SigningInterceptor(consumerKey, consumerSecret, accessToken, accessTokenSecret));
            ConfigureRestTemplate(RestTemplate);
        }

        public RestTemplate RestTemplate { get; private set; }

        public bool IsAuthorized
        {
            get { return m_authorized; }
        }

        protected virtual void ConfigureRestTemplate(RestTemplate restTemplate)
        {
        }

        protected virtual IList<IHttpMessageConverter> GetMessageConverters()
        {
            return new List<IHttpMessageConverter> { new ByteArrayHttpMessageConverter(), new StringHttpMessageConverter() };
        }

        private class SigningInterceptor : IClientHttpRequestBeforeInterceptor
        {
            private readonly string m_consumerKey, m_consumerSecret, m_token, m_tokenSecret;

            public SigningInterceptor(string consumerKey, string consumerSecret, string token, string tokenSecret)
            {
                m_consumerKey = consumerKey;
                m_consumerSecret = consumerSecret;
                m_token = token;
                m_tokenSecret = tokenSecret;
            }

            public void BeforeExecute(IClientHttpRequestContext request)
            {
                request.Headers["Authorization"] = OAuth1Signer.AuthorizationHeader(request.Method, request.Uri,
                    m_consumerKey, m_consumerSecret, m_token, m_tokenSecret, null);
            }
        }
    }
}
