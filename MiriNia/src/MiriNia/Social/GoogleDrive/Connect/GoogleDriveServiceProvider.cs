/*
 * OAuth 2 service provider for Drive. The base class gets an OAuth2Template with the client id and
 * secret and Google's authorize and token endpoints. GetApi lazily builds a GoogleDriveTemplate
 * that carries the refresh-token handler.
 */
using Spring.Http;
using Spring.Json;
using MiriNia.Social.GoogleDrive.Api;
using MiriNia.Social.GoogleDrive.Api.Impl;
using MiriNia.Social.GoogleDrive.Api.Interface;
using Spring.Social.OAuth2;


namespace MiriNia.Social.GoogleDrive.Connect
{
    public class GoogleDriveServiceProvider : AbstractOAuth2ServiceProvider<IGoogleDrive>
    {
        public GoogleDriveServiceProvider(string clientId, string clientSecret,Ralbezo.DeviceUtility.IRefreshTokenHandler handler)
            : base(new OAuth2Template(clientId, clientSecret,
                    "https://accounts.google.com/o/oauth2/auth",
                    "https://accounts.google.com/o/oauth2/token", true))
        {
            _handler = handler;
            Api = null;
        }
        public GoogleDriveTemplate Api { get; private set; }
        private Ralbezo.DeviceUtility.IRefreshTokenHandler _handler = null;
        public override IGoogleDrive GetApi(string accessToken)
        {
            // Only the first call creates the template; later calls return that same instance and
            // do not use their accessToken argument.
            if (Api == null)
            {
                Api = new GoogleDriveTemplate(accessToken,_handler);
            }
            return Api;
        }
       
       
    }
}
