/*
 * OAuth2 service provider built on Spring.Social's OAuth2Template with the service's authorize and
 * token endpoints and the given client id and secret. GetApi creates one GokuaiTemplate on its
 * first call and caches it in Api. Later calls return that same instance and do not use their
 * accessToken argument. The refresh handler and the secret are passed on to the template.
 */
using Spring.Social.OAuth2;
using SolbeRo.Social.Gokuai.Api;
using SolbeRo.Social.Gokuai.Api.Impl;
using Ralbezo.DeviceUtility;


namespace SolbeRo.Social.GoogleDrive.Connect
{
    public class GokuaiServiceProvider : AbstractOAuth2ServiceProvider<IGokuai>
    {
        private string ClientSecret { get; set; }

        public GokuaiTemplate Api { get; private set; }
        /// <summary>
        /// 刷新token回调
        /// </summary>
        private IRefreshTokenHandler _handler;

        /// <param name="clientId">key</param>
        /// <param name="clientSecret">密钥</param>
        /// <param name="handler">刷新token回调</param>
        public GokuaiServiceProvider(string clientId, string clientSecret, IRefreshTokenHandler handler) :
            base(new OAuth2Template(clientId, clientSecret, "https://a.goukuai.cn/oauth2/authorize", "https://a.goukuai.cn/oauth2/token", true))
        {
            _handler = handler;
            Api = null;
            ClientSecret = clientSecret;
        }

        public override IGokuai GetApi(string accessToken)
        {
            if (Api == null)
            {
                Api = new GokuaiTemplate(ClientSecret, _handler, accessToken);
            }
            return Api;
        }
    }
}
