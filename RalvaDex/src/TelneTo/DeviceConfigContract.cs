/*
 * AuthResult parses the query of an OAuth redirect URI. DeviceConfigContract configures the Box
 * device and handles login. It owns the BoxServiceProvider, two token files and a timer that
 * refreshes the access token before it expires. The host file stores the access token and refresh
 * token, and the client file stores the client id and secret. An interactive login runs
 * RequireAuthorization, Init, then RequestAccessToken. A stored-token login runs
 * IsAuthorizationRequired, Init, then LoginQuietly. Init must come first because the later calls
 * use Provider and the token files. As IRefreshTokenHandler, it also refreshes the token when a
 * request returns 401.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Threading;
using System.Threading.Tasks;
using Common.Logging;
using RalvaDex.Social.Box.Api;
using RalvaDex.Social.Box.Api.Impl;
using DaldaVo;
using Ralbezo.DeviceUtility;
using System.Windows.Forms;
using Spring.Social.OAuth2;
using RalvaDex.Social.Box.Connect;
using TelneTo;
using Spring.Json;

namespace TelneTo
{
    public class AuthResult
    {
        /// <summary>
        /// For example, "?code=abc&amp;state=xyz" gives AuthorizeCode "abc" and State "xyz". Keys
        /// it does not know are ignored, and properties stay null when their key is absent. A known
        /// key with no '=' throws IndexOutOfRangeException.
        /// </summary>
        public AuthResult(Uri resultUri)
        {
            string query = resultUri.Query.TrimStart(new[] { '?' });
            string[] components = query.Split(new[] { '&' });

            foreach(string s in components) {
                string[] pair = s.Split(new[] { '=' });

                switch(pair[0]) {
                    case "code":
                        AuthorizeCode = pair[1];
                        break;
                    case "error":
                        ErrorCode = pair[1]; // error=access_denied
                        break;
                    case "error_description":
                        ErrorDescription = Uri.UnescapeDataString(pair[1]); // error_description=User+denied+access+to+your+mobile+phone
                        break;
                    case "state":
                        State = pair[1];
                        break;
                }
            }
        }

        #region Properties
        public string AuthorizeCode { get; private set; }

        public string ErrorCode { get; private set; }

        public string ErrorDescription { get; private set; }

        public string State { get; private set; }
        #endregion
    }
    [Serializable()]
    public partial class DeviceConfigContract : IDeviceConfigContract, ISerializable, IRefreshTokenHandler
    {
        private static readonly ILog Log = LogManager.GetLogger<DeviceConfigContract>();
        /// <summary>
        /// Null until Init runs, and set back to null by Logoff and by the deserialization
        /// constructor.
        /// </summary>
        protected BoxServiceProvider Provider { get; set; }
        /// <summary>
        /// Sent in the authorize URL and also given to the login form as the URL that ends the
        /// flow.
        /// </summary>
        static string redirect_url = "https://www.google.com.hk";
        static string client_id = "YOUR_CLIENT_ID";
        static string client_secret = "YOUR_CLIENT_SECRET";

        public DeviceConfigContract(string appTokenFilePath, string userTokenFilePath)
        {
            Init(appTokenFilePath, userTokenFilePath);
        }
        public DeviceConfigContract()
        {
        }

        /// <summary>
        /// Nothing is restored from the stream. Provider stays null, so IsAuthorized is false until
        /// Init runs again.
        /// </summary>
        protected DeviceConfigContract(SerializationInfo info, StreamingContext context)
        {
            Provider = null;
        }

        #region Fields
        /// <summary>
        /// The most recent grant. AccessGrantInfo's setter also writes it to the host token file.
        /// </summary>
        AccessGrant accesGrant;
        AuthorizeTokenFile m_TokenHost;
        AuthorizeTokenFile m_TokenClient;
        System.Threading.Timer tokenTimer;

        internal static string sDriverGUDI = "{9B756E64-F323-4AE1-8E74-A7E124DFF800}";

        public string AssemblyGUID
        {
            get { return sDriverGUDI; }
        }

        public string Description
        {
            get { return "Provide the ability to access Box cloud storage"; }
        }

        public string DeviceID
        {
            get { return "Box"; }
        }

        public char PathSeparator
        {
            get { return '/'; }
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
            get { return "Box"; }
        }

        public IBox Api { get { return Provider.Api; } }

        #endregion

        #region IDeviceConfigContract
        /// <summary>
        /// modify config info by dcs
        /// </summary>
        /// <param name="name">the name of the value</param>
        /// <param name="value">the value,can be null depend on name'value</param>
        /// <returns>check is success</returns>
        public bool SetConfigInfo(string name, string value)
        {
            // Ignores both arguments and always reports success.
            return true;
        }

        public void ModifyConfigWithDeviceInfo(DeviceConfigService dcs)
        {
            dcs.CreateID("Box");
            dcs.CreateSerialNumber("");
        }

        /// <summary>
        /// Get the info of the local authorization
        /// </summary>
        /// <param name="info">the return value,content:[UserName] [UserID]</param>
        /// <returns>if success</returns>
        public bool GetAuthorizedUserInfo(Dictionary<string, string> info)
        {
            if (info == null)
            {
                return false;
            }
            // With a null service, this returns false only when already authorized. UserName then
            // makes a network call.
            if (IsAuthorizationRequired(null))
            {
                return false;
            }
            info.Clear();
            info.Add("UserName", UserName);

            return true;
        }

        /// <summary>
        /// info the device configer is authorized
        /// </summary>
        /// <param name="dcs">the device configer service</param>
        /// <returns>if the configer don't need authorized</returns>
        public bool IsAuthorizationRequired(DeviceConfigService dcs)
        {
            if (IsAuthorized)
            {
                return false;
            }
            if (dcs == null || dcs.GetAuthorizeTokenHost() == null || dcs.GetAuthorizeTokenClient() == null)
            {
                return true;
            }
            Init(dcs.GetAuthorizeTokenHost().Value, dcs.GetAuthorizeTokenClient().Value);
            // Returns true when either token file lacks a token or the refresh in LoginQuietly
            // fails.
            return !HaveTokenHost || !HaveTokenClient || !LoginQuietly();
        }

        /// <summary>
        /// start the authorization procedure
        /// </summary>
        /// <param name="dcs">the device configer service</param>
        /// <param name="appAut">the authorization id class,you can use appAut to get jump to the app's authorization page</param>
        /// <returns> return true if the authorization finish</returns>
        public bool RequireAuthorization(ApplicationAuthID appAut, DeviceConfigService dcs)
        {
            // Logging off first disposes the old refresh timer and drops the old provider before
            // new ones are made.
            if (IsAuthorized)
                Logoff();
            // Unlike IsAuthorizationRequired, this dereferences dcs and its tokens without null
            // checks.
            Init(dcs.GetAuthorizeTokenHost().Value, dcs.GetAuthorizeTokenClient().Value);
            return RequestAccessToken();
        }



        #endregion



        void Init(string appTokenFilePath, string userTokenFilePath)
        {
            // Empty paths leave every field as it was, including a null Provider.
            if (string.IsNullOrEmpty(appTokenFilePath)||string.IsNullOrEmpty(userTokenFilePath))
            {
                return;
            }

            // The provider is created once and reused by later Init calls. It gets this instance
            // as its refresh handler.
            if (null == Provider)
            {
                Provider = new BoxServiceProvider(client_id, client_secret, this);
            }

            m_TokenHost = new AuthorizeTokenFile(appTokenFilePath);
            m_TokenClient = new AuthorizeTokenFile(userTokenFilePath);
            // A client token file without a token is seeded with the client id and secret.
            if (!m_TokenClient.HasToken)
            {
                m_TokenClient.TokenValue = client_id;
                m_TokenClient.TokenSecret = client_secret;
                m_TokenClient.WriteTokenFile();
            }
        }

        [System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Flags = System.Security.Permissions.SecurityPermissionFlag.SerializationFormatter)]
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Only the two constant provider names are written; no token is serialized.
            info.AddValue("DriverProvider", DriverProvider);
            info.AddValue("DeviceProvider", DeviceProvider);
        }

        void LogMsg(object message)
        {
            // Every message, including plain progress notes, is logged at error level.
            Log.Error(message);
        }

        public AccessGrant AccessGrantInfo
        {
            get
            {
                return accesGrant;
            }
            set
            {
                // Each assignment first saves the access token as TokenValue and the refresh token
                // as TokenSecret, so the timer's refreshes are also persisted. A null m_TokenHost
                // throws here.
                m_TokenHost.TokenValue = value.AccessToken;
                m_TokenHost.TokenSecret = value.RefreshToken;
                m_TokenHost.WriteTokenFile();
                accesGrant = value;
            }
        }

        public bool HaveTokenHost
        {
            get
            {
                return null != m_TokenHost && m_TokenHost.HasToken;
            }
        }

        public bool HaveTokenClient
        {
            get
            {
                return null != m_TokenClient && m_TokenClient.HasToken;
            }
        }

        public JsonObject AccountInfo{ get; set; }

        public string UserName
        {
            get
            {
                try
                {
                    if (IsAuthorized)
                    {
                        // Each read makes a blocking "users/me" call and keeps the response in
                        // AccountInfo. Any failure gives "Anonymous".
                        AccountInfo = Provider.Api.UserOperation.GetCurrentUserInfo().Result;
                        return AccountInfo.GetValue<string>("name");
                    }
                    else
                    {
                        return "Anonymous";
                    }
                }
                catch (Exception ex)
                {
                    LogMsg(ex);
                    return "Anonymous";
                }
            }
        }

        public bool IsAuthorized
        {
            get
            {
                // BoxTemplate.IsAuthorized always returns true, so this reduces to whether
                // Provider and its Api exist.
                return null != Provider && null != Provider.Api && Provider.Api.IsAuthorized;
            }
        }


        public bool LoginQuietly()
        {
            try
            {
                LogMsg("LoginBoxQuietly");

                // A missing host file or refresh token ends in an exception that the outer catch
                // turns into false.
                if (null == m_TokenHost || string.IsNullOrEmpty(m_TokenHost.TokenSecret))
                {
                    throw new ArgumentNullException(string.Format("{0} have no token info", m_TokenHost.fileName));
                }

                // The stored access token is not reused; a new grant is obtained with the stored
                // refresh token and saved.
                var task = Provider.OAuthOperations.RefreshAccessAsync(m_TokenHost.TokenSecret, null,null);
                AccessGrantInfo = task.Result;

                Provider.GetApi(AccessGrantInfo.AccessToken);
                // Both the first delay and the period are the remaining lifetime minus 100
                // seconds. A token expiring in 3600 s is refreshed after 3500 s and every 3500 s
                // after that. A null expiry, or one within 100 seconds, throws and the method
                // returns false.
                TimeSpan time = AccessGrantInfo.ExpireTime.Value - DateTime.UtcNow;
                // Delay another 100 secondes  
                time -= TimeSpan.FromSeconds(100);
                tokenTimer = new System.Threading.Timer((o) =>
                {
                    try
                    {
                        // Runs on a thread-pool thread. A failed refresh is only logged, and the
                        // timer keeps firing.
                        var ref_task = Provider.OAuthOperations.RefreshAccessAsync(m_TokenHost.TokenSecret, null,null);
                        AccessGrantInfo = ref_task.Result;
                        Provider.GetApi(AccessGrantInfo.AccessToken);
                    }
                    catch (Exception ex)
                    {
                        Log.Error(ex);
                    }

                }, null, time, time);
            }
            catch (Exception ex)
            {
                LogMsg(ex);
                return false;
            }
            return null != Provider.Api;
        }

        public static char PathSeperator
        {
            get
            {
                return '/';
            }
        }

        public bool RequestAccessToken()
        {
            try
            {
                LogMsg("Box RequestAccessToken");
                // Deletes the stored host token first, so a login that fails leaves no stored
                // refresh token behind.
                m_TokenHost.Delete();
                var state = DeviceHelper.GetRandomString(12);

                var parameters = new OAuth2Parameters()
                {
                    RedirectUrl = redirect_url,
                    State = state
                };
                var authUrl = Provider.OAuthOperations.BuildAuthorizeUrl(GrantType.AuthorizationCode, parameters);
                LogMsg(authUrl);

                // Null when the form closes without its callback having run.
                AuthResult result = GetAuth(authUrl, redirect_url);
                if (null == result)
                {
                    return false;
                }

                // A denied login has no code, so the exchange fails and the catch returns false.
                String authorizationCode = result.AuthorizeCode;
                var task = Provider.OAuthOperations.ExchangeForAccessAsync(authorizationCode, null,null);
                AccessGrantInfo = task.Result;
                // Immediately refreshes with the refresh token just saved, which creates the API
                // and starts the refresh timer.
                if (!LoginQuietly())
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                LogMsg(ex);
                return false;
            }
            return true;
        }

        AuthResult GetAuth(string startUrl, string endUrl)
        {
            AuthResult authResult = null;
            // ShowDialog blocks until the form closes. The callback builds the AuthResult from the
            // URI the form passes to it.
            using (var form = new AccessTokenForm(DeviceProvider, startUrl, endUrl,
                result =>
                {
                    authResult = new AuthResult(result);
                }))
                form.ShowDialog();

            return authResult;
        }

        public void Logoff()
        {
            // Nothing happens unless both token files are loaded and the provider exists.
            if (!HaveTokenHost || !HaveTokenClient || !IsAuthorized)
            {
                return;
            }

            if (null != tokenTimer)
            {
                tokenTimer.Dispose();
                tokenTimer = null;
            }
            // Only in-memory references are cleared; the token files stay on disk.
            Provider = null;

            // and invalidate local tokens
            m_TokenHost = null;
            m_TokenClient = null;
        }

        public Task OnTokenExpired()
        {
            // Refreshes on a background task with the "wl.signin" scope. Any exception stays in
            // the returned task.
            return Task.Factory.StartNew(() =>
            {
                var ref_task = Provider.OAuthOperations.RefreshAccessAsync(m_TokenHost.TokenSecret, "wl.signin",null);
                AccessGrantInfo = ref_task.Result;
                Provider.GetApi(AccessGrantInfo.AccessToken);
                LogMsg("access token is expired,refresh");
            });
        }
    }
}
