/*
 * Gokuai device configuration contract owning the OAuth provider, two token files and a refresh
 * timer, and exposing login state and account details to the host. IsAuthorizationRequired loads
 * the token files through Init and tries LoginQuietly with the stored refresh token; otherwise
 * RequireAuthorization logs off, re-runs Init and signs in through a browser dialog in
 * RequestAccessToken. Every new grant passes through the AccessGrantInfo setter, which writes it
 * to the host token file, and later refreshes come from the timer or OnTokenExpired, since the
 * instance is its own refresh handler.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Threading;
using System.Threading.Tasks;
using Spring.Json;
using Spring.Http;
using Spring.Social.OAuth2;
using Ralbezo.DeviceUtility;
using SolbeRo.Social.Gokuai.Api;
using SolbeRo.Social.Gokuai.Api.Impl;
using SolbeRo.Social.GoogleDrive.Connect;
using DaldaVo;
using Common.Logging;
using System.Security.Permissions;




namespace TelneTo
{
    [Serializable]
    public class DeviceConfigContract : IDeviceConfigContract, ISerializable,IRefreshTokenHandler
    {
        /// <summary>
        /// Every LogMsg call logs at Error level, including plain progress markers such as the
        /// login messages.
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger(typeof(DeviceConfigContract));
        private static String redirect_url = "http://www.cadvendor.example";
        private static String client_id = "YOUR_CLIENT_ID";
        private static String client_secret = "YOUR_CLIENT_SECRET";
        /// <summary>
        /// Returned by AssemblyGUID; internal so other code in this assembly can read it.
        /// </summary>
        internal static String sDriverGUDI = "{9B756E64-F323-4AE1-8E74-A7E124DFF800}";
        private AccessGrant accesGrant;
        private AuthorizeTokenFile m_TokenHost = null;  //这里使用了个帮助类，存储授权token.外部不需要使用
        private AuthorizeTokenFile m_TokenClient = null;  //这里使用了个帮助类，存储authorize code.外部不需要使用
        /// <summary>
        /// Created by LoginQuietly to refresh the grant before it expires; disposed and cleared by
        /// Logoff.
        /// </summary>
        private Timer tokenTimer = null;
        /// <summary>
        /// Holds the last account JSON fetched by UserName or GetAuthorizedUserInfoSync.
        /// </summary>
        private JsonObject accountInfo = null;
        protected GokuaiServiceProvider Provider { get;set; }

        /// <summary>
        /// Leaves Provider and both token files null, so IsAuthorized is false until Init runs
        /// through IsAuthorizationRequired or RequireAuthorization.
        /// </summary>
        public DeviceConfigContract()
        {
            
        }
        /// <summary>
        /// Init does nothing when either path is null or empty, leaving the instance unauthorized.
        /// </summary>
        public DeviceConfigContract(string appTokenFilePath,string userTokenFilePath)
        {
            Init(appTokenFilePath, userTokenFilePath);
        }
        #region Serialazation implement (新标准函数必须提供的功能)
        /// <summary>
        /// Reads nothing from info, so a deserialized instance has no provider or tokens and must
        /// authorize again.
        /// </summary>
        protected DeviceConfigContract(SerializationInfo info, StreamingContext context)
        {
            Provider = null;
        }

        /// <summary>
        /// Only the two provider name strings are written; no token or account data is serialized.
        /// </summary>
        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("DriverProvider", DriverProvider);
            info.AddValue("DeviceProvider", DeviceProvider);
        }
        #endregion
        #region Property (对外提供的属性)

        public string AssemblyGUID
        {
            get { return sDriverGUDI; }
        }

        public string Description
        {
            get { return "Provide the ability to access Gokuai cloud storage"; }
        }

        public string DeviceID
        {
            get { return "Gokuai"; }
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
            get { return "Gokuai"; }
        }

        /// <summary>
        /// Reads straight through Provider, so it throws NullReferenceException before Init or
        /// after Logoff.
        /// </summary>
        public IGokuai Api
        {
            get { return Provider.Api; }
        }

        private void LogMsg(object message)
        {
            Log.Error(message);
        }
        public AccessGrant AccessGrantInfo
        {
            get
            {
                return accesGrant;
            }
            // Stores the access token as TokenValue and the refresh token as TokenSecret, then
            // writes the host token file; LoginQuietly later reads TokenSecret as the refresh
            // token. Init must have created m_TokenHost first.
            set
            {
                m_TokenHost.TokenValue = value.AccessToken;
                m_TokenHost.TokenSecret = value.RefreshToken;
                m_TokenHost.WriteTokenFile();
                accesGrant = value;
            }
        }



        /// <summary>
        /// 是否有临时Token文件，该文件存储的Token用于验证使用者使用的是该插件
        /// </summary>
        public bool HaveTokenHost
        {
            get
            {
                return (m_TokenHost != null && m_TokenHost.HasToken);
            }
        }
        /// <summary>
        /// 是否存在Token文件，该文件存储的Token用于登录Gokuai
        /// </summary>
        public bool HaveTokenClient
        {
            get
            {
                return (m_TokenClient != null && m_TokenClient.HasToken);
            }
        }
        /// <summary>
        /// 用户的账户信息
        /// </summary>
        public JsonObject AccountInfo
        {
            get { return accountInfo; }
            set { accountInfo = value; }
        }
        /// <summary>
        /// 获取用户信息
        /// </summary>
        public string UserName   //用户注册信息，用户配置设备的注册表项下的Username
        {
            // Each read calls the account API and blocks on the result, also replacing
            // AccountInfo; failures are logged and rethrown, and an unauthorized instance returns
            // Anonymous without any call.
            get
            { 
                try
                {
                    if (IsAuthorized)
                    {
                        AccountInfo = Provider.Api.GetAccountInfoSync().Result;
                        return AccountInfo.GetValue<string>("member_name");
                    }
                    else
                        return "Anonymous";
                }catch(Exception ex)
                {
                    LogMsg(ex);
                    throw;
                }
            }
        }
        /// <summary>
        /// 是否已授权登陆，控制用户是否能正常使用设备及其登录状态
        /// </summary>
        public bool IsAuthorized
        {
            get
            {
                // True only when a provider exists and its API binding reports authorization;
                // Logoff clears Provider, which makes this false.
                return (Provider != null &&Provider.Api!=null && Provider.Api.IsAuthorized);
            }
        }

        /// <summary>
        /// Accepts and ignores every setting, always reporting success.
        /// </summary>
        public bool SetConfigInfo(string name, string value)
        {
            return true;
        }
        /// <summary>
        /// 获取设备关键信息，并修改配置文件
        /// </summary>
        /// <param name="dcs">传入用于修改配置的类，一般为DeviceConfigService</param>
        public void ModifyConfigWithDeviceInfo(DeviceConfigService dcs)
        {
            // Writes the fixed device ID and an empty serial number, the same values DeviceID and
            // SerialNumber return.
            dcs.CreateID("Gokuai");//取得设配相关信息，并存储(工具类函数)
            dcs.CreateSerialNumber("");
        }
        #endregion
        #region API implement (对外提供的接口)

        public Task<Dictionary<string,string>> GetAuthorizedUserInfoSync()
        {
            // Runs on a pool thread that blocks on the account-info continuation; a faulted
            // request rethrows its AggregateException, and the dictionary holds UserName only when
            // member_name is present, otherwise it is empty.
            return Task<Dictionary<string, string>>.Factory.StartNew(() =>
            {
                return Provider.Api.GetAccountInfoSync().ContinueWith<Dictionary<string, string>>(task =>
                {
                    if (task.Exception != null)
                        throw task.Exception ;
                    Dictionary<string, string> dic = new Dictionary<string, string>();
                     AccountInfo = task.Result;
                     if (AccountInfo != null && AccountInfo.ContainsName("member_name"))
                     {
                         dic.Add("UserName", AccountInfo.GetValue<string>("member_name"));
                     }
                    return dic;
                }).Result;
            });
        }
        public bool GetAuthorizedUserInfo(Dictionary<string, string> info)
        {
            if (info == null)
                return false;
            // With a null service IsAuthorizationRequired returns true unless already authorized,
            // so this succeeds only for a logged-in instance; reading UserName then makes another
            // account call.
            if (IsAuthorizationRequired(null))
                return false;
            info.Clear();
            info.Add("UserName", UserName);
            return true;
        }
        #endregion

        /// <summary>
        /// 初始化授权Token的路径（存储的两个文件路径）
        /// </summary>
        /// <param name="appTokenFilePath">用于验证使用者有我们插件的权限的闲文件路径</param>
        /// <param name="userTokenFilePath">用于验证各个使用者设备使用资格的文件</param>
        private void Init(string appTokenFilePath,string userTokenFilePath)
        {
            if (string.IsNullOrEmpty(appTokenFilePath) || string.IsNullOrEmpty(userTokenFilePath))
            {
                return;
            }
            // An existing provider is kept; a new one receives this instance, which implements
            // IRefreshTokenHandler.
            if(Provider==null)
            {
                Provider = new GokuaiServiceProvider(client_id, client_secret, this);
            }
            // Token files are reloaded from disk on every call, replacing any previously loaded
            // ones.
            m_TokenHost = new AuthorizeTokenFile(appTokenFilePath);//这里就创建了一个Token,该Token加载了文件内容
            m_TokenClient = new AuthorizeTokenFile(userTokenFilePath);
            // An empty user token file is seeded with the client id and secret, so HaveTokenClient
            // becomes true after the first Init.
            if (!m_TokenClient.HasToken)
            {
                m_TokenClient.TokenValue = client_id;
                m_TokenClient.TokenSecret = client_secret;
                m_TokenClient.WriteTokenFile();
            }
        }
        /// <summary>
        /// 获取当前设备是否已经设置登录信息，从而判断是否需要登录，由函数LoginCertificateGuideMessageService内部在登录前判断后操作
        /// </summary>
        /// <returns>是否需要登录</returns>
        public bool IsAuthorizationRequired(DeviceConfigService dcs)
        {
            if (IsAuthorized)
            { return false; }//判断是否已经登录，完成第一个任务
            // Without a service or either token path there is nothing to load, so login is
            // reported as required.
            if (dcs==null||dcs.GetAuthorizeTokenHost()==null||dcs.GetAuthorizeTokenClient()==null)
                return true;
            Init(dcs.GetAuthorizeTokenHost().Value, dcs.GetAuthorizeTokenClient().Value);//完成第二个任务
            // Short-circuiting means LoginQuietly runs only when both files report HasToken; for
            // example a host file whose HasToken is false returns true without any network call.
            return !(HaveTokenHost && HaveTokenClient && LoginQuietly());
            
        }
        #region Authorizeation Method(授权相关方法)
        /// <summary>
        /// 登陆授权，Wizard中实现后载入使用.
        /// 通过Gui界面获取登陆代码，通过授权代码获取AccessToken
        /// </summary>
        /// <param name="appAut">工具提供给应用程序的授权ID</param>
        /// <param name="dcs">工具提供的用于设定设备配置的服务类</param>
        /// <returns>授权（登录）是否成功</returns>
        public bool RequireAuthorization(ApplicationAuthID appAut, DeviceConfigService dcs)//授权登录
        {
            // Logoff drops the timer and provider, so Init below builds a fresh provider; Logoff
            // only acts when fully logged in, and dcs must not be null here.
            if (IsAuthorized)
                Logoff();
            Init(dcs.GetAuthorizeTokenHost().Value, dcs.GetAuthorizeTokenClient().Value);
            return RequestAccessToken();
        }
        
        /// <summary>
        /// 静默认证
        /// </summary>
        /// <returns>是否登陆成功</returns>
        public bool LoginQuietly()//使用已存储的Token验证，存储于临时文件中
        {
            try
            {
                LogMsg("LoginGokuaiQuietly");
                if (m_TokenHost == null||string.IsNullOrEmpty(m_TokenHost.TokenSecret))
                    throw new ArgumentNullException(string.Format("{0} have no token info",m_TokenHost.fileName));
                // Exchanges the stored refresh token for a new grant; the setter rewrites the host
                // file with the new pair and GetApi binds the API to the new access token.
                AccessGrantInfo = Provider.OAuthOperations.RefreshAccessAsync(m_TokenHost.TokenSecret, null, null).Result;
                Provider.GetApi(AccessGrantInfo.AccessToken);
                // The timer fires 100 seconds before expiry and repeats at that interval: a grant
                // expiring in 3600 seconds refreshes after 3500 seconds, then every 3500 seconds.
                TimeSpan retTime = AccessGrantInfo.ExpireTime.Value - DateTime.UtcNow;
                retTime -= TimeSpan.FromSeconds(100);
                //设定Token在过期之前自动刷新
                tokenTimer = new Timer((o) =>
                    {
                    try
                    {
                    AccessGrantInfo = Provider.OAuthOperations.RefreshAccessAsync(m_TokenHost.TokenSecret, null, null).Result;
                    Provider.GetApi(AccessGrantInfo.AccessToken);
                    }
                    catch (Exception timerEx)
                    {
                        // Timer failures are only logged, so a failed refresh leaves the old grant
                        // in place until the next tick.
                        LogMsg(timerEx);
                    }
                    },null,retTime, retTime);
            }
            catch (Exception ex)
            {
                // Any failure, including a missing refresh token or a network error, is logged and
                // reported as false rather than thrown.
                LogMsg(ex);
                return false;
            }
            // Reports the provider's actual state instead of assuming success.
            return IsAuthorized;
        }

        /// <summary>
        /// Static copy of PathSeparator for callers without an instance.
        /// </summary>
        public static char PathSeperator
        {
            get
            {
                return '/';
            }
        }
        /// <summary>
        /// 运用浏览器，完成请求授权并授权的动作
        /// </summary>
        /// <returns></returns>
         public bool RequestAccessToken()
        {
            try
            {
                LogMsg("Gokuai RequestAccessToken");
                // Deleting the host token first means an abandoned or failed sign-in leaves no
                // refresh token for LoginQuietly to reuse.
                m_TokenHost.Delete();
                OAuth2Parameters oauthParameters = new OAuth2Parameters();
                oauthParameters.RedirectUrl = redirect_url;
                string authorizeUrl = Provider.OAuthOperations.BuildAuthorizeUrl(GrantType.AuthorizationCode, oauthParameters);
                LogMsg(authorizeUrl);

                AuthResult result = GetAuth(authorizeUrl, redirect_url);
                // A null result means the dialog closed without the callback producing a redirect
                // result, so sign-in is abandoned.
                if (result == null)
                    return false;
                try
                {
                     // A failure here is logged but does not stop the code exchange below.
                     new System.Windows.Forms.WebBrowser().Navigate("http://www.gokuai.com/logout");//自动注销化，原程序在登陆的时候需要清缓存。
                }
                catch (Exception e)
                {
                    Log.Error(e);
                }
                string authorizeCode = result.AuthorizeCode;

                // Exchanging the code persists the new grant through the setter; any failure lands
                // in the catch below and yields false.
                AccessGrantInfo = Provider.OAuthOperations.ExchangeForAccessAsync(authorizeCode, redirect_url, null).Result;
            }
            catch (Exception ex)//已经加载了Token，但是访问Token的文件可能无法读取或者该Token为非法Token
            {
                LogMsg(ex);
                return false;
            }
            return true;
        }

         /// <summary>
         /// 显示授权窗口，获取授权过程
         /// </summary>
         /// <param name="startUrl">授权起始路径</param>
         /// <param name="endUrl">授权目标路径</param>
         /// <returns></returns>
         private AuthResult GetAuth(string startUrl,string endUrl)
         {
             // Stays null unless the form invokes the callback with a result URI; ShowDialog
             // blocks until the form closes, and the form is disposed afterwards.
             AuthResult result = null;
             using (var accessStrForm = new DaldaVo.AccessTokenForm(DeviceProvider, startUrl, endUrl,
                 (resultUrl) => { result = new AuthResult(resultUrl); })
                 )
             {
                 accessStrForm.ShowDialog();
             }
             return result;
         }
        /// <summary>
        /// 登出
        /// </summary>
         public  void Logoff()
         {
             // Only clears state when fully logged in.
             if (  !HaveTokenHost || !HaveTokenClient||!IsAuthorized)
                 return;

             // Disposing the timer stops background refreshes that would otherwise read the fields
             // cleared below.
             if (tokenTimer != null)
             {
                 tokenTimer.Dispose();
                 tokenTimer = null;
             }
             // Only in-memory references are dropped; the token files on disk are left as they
             // are, so a later IsAuthorizationRequired can log in quietly again.
             m_TokenHost = null;//清空Token信息
             m_TokenClient = null;//清空Token信息
             Provider = null;
         }
         /// <summary>
         /// Performs the same refresh as the timer on a pool thread; unlike the timer, failures are
         /// not caught here and surface through the returned task.
         /// </summary>
         public Task OnTokenExpired()
         {
             return Task.Factory.StartNew(() =>
             {
                 AccessGrantInfo = Provider.OAuthOperations.RefreshAccessAsync(m_TokenHost.TokenSecret, null, null).Result;
                 Provider.GetApi(AccessGrantInfo.AccessToken);
                 LogMsg("access token is expired,refresh");
             });
         }
        #endregion
    }
}
