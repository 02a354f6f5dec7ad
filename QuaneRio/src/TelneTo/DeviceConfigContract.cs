/*
 * Configuration contract and token holder for the SugarSync device. Two token files back it: the
 * host file keeps the access token and refresh token, and the client file keeps the application's
 * id and secret. Init creates the service provider with this object as its refresh handler.
 * RequestAccessToken asks the user to log in and stores a refresh token, LoginQuietly turns that
 * token into an access grant, builds the API binding and schedules renewal, and Logoff drops all
 * of it. IsAuthorized only checks that an API binding exists.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Xml.Linq;
using System.Threading;
using System.Windows.Forms;
using Spring.Rest.Client;
using Spring.Social;


using Ralbezo.DeviceUtility;

using QuaneRio.Social.SugarSync.Api;
using QuaneRio.Social.GoogleDrive.Connect;
using System.Runtime.Serialization;
using System.Security.Permissions;
using QuaneRio.Social.SugarSync.Api.Impl;

using Common.Logging;
using Common.Logging.Simple;
using DaldaVo;

namespace TelneTo
{
    [Serializable()]
    public class DeviceConfigContract : IDeviceConfigContract, ISerializable,IRefreshTokenHandler
    {
        private AuthorizeTokenFile m_TokenHost;
        private AuthorizeTokenFile m_TokenClient;
        private System.Threading.Timer tokenTimer;
        private SugarAccessGrant accesGrant;

        protected SugarSyncServiceProvider Provider { get; set; }

        public DeviceConfigContract()
        {
        }
        public DeviceConfigContract(String appTokenFilePath, String userTokenFilePath)
        {
            this.Init(appTokenFilePath, userTokenFilePath);
        }

        #region ISerializable Members
        protected DeviceConfigContract(SerializationInfo info, StreamingContext context)
        {
            // Deserialization restores none of the token state, so Init must run again before Api,
            // login or UserName can work.
            this.Provider = null;
           
        }

        #endregion

        #region IConfigContract 接口的实现
        public string AssemblyGUID { get { return sDriverGUDI; } }
        /// <summary>
        /// 该驱动的描述信息，便于用户判断该驱动的用途
        /// </summary>
        public string Description
        {
            get { return "Provide the ability to access SugarSync cloud storage"; }
        }


        /// <summary>
        ///配置信息的GUID，该值在每次创建配置文件时必须返回相同的值
        /// </summary>
        public string DeviceID
        {
            get { return "SugarSync"; }
        }


        /// <summary>
        /// 得到此设备的路径分隔符
        /// </summary>
        /// <returns></returns>
        public char PathSeparator
        {
            get { return '/'; }
        }
        /// <summary>
        /// 该驱动的序列号，便于进行升级部署
        /// </summary>
        public string SerialNumber { get { return ""; } }

        /// <summary>
        /// 生产该设备驱动的公司
        /// </summary>
        public string DriverProvider
        {
            get
            {
                return "Example Vendor";
            }
        }

        /// <summary>
        /// 提供访问服务的供应商
        /// </summary>
        public string DeviceProvider
        {
            get
            {
                return "SugarSync";
            }
        }
        /// <summary>
        /// Provider.Api stays null until an access token has been set through AccessGrantInfo.
        /// Reading this before Init throws, because Provider is null.
        /// </summary>
        public ISugarSync Api
        {
            get { return this.Provider.Api; }
        }

        #endregion

        #region API

        public static char PathSeperator { get { return '/'; } }
      
        #endregion
        #region IConfigContract 成员

        public bool SetConfigInfo(string name, string value)
        {
            // Accepts any name and value without storing them.
            return true;
        }


        public void ModifyConfigWithDeviceInfo(DeviceConfigService dcs)
        {
            dcs.CreateID("SugarSync");
            dcs.CreateSerialNumber("");
        }

        public Task<Dictionary<string, string>> GetAuthorizedUserInfoSync()
        {
            // UserName runs on a worker thread, and its failures already turn into Anonymous.
            return Task.Factory.StartNew<Dictionary<string, string>>(() =>
                {
                    return new Dictionary<string, string>() { { "UserName", this.UserName } };
                });
        }
        public bool GetAuthorizedUserInfo(Dictionary<string, string> info)
        {
            if (null == info)
            {
                return false;
            }


            // Passing null means no token files can be loaded, so this fails unless a session is
            // already authorized.
            if (this.IsAuthorizationRequired(null))
            {
                return false;
            }

            info.Clear();
            info.Add("UserName", UserName);
                       
            return true;
        }


        #endregion

        private void Init(String appTokenFilePath, String userTokenFilePath)
        {            
            // Both paths are required. If either is empty nothing changes, and later checks find
            // no token files.
            if (String.IsNullOrEmpty(appTokenFilePath) || String.IsNullOrEmpty(userTokenFilePath)) { return; }
            if (this.Provider == null)
            {
                // An existing provider is kept, so repeated Init calls only reload the token
                // files.
                this.Provider = new SugarSyncServiceProvider(this);
            }

            m_TokenHost = new AuthorizeTokenFile(appTokenFilePath);
            m_TokenClient = new AuthorizeTokenFile(userTokenFilePath);
            // A client file without a token is filled with the application's client id and secret
            // and saved.
            if (!m_TokenClient.HasToken)
            {
                m_TokenClient.TokenValue = client_id;
                m_TokenClient.TokenSecret = client_secret;
                m_TokenClient.WriteTokenFile();
            }



        }
        public bool IsAuthorizationRequired(DeviceConfigService dcs)
        {
            if (this.IsAuthorized) { return false; }
            if (null == dcs || null == dcs.GetAuthorizeTokenHost() || null == dcs.GetAuthorizeTokenClient()) { return true; }
            this.Init(dcs.GetAuthorizeTokenHost().Value, dcs.GetAuthorizeTokenClient().Value);
            // Authorization is required unless both token files hold tokens and a quiet login with
            // the stored refresh token succeeds.
            return !this.HaveTokenHost || !this.HaveTokenClient || !LoginQuietly();

        }

        public bool RequireAuthorization(ApplicationAuthID appAut, DeviceConfigService dcs)
        {
            if (this.IsAuthorized)
            {
                this.Logoff();
            }
            // dcs and both of its token entries must be non-null here.
            this.Init(dcs.GetAuthorizeTokenHost().Value, dcs.GetAuthorizeTokenClient().Value);
            return RequestAccessToken();
        }

        #region ISerializable 成员

        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Only the two provider names are written. Tokens and session state are not
            // serialized.
            info.AddValue("DriverProvider", this.DriverProvider);
            info.AddValue("DeviceProvider", this.DeviceProvider);
        }

        #endregion 
        private static readonly ILog Log =
            LogManager.GetLogger(typeof(DeviceConfigContract));

        void LogMsg(Object message)
        {
            Log.Error(message);
        }


        #region API info


        public SugarAccessGrant AccessGrantInfo
        {
            get { return this.accesGrant; }
            set
            {
                // A null value, or one without a grant, is ignored and leaves the stored tokens as
                // they were.
                if (value == null || value.Grant == null) { return; }
                this.m_TokenHost.TokenValue = value.Grant.AccessToken;
                if (!String.IsNullOrEmpty(value.Grant.AccessToken))
                {
                    // GetApi builds the API binding on its first call only. Later grants update
                    // the token file and accesGrant but reuse that binding.
                    Provider.GetApi(value.Grant.AccessToken);
                }
                // The refresh token goes into TokenSecret, where LoginQuietly and the renewal
                // paths read it back.
                this.m_TokenHost.TokenSecret = value.Grant.RefreshToken;
                this.m_TokenHost.WriteTokenFile();
                this.accesGrant = value;
            }
        }

        public Boolean HaveTokenHost
        {
            get { return null != this.m_TokenHost && this.m_TokenHost.HasToken; }
        }

        public Boolean HaveTokenClient
        {
            get { return null != this.m_TokenClient && this.m_TokenClient.HasToken; }
        }

        public XElement UserInfo;
        public string UserName
        {
            get
            {
                try
                {
                    if (!IsAuthorized)
                    {
                        this.LoginQuietly();
                    }
                    if (null == this.UserInfo)
                    {
                        // User info is fetched once from the grant's User address and cached until
                        // Logoff clears it.
                        this.UserInfo = this.Api.GetUserInfoSync(this.AccessGrantInfo.User).Result;
                    }
                    return UserInfo.Element("username").Value;


                }
                catch (Exception e)
                {

                    LogMsg(e);

                    // Any failure, including no login or no grant, yields this name instead of an
                    // exception.
                    return "Anonymous";
                }

            }
        }

        public Boolean IsAuthorized
        {
            get { return null != Provider && null != this.Provider.Api && this.Provider.Api.IsAuthorized; }
        }



        public bool LoginQuietly()
        {
            try
            {
                LogMsg("LoginSugarSyncQuietly");
                // Any failure, including a null host file, ends in the catch below and returns
                // false.
                if (null == this.m_TokenHost || String.IsNullOrEmpty(this.m_TokenHost.TokenSecret)) { throw new ArgumentNullException(String.Format("{0} have no token info", this.m_TokenHost.fileName)); }
                this.AccessGrantInfo = Provider.OAuthOperations.GetAccessTokenSync(this.m_TokenHost.TokenSecret).Result;
                // The renewal timer fires 100 seconds before expiry and then repeats at the same
                // interval. A grant valid for 3600 seconds is renewed after 3500 seconds and every
                // 3500 seconds after that.
                TimeSpan ts = AccessGrantInfo.Grant.ExpireTime.Value - DateTime.UtcNow;
                ts -= TimeSpan.FromSeconds(100);
                this.tokenTimer = new System.Threading.Timer((o) =>
                {
                    try
                    {
                        this.AccessGrantInfo = Provider.OAuthOperations.GetAccessTokenSync(this.m_TokenHost.TokenSecret).Result;
                    }
                    catch (Exception ex)
                    {
                        // A failed renewal is only logged, and the previous grant stays in place.
                        LogMsg(ex);
                    }
               }
                , null, ts, ts);
            }
            catch (Exception e)
            {
                LogMsg(e);

                return false;
            }
            // True once a grant with an access token has built the API binding.
            return this.IsAuthorized;

        }

        public bool RequestAccessToken()
        {
            try
            {
                LogMsg("SugarSync RequestAccessToken");
                // The old host token file is removed first, so cancelling the dialog leaves no
                // token behind.
                this.m_TokenHost.Delete();
                using (SugarLoginForm sLogin = new SugarLoginForm())
                {
                    // Any result other than Cancel goes on to exchange the entered user and
                    // password for a refresh token.
                    DialogResult dResult = sLogin.ShowDialog();
                    if (dResult == DialogResult.Cancel)
                    {
                        return false;
                    }
                    Dictionary<String, String> dict =  sLogin.GetUserInfo();
                    this.m_TokenHost.TokenValue = ("UserName Password" );
                    // Only the refresh token is stored here and no access grant is made, so
                    // IsAuthorized stays false until LoginQuietly runs.
                    this.m_TokenHost.TokenSecret = (Provider.OAuthOperations.GetRefreshTokenSync(dict["user"], dict["password"]).Result.ToString()) ;
                    this.m_TokenHost.WriteTokenFile();
                 }
            }
             catch (Exception e)
            {
                LogMsg(e);

                return false;
            }
            return true;
        }
        public void Logoff()
        {
            // Without both token files and an API binding, there is nothing to drop.
            if (!this.HaveTokenHost || !this.HaveTokenClient || !this.IsAuthorized)
            { return; }
            if (null != this.tokenTimer)
            {
                this.tokenTimer.Dispose();
                this.tokenTimer = null;
            }
            // The token files on disk are kept. Because Provider is dropped, the next Init creates
            // a fresh provider and binding.
            this.m_TokenHost = null;
            this.m_TokenClient = null;
            this.UserInfo = null;
            this.accesGrant = null;
            this.Provider = null;


        }
        #endregion
        #region

        public Task OnTokenExpired()
        {
            // Renewal runs on a worker thread. A failure ends the returned task with the exception
            // instead of throwing here.
            return Task.Factory.StartNew(() =>
                {
                    this.AccessGrantInfo = Provider.OAuthOperations.GetAccessTokenSync(this.m_TokenHost.TokenSecret).Result;
                    LogMsg("access token is expired,refresh");
                }
            );
        }




        #endregion

        #region configinfo


        /// <summary>
        /// AssemblyGUID returns this value, and Init writes the client id and secret below into an
        /// empty client token file.
        /// </summary>
        internal static string sDriverGUDI = "{9B756E64-F323-4AE1-8E74-A7E124DFF800}";
        private static String redirect_url = "http://www.vendor.example";
        private static String client_id = "YOUR_CLIENT_ID";
        private static String client_secret = "YOUR_CLIENT_SECRET";


        #endregion

    }
}
