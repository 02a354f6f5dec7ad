/*
 * Obtains tokens from the SugarSync API over one shared RestTemplate. An app-authorization XML
 * document is loaded once from an embedded resource and cached. GetRefreshTokenSync adds a
 * username and password to it, posts it, and reads the refresh token from the Location header.
 * GetAccessTokenSync then sends the key fields with that token to the authorization endpoint, and
 * the string overload wraps the reply in a SugarAccessGrant.
 */
using System;
using QuaneRio.Social.SugarSync.Api.Interface;
using System.Threading;
using System.Threading.Tasks;
using System.Reflection;
using System.Xml.Linq;
using System.IO;
using Spring.Http;
using Spring.Social.OAuth2;
using Spring.Rest.Client; // RestTemplate
using Spring.Rest.Client.Support; // HttpEntityRequestCallback etc.
using Spring.Http.Converters; // HttpMessageConverter
using Ralbezo.DeviceUtility;


namespace QuaneRio.Social.SugarSync.Api.Impl
{
  internal class SugarSyncOAuth2Operations : ISugarOperations
  {
    private RestTemplate _restTemplate = new RestTemplate();

    private XDocument appAuthorization = null;

    /// <summary>
    /// Loads the embedded document on the first call only. Because the same instance is reused, any
    /// username and password elements are removed before returning, so elements added by
    /// GetRefreshTokenSync never accumulate.
    /// </summary>
    private XDocument GetAppAuthorization()
    {
      if (appAuthorization == null)
      {
        using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("QuaneRio.Resources.Refresh.xml"))
        {
          appAuthorization = XDocument.Load(stream);
        }
      }

      XElement root = appAuthorization.Element("appAuthorization");
      if (root != null)
      {
        XElement userName = root.Element("username");
        if (userName != null)
          userName.Remove();

        XElement password = root.Element("password");
        if (password != null)
          password.Remove();
      }

      return appAuthorization;
    }

    /// <summary>
    /// Posts the cached document with its credential elements stripped; the refresh token is taken
    /// from the Location header of the response.
    /// </summary>
    public Task<Uri> GetRefreshToken()
    {
      HttpEntityRequestCallback requestCallback = new HttpEntityRequestCallback(GetAppAuthorization().ToXmlDocument(), _restTemplate.MessageConverters);
      LocationHeaderResponseExtractor responseExtractor = new LocationHeaderResponseExtractor();
      return _restTemplate.ExecuteAsync<Uri>("https://api.sugarsync.com/app-authorization",
          HttpMethod.POST, requestCallback, responseExtractor, CancellationToken.None);
    }

    public Task<XElement> GetAccessTokenSync(Uri refreshTokenValue)
    {
      XElement appAuthorizationNode = GetAppAuthorization().Element("appAuthorization");
      // Builds a tokenAuthRequest from the cached accessKeyId and privateAccessKey plus the
      // refresh token.
      XElement tokenAuthRequest = new XElement(new XElement("tokenAuthRequest",
        new XElement("accessKeyId", appAuthorizationNode.Element("accessKeyId").Value),
        new XElement("privateAccessKey", appAuthorizationNode.Element("privateAccessKey").Value),
        new XElement("refreshToken", refreshTokenValue.ToString())));

      HttpEntityRequestCallback requestCallback = new HttpEntityRequestCallback(tokenAuthRequest, _restTemplate.MessageConverters);
      AccessTokenConverterResponseExtractor responseExtractor = new AccessTokenConverterResponseExtractor(_restTemplate.MessageConverters);
      return _restTemplate.ExecuteAsync<XElement>("https://api.sugarsync.com/authorization",
          HttpMethod.POST, requestCallback, responseExtractor, CancellationToken.None);
    }

    public Task<Uri> GetRefreshTokenSync(string username, string password)
    {
      XDocument document = GetAppAuthorization();
      // These are added to the cached document itself; the next GetAppAuthorization call strips
      // them again.
      document.Element("appAuthorization").Add(new XElement("username", username));
      document.Element("appAuthorization").Add(new XElement("password", password));

      HttpEntityRequestCallback requestCallback = new HttpEntityRequestCallback(document.ToXmlDocument(), _restTemplate.MessageConverters);
      LocationHeaderResponseExtractor responseExtractor = new LocationHeaderResponseExtractor();
      return _restTemplate.ExecuteAsync<Uri>("https://api.sugarsync.com/app-authorization",
          HttpMethod.POST, requestCallback, responseExtractor, CancellationToken.None);
    }

    public Task<SugarAccessGrant> GetAccessTokenSync(string refreshToken)
    {
      // Rethrowing the continuation's exception faults the returned task; otherwise the reply XML
      // and the original refresh token string form the grant.
      return GetAccessTokenSync(new Uri(refreshToken)).ContinueWith(task =>
        {
          if (task.Exception != null)
            throw task.Exception;
          return new SugarAccessGrant(task.Result, refreshToken);
        });
    }
  }
}
