/*
 * Connects to Box over OAuth2: it sets up the client credentials and Box's authorize and token
 * endpoints, and hands out one cached BoxTemplate.
 */
using RalvaDex.Social.Box.Api.Impl;
using Spring.Social.OAuth2;
using RalvaDex.Social.Box.Api;
using Ralbezo.DeviceUtility;

namespace RalvaDex.Social.Box.Connect
{
    public class BoxServiceProvider : AbstractOAuth2ServiceProvider<IBox>
    {
        #region Fields
        /// <summary>
        /// Passed to each BoxTemplate so that 401 responses can start a token refresh.
        /// </summary>
        private IRefreshTokenHandler _handler;

        public BoxTemplate Api { get; private set; }
        #endregion

        public BoxServiceProvider(string clientId, string clientSecret, IRefreshTokenHandler handler)
            : base(new OAuth2Template(clientId, clientSecret, "https://www.box.com/api/oauth2/authorize", "https://www.box.com/api/oauth2/token",true))
        {
            _handler = handler;
            Api = null;
        }

        public override IBox GetApi(string accessToken)
        {
            // Only the first call builds a template. Later calls return that same instance, which
            // keeps the first access token.
            if (null == Api)
            {
                Api = new BoxTemplate(accessToken, _handler);
            }
            return Api;
        }
    }
}
