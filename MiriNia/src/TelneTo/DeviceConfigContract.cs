/*
 * Holds the Google Drive login state for a storage device: the OAuth provider, the cached access
 * grant, and two token files. One token file stores the refresh token and the other the app key
 * and secret. Init creates the provider and token files, so it has to run before any login.
 * IsAuthorizationRequired tries a silent login from a stored refresh token, and
 * RequireAuthorization runs the interactive browser flow. A successful silent login starts a timer
 * that refreshes the access token shortly before expiry, and OnTokenExpired refreshes on demand
 * through IRefreshTokenHandler.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DaldaVo;
using MiriNia.Social.GoogleDrive.Connect;
using MiriNia.Social.GoogleDrive.Api;
using Spring.Json;
using Spring.Social.OAuth2;
using System.Threading;
using Ralbezo.DeviceUtility;
using System.Windows.Forms;
using System.Runtime.Serialization;
using Common.Logging;
using System.IO;


namespace TelneTo
{
    [Serializable]
    public class DeviceConfigContract : IDeviceConfigContract,ISerializable,IRefreshTokenHandler
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(DeviceConfigContract));
        private AccessGrant accesGrant = null;
        /// <summary>
        /// The same redirect value goes into the authorize URL and into the code exchange, and the
        /// two have to match.
        /// </summary>
        private static string redirect_url = "urn:ietf:wg:oauth:2.0:oob";
        private static string client_id = "YOUR_CLIENT_ID.apps.googleusercontent.com";
        private static string client_secret = "YOUR_CLIENT_SECRET";
        //用来保存返回的refresh token
        private AuthorizeTokenFile m_TokenHost = null;
        //用来保存 App key/secret
        private AuthorizeTokenFile m_TokenClient = null;

        protected GoogleDriveServiceProvider Provider { get; set; }
        /// <summary>
        /// Periodic refresh timer created by LoginGoogleDriveQuietly; Logoff disposes it.
        /// </summary>
        private System.Threading.Timer tokenTimer = null;
       
        public DeviceConfigContract()
        {
        }
        public DeviceConfigContract(string appTokenFilePath,string userTokenFilePath)
        {
            Init(appTokenFilePath, userTokenFilePath); 
        }
        /// <summary>
        /// Restores nothing from the serialized data. Provider and the token files stay null until
        /// Init runs through IsAuthorizationRequired or RequireAuthorization.
        /// </summary>
        protected DeviceConfigContract(SerializationInfo info, StreamingContext context)
        {
            Provider = null;
        }
        [System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Flags = System.Security.Permissions.SecurityPermissionFlag.SerializationFormatter)]
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Only the two constant provider strings are serialized; no token or grant is written.
            info.AddValue("DriverProvider", DriverProvider);
            info.AddValue("DeviceProvider", DeviceProvider);
        }
        internal static string sDriverGUDI = "{9B756E64-F323-4AE1-8E74-A7E124DFF800}";

        #region IDeviceConfigContract Members

        public string AssemblyGUID
        {
            get { return DeviceConfigContract.sDriverGUDI; }
        }
        public string Description
        {
            get { return "Provide the ability to access googleDrive cloud storage"; }
        }
        public string DeviceID
        {
            get { return "GoogleDrive"; }
        }
        public char PathSeparator
        {
            get { return Path.DirectorySeparatorChar; }
        }
        public string SerialNumber
        {
            get { return ""; }
        }
        public string DriverProvider
        {
            get { return "EvnoTec"; }
        }
        public string DeviceProvider
        {
            get { return "GoogleDrive"; }
        }
        private void LogMsg(object message)
        {
            Log.Error(message);
        }
        public AccessGrant AccessGrantInfo
        {
            get { return accesGrant; }
            // Writes the new access token, and the refresh token when the grant carries one, to the
            // host token file before caching the grant; m_TokenHost must already exist, so Init has to run first.
            set
            {
                m_TokenHost.TokenValue = value.AccessToken;
                if (!string.IsNullOrEmpty(value.RefreshToken))
                    m_TokenHost.TokenSecret = value.RefreshToken;
                m_TokenHost.WriteTokenFile();
                accesGrant = value;
            }
        }
        /// <summary>
        /// Provider.Api is null until GetApi has run, and reading this before Init has created
        /// Provider throws.
        /// </summary>
        public IGoogleDrive Api
        {
            get { return Provider.Api; }
        }
        public bool HaveTokenHost
        {
            get { return (m_TokenHost != null) && m_TokenHost.HasToken; }
        }
        public bool HaveTokenClient
        {
            get { return (m_TokenClient != null) && m_TokenClient.HasToken; }
        }
        public string UserName
        {
            get
            {
                // Asks the Drive about endpoint for 'name' only when authorized. An unauthorized
                // state or any failure gives 'Anonymous'.
                try
                {
                    if (IsAuthorized)
                    {
                        JsonValue ab = Provider.Api.AboutOperations.GetSync().Result;
                        return ab.GetValue<string>("name");
                    }
                    return "Anonymous";
                }
                catch (Exception e)
                {
                    LogMsg(e);
                    return "Anonymous";
                }
            }
        }
        public bool IsAuthorized
        {
            // Requires the provider, its template and the template's own authorized flag.
            get { return Provider != null && Provider.Api != null && Provider.Api.IsAuthorized; }
        }
        private string GetScope()
        {
            // Each scope name is prefixed with the auth base URL and the results are joined with
            // spaces; the single 'drive' entry yields one scope URL.
            string[] scopes = new[] { "drive" };

            return scopes.Select(x => "https://www.googleapis.com/auth/" + x).AsEnumerable()
                .Aggregate((current, next) => current + " " + next);
        }
        /// <summary>
        /// Silent login: exchanges the stored refresh token for a new grant, hands the access token
        /// to the provider and schedules a timer. The first delay and the period are both the time
        /// to expiry minus 100 seconds, so a grant expiring in 3600 s is refreshed every 3500 s.
        /// The method returns IsAuthorized, or false after logging any failure, including absent
        /// token files or refresh token.
        /// </summary>
        public bool LoginGoogleDriveQuietly()
        {
            try
            {
                if (m_TokenHost != null && !string.IsNullOrEmpty(m_TokenHost.TokenSecret))
                {
                    AccessGrantInfo = Provider.OAuthOperations.RefreshAccessAsync(m_TokenHost.TokenSecret, null, null).Result;
                    Provider.GetApi(AccessGrantInfo.AccessToken);
                    var expiredTime = AccessGrantInfo.ExpireTime.Value - DateTime.UtcNow;
                    expiredTime -= TimeSpan.FromSeconds(100);
                    LogMsg(string.Format("LoginGoogleDriveQuietly,refresh token timer:{0}",expiredTime));
                    // The callback runs on a thread-pool thread and updates both the grant and the
                    // token file. Its errors are only logged, so the timer keeps firing.
                    tokenTimer = new System.Threading.Timer(o =>
                    {
                        try
                        {
                            AccessGrantInfo = Provider.OAuthOperations.RefreshAccessAsync(m_TokenHost.TokenSecret, null, null).Result;
                            Provider.GetApi(AccessGrantInfo.AccessToken);
                        }
                        catch (Exception ex)
                        {
                            LogMsg(ex);
                        }
                    }, null, expiredTime, expiredTime);
                    return IsAuthorized;
                }
                else
                {
                    throw new ArgumentNullException(string.Format("{0} have no token info", m_TokenHost.fileName));
                }
            }
            catch (Exception e)
            {
                LogMsg(e);
                return false;
            }
        }
        /// <summary>
        /// Static separator, '/' on every platform, unlike the instance PathSeparator, which
        /// follows Path.DirectorySeparatorChar.
        /// </summary>
        public static char PathSeperator
        {
            get { return '/'; }
        }
        /// <summary>
        /// Interactive login. It deletes the stored host token and builds the authorize URL with
        /// the drive scope and the redirect. It appends offline access, so the grant can carry a
        /// refresh token, plus a random 30-character state and incremental scopes. The dialog's
        /// result supplies the authorization code, which is exchanged for a grant and saved through
        /// AccessGrantInfo. Returns false if the dialog yields nothing or any step throws.
        /// </summary>
        public bool RequestAccessToken()
        {
            try
            {
                LogMsg("GoogleDrive RequestAccessToken");
                m_TokenHost.Delete();
                OAuth2Parameters parameters = new OAuth2Parameters
                {
                    RedirectUrl = DeviceConfigContract.redirect_url,
                    Scope = GetScope()
                };
                string authorizeUrl = Provider.OAuthOperations.BuildAuthorizeUrl(GrantType.AuthorizationCode, parameters);
                string state = DeviceHelper.GetRandomString(30);
                authorizeUrl += "&access_type=offline&state=";
                authorizeUrl += state;
                authorizeUrl += "&include_granted_scopes=true";
                LogMsg(authorizeUrl);

                var result = GetAuth(authorizeUrl, redirect_url);
                if (result == null)
                {
                    return false;
                }
                try
                {
                    // Points a new WebBrowser at the account logout page; any failure is logged
                    // and does not stop the code exchange.
                    WebBrowser myWebBrowser = new WebBrowser();
                    myWebBrowser.Navigate("https://accounts.google.com/Logout");
                }
                catch (Exception e)
                {
                    this.LogMsg(e);
                }
                string authorizeCode = result.AuthorizeCode;

                AccessGrantInfo = Provider.OAuthOperations.ExchangeForAccessAsync(authorizeCode, DeviceConfigContract.redirect_url, null).Result;
            }
            catch (Exception e)
            {
                LogMsg(e);
                return false;
            }

            return true;
        }
        private AuthResult GetAuth(string startUrl, string endUrl)
        {
            AuthResult authResult = null;
            // Shows the modal token form. The delegate stores the URI the form reports, so a null
            // result means the form closed without calling back.
            using (AccessTokenFormNoDirect myTokenForm = new AccessTokenFormNoDirect(DeviceProvider, startUrl, endUrl, delegate(Uri result) { authResult = new AuthResult(result); }))
            {
                myTokenForm.ShowDialog();
            }
            
            return authResult;
        }

        public void Logoff()
        {
            // The refresh timer is always stopped.
            if (tokenTimer != null)
            {
                tokenTimer.Dispose();
                tokenTimer = null;
            }
            // Token files and provider are dropped only when both files hold tokens and the API is
            // authorized; otherwise they are left as they are.
            if (!HaveTokenHost || !HaveTokenClient || !IsAuthorized)
            {
                return;
            }

            m_TokenHost = null;
            m_TokenClient = null;
            Provider = null;
        }
        #endregion
        private void Init(string appTokenFilePath, string userTokenFilePath)
        {
            // Returns without change when either path is empty. The provider is created once and
            // reused, while both token files are reopened on every call.
            if (string.IsNullOrEmpty(appTokenFilePath) || string.IsNullOrEmpty(userTokenFilePath))
                return;

            if (Provider == null)
            {
                Provider = new GoogleDriveServiceProvider(DeviceConfigContract.client_id, DeviceConfigContract.client_secret, this);
            }
            m_TokenHost = new AuthorizeTokenFile(appTokenFilePath);
            m_TokenClient = new AuthorizeTokenFile(userTokenFilePath);

            // A client token file with no token is seeded with the built-in client id and secret
            // and written to disk.
            if (!m_TokenClient.HasToken)
            {
                m_TokenClient.TokenValue = DeviceConfigContract.client_id;
                m_TokenClient.TokenSecret = DeviceConfigContract.client_secret;
                m_TokenClient.WriteTokenFile();
            }
        }

        #region IDeviceConfigContract Members


        public bool SetConfigInfo(string name, string value)
        {
            // Accepts any setting without storing it.
            return true;
        }

        #endregion

        #region IDeviceConfigContract Members


        public System.Threading.Tasks.Task<Dictionary<string, string>> GetAuthorizedUserInfoSync()
        {
            throw new NotImplementedException();
        }

        #endregion

        #region IDeviceConfigContract Members


        public void ModifyConfigWithDeviceInfo(DeviceConfigService dcs)
        {
            // Records the fixed device ID 'GoogleDrive' and an empty serial number in the config
            // service.
            dcs.CreateID("GoogleDrive");
            dcs.CreateSerialNumber("");
        }

        #endregion

        #region IDeviceConfigContract Members


        public bool GetAuthorizedUserInfo(Dictionary<string, string> info)
        {
            // Fails on a null dictionary or when authorization is still required. Otherwise the
            // dictionary is cleared and gets a single UserName entry.
            if (info == null)
            {
                return false;
            }
            // Passing null means no token files are loaded here, so only a session that is already
            // authorized gets through.
            if (IsAuthorizationRequired(null))
            {
                return false;
            }
            info.Clear();
            info.Add("UserName", UserName);
            return true;
        }

        #endregion


        #region IDeviceConfigContract Members


        public bool IsAuthorizationRequired(DeviceConfigService dcs)
        {
            // Already authorized means no authorization is required; a missing service or token
            // entry means it is.
            if (IsAuthorized)
            {
                return false;
            }
            if (dcs == null || dcs.GetAuthorizeTokenHost() == null || dcs.GetAuthorizeTokenClient() == null)
            {
                return true;
            }
           Init(dcs.GetAuthorizeTokenHost().Value, dcs.GetAuthorizeTokenClient().Value);
            // Short-circuit order matters: the silent login, which starts the refresh timer, runs
            // only when both token files hold tokens.
            return !HaveTokenHost || !HaveTokenClient || !LoginGoogleDriveQuietly();
        }

        #endregion

        #region IDeviceConfigContract Members


        public bool RequireAuthorization(ApplicationAuthID appAut, DeviceConfigService dcs)
        {
            // An authorized session is logged off first. Both token entries of dcs are then read
            // to reload the token files before the browser flow runs.
            if (IsAuthorized)
            {
                Logoff();
            }

            Init(dcs.GetAuthorizeTokenHost().Value, dcs.GetAuthorizeTokenClient().Value);
            return RequestAccessToken();
        }

        #endregion

        #region IRefreshTokenHandler Members

        public System.Threading.Tasks.Task OnTokenExpired()
        {
            // Runs the refresh on a new task; nothing here catches its exceptions, so a failed
            // refresh faults the returned task.
            return System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                AccessGrantInfo = Provider.OAuthOperations.RefreshAccessAsync(m_TokenHost.TokenSecret, null, null).Result;
                Provider.GetApi(AccessGrantInfo.AccessToken);
                LogMsg("access token is expired,refresh");
            });
        }
        #endregion
    }
}
