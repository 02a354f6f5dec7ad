/*
 * Describes the Dropbox driver to the host and manages its authorization. IsAuthorizationRequired
 * reads the host and client token files named by a DeviceConfigService and tries a quiet login,
 * keeping the proxy only when the login succeeds. RequireAuthorization clears both token files,
 * requests a new user token with the application key pair, and writes both files back on success.
 * GetAuthorizedUserInfo reports the user name only after a login check that passes. Serialization
 * writes two provider names and restores nothing.
 */
using System;
using System.Collections.Generic;
using DaldaVo;
using DropClient;
using System.Security.Permissions;
using System.Runtime.Serialization;
using TelteTo;
using System.Windows.Forms;
namespace TelneTo
{
    [Serializable]
    public class DeviceConfigContract : IDeviceConfigContract, ISerializable
    {
        internal static string sDriverGUDI = "{e798ced9-0b54-4a2c-ab16-2552b45e0516}";
        /// <summary>
        /// Shared by the login check, the token request and the user-info query; only the two
        /// authorization methods assign it, and a failed quiet login discards it.
        /// </summary>
        protected DropboxProxy m_proxy;

        /// <summary>
        /// Loaded on the first RequireAuthorization call from the service's paths and reused
        /// afterwards, so later calls keep using those first file paths even if the service
        /// changes.
        /// </summary>
        protected DropboxAuthorizeTokenFile m_appToken;
        protected DropboxAuthorizeTokenFile m_userToken;
        public DeviceConfigContract()
        {
        }
        /// <summary>
        /// Restores no state, so a deserialized contract starts with no proxy and no token files
        /// and has to authorize again.
        /// </summary>
        protected DeviceConfigContract(SerializationInfo info, StreamingContext context)
        {
        }
        public string AssemblyGUID { get { return sDriverGUDI; } }
        public string Description
        {
            get { return "Provide the ability to access dropbox cloud storage"; }
        }
        public string DeviceID { get { return "Dropbox"; } }
        public char PathSeparator { get { return '/'; } }
        public string SerialNumber
        {
            get { return ""; }
        }
        public string DriverProvider { get { return "EvnoTec"; } }
        public string DeviceProvider { get { return "Dropbox"; } }

        /// <summary>
        /// Accepts every name and value without storing anything.
        /// </summary>
        public bool SetConfigInfo(string name, string value)
        {
            return true;   
        }
        public void ModifyConfigWithDeviceInfo(DeviceConfigService dcs)
        {
            dcs.CreateID("Dropbox");
            dcs.CreateSerialNumber("");
        }
        /// <summary>
        /// Passes a null service to the check, so this succeeds only when m_proxy is already
        /// authorized; otherwise it returns false and leaves info untouched. On success info is
        /// cleared and then holds only the UserName key.
        /// </summary>
        public bool GetAuthorizedUserInfo(Dictionary<string, string> info)
        {
            if (null == info)
                return false;
            if (IsAuthorizationRequired(null))
                return false;
            if (null == m_proxy)
                return false;
            info.Clear();
            info.Add("UserName", m_proxy.UserName);
            return true;
        }
        /// <summary>
        /// Decides in order. An authorized proxy means no authorization is needed. With no proxy, a
        /// null service or a missing host or client token element means it is needed. Otherwise
        /// both elements must name a file, and both files must hold a token that logs in quietly. A
        /// failed login drops the proxy, and the result is the negation of the login outcome.
        /// </summary>
        public bool IsAuthorizationRequired(DeviceConfigService dcs)
        {
            if (null != m_proxy)
            {
                if (m_proxy.IsAuthorized)
                    return false;
            }
            else if (null == dcs || null == dcs.GetAuthorizeTokenHost() || null == dcs.GetAuthorizeTokenClient())
            {
                return true;
            }
            // Reached with a null service only when a proxy exists but is not authorized.
            if (null == dcs)
                return true;

            var appTokenEle = dcs.GetAuthorizeTokenHost();
            var userTokenEle = dcs.GetAuthorizeTokenClient();
            if (null == appTokenEle || String.IsNullOrEmpty(appTokenEle.Value))
                return true;
            //get app token
            DropboxAuthorizeTokenFile appToken = new DropboxAuthorizeTokenFile(appTokenEle.Value);

            //check user file
            if (null == userTokenEle || String.IsNullOrEmpty(userTokenEle.Value))
                return true;
            //get user file
            DropboxAuthorizeTokenFile userToken = new DropboxAuthorizeTokenFile(userTokenEle.Value);

            // The token file objects here are local to this call; they are not stored in
            // m_appToken or m_userToken.
            bool ok = false;
            if (appToken.HasToken && userToken.HasToken)
            {
                if (null == m_proxy)
                    m_proxy = new DropboxProxy();
                ok = m_proxy.LoginDropboxQuietly(appToken.TokenValue, appToken.TokenSecret,
                    userToken.TokenValue, userToken.TokenSecret);
                if (!ok)
                    m_proxy = null;
            }
            appToken = null;
            userToken = null;

            return !ok;
        }

        /// <summary>
        /// Any exception is caught and reported as false, including the one raised by a null
        /// service before the token files are loaded.
        /// </summary>
        public bool RequireAuthorization(ApplicationAuthID appAut, DeviceConfigService dcs)
        {
            try
            {
                if (null == m_appToken)
                {
                    var appTokenEle = dcs.GetAuthorizeTokenHost();
                    if (null == appTokenEle || String.IsNullOrEmpty(appTokenEle.Value))
                        return false;
                    //get app token
                    m_appToken = new DropboxAuthorizeTokenFile(appTokenEle.Value);
                }
                if (null == m_userToken)
                {
                    var userTokenEle = dcs.GetAuthorizeTokenClient();
                    if (null == userTokenEle || String.IsNullOrEmpty(userTokenEle.Value))
                        return false;
                    //get user file
                    m_userToken = new DropboxAuthorizeTokenFile(userTokenEle.Value);
                }
                // Both token files are cleared with Delete before the request and are written
                // again only when the request succeeds.
                m_appToken.Delete();
                // When appAut carries no public or private token, fixed literal strings are stored
                // in their place.
                m_appToken.TokenValue = String.IsNullOrEmpty(appAut.PublicToken) ? "YOUR_DROPBOX_APP_KEY" : appAut.PublicToken;
                m_appToken.TokenSecret = String.IsNullOrEmpty(appAut.PrivateToken) ? "YOUR_DROPBOX_APP_SECRET" : appAut.PrivateToken;
                m_userToken.Delete();
                // An existing authorized session is logged off, so the newly requested user token
                // replaces it.
                if (null == m_proxy)
                    m_proxy = new DropboxProxy();
                else if (m_proxy.IsAuthorized)
                    m_proxy.Logoff();
                if (m_proxy.RequestUserToken(m_appToken.TokenValue, m_appToken.TokenSecret))
                {
                    m_userToken.TokenValue = m_proxy.UserPublicToken;
                    m_userToken.TokenSecret = m_proxy.UserPrivateToken;
                    m_appToken.WriteTokenFile();
                    m_userToken.WriteTokenFile();
                    return true;
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// The lookup runs in a task started by Task.Factory.StartNew; the returned dictionary is
        /// empty when no authorized session exists.
        /// </summary>
        public System.Threading.Tasks.Task<Dictionary<string, string>> GetAuthorizedUserInfoSync()
        {
            return System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                Dictionary<string, string> info = new Dictionary<string, string>();
                GetAuthorizedUserInfo(info);
                return info;
            });
        }

        #region ISerializable Members
        /// <summary>
        /// Writes only the two provider names; the serialization constructor reads neither of them
        /// back.
        /// </summary>
        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("DriverProvider", DriverProvider);
            info.AddValue("DeviceProvider", DeviceProvider);
        }
        #endregion
    }
}
