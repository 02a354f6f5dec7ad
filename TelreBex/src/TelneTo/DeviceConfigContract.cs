/*
 * Describes the WebDAV device to the configuration framework and manages its stored credentials.
 * The authorization file path comes from the constructor or, when empty, is derived from the
 * configuration service. Init loads that file as an AuthorizeTokenFile and, when it holds a token,
 * builds a WebDAVClient from its secret. RequireAuthorization replaces the file with details typed
 * into a login form, storing the field names as the token value and the field values as the
 * secret, each joined by newlines. IsAuthorize, and so IsAuthorizationRequired and
 * GetAuthorizedUserInfo, depend on whichever token file Init loaded last.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows.Forms;
using Ralbezo.DeviceUtility;
using DaldaVo;
using TelreBex;

namespace TelneTo
{
    [Serializable]
    public class DeviceConfigContract : IDeviceConfigContract, ISerializable
    {
        /// <summary>
        /// Token file loaded by the latest Init call with a non-empty path; null until then.
        /// </summary>
        private AuthorizeTokenFile m_TokenUser;
        public DeviceConfigContract()
        {
        }

        /// <summary>
        /// Built by Init or RequireAuthorization only when the token file holds a token and left
        /// null otherwise, so code that reads Client.Server must expect null.
        /// </summary>
        public WebDAVClient Client { get; set; }

        private string AuthorizeFile
        {
            get;
            set;
        }

        /// <summary>
        /// 使用授权记录文件原始记录构造
        /// </summary>
        /// <param name="authorizeFilePath">授权记录文件路径</param>
        public DeviceConfigContract(string authorizeFilePath)
        {
            AuthorizeFile = authorizeFilePath;
            // Loads the token at once so that IsAuthorize and Client are ready when
            // WebDAVDevice.Connect reads them.
            Init(AuthorizeFile);
        }

        /// <summary>
        /// Reads nothing back, matching GetObjectData, which stores only the two provider names; a
        /// deserialized instance has no file path, token or client until IsAuthorizationRequired
        /// fills them.
        /// </summary>
        protected DeviceConfigContract(SerializationInfo info, StreamingContext context)
        {
        }

        /// <summary>
        /// 获取设备配置组件的GUID
        /// </summary>
        public string AssemblyGUID
        {
            get
            {
                return "ba30433d-3c47-40f6-813b-84ff2173cbcc";
            }
        }

        /// <summary>
        /// 获取设备配置组件的描述信息
        /// </summary>
        public string Description
        {
            get
            {
                return "Provide the ability to access WebDAV cloud storage";
            }
        }

        /// <summary>
        /// 获取设备的标识
        /// </summary>
        public string DeviceID
        {
            get
            {
                return DeviceProvider;
            }
        }

        /// <summary>
        /// 获取设备在本地计算机中的路径分割符。目前框架中有“\”和“/”两种形式的路径分割符。设备可以在本地使用任意分割符表示自己的路径结构，但是在向组件返回路径信息时，
        /// 应该由IStorageDevice.PathSeparator来返回本地使用的路径分割符。这样，组件层都可以在同一种分割符环境中工作
        /// </summary>
        public char PathSeparator
        {
            get
            {
                return '/';
            }
        }

        /// <summary>
        /// 获取设备的序列号。在目前的系统中没有发挥作用。今后应该使用类似IMEI的方式来标识存储介质的唯一物理性
        /// </summary>
        public string SerialNumber
        {
            get
            {
                return "";
            }
        }



        /// <summary>
        /// 获取组件的编写方标识
        /// </summary>
        public string DriverProvider
        {
            get
            {
                return "EvnoTec";
            }
        }

        /// <summary>
        /// 获取设备方标识
        /// </summary>
        public string DeviceProvider
        {
            get
            {
                return "WebDAV";
            }
        }

        public void ModifyConfigWithDeviceInfo(DeviceConfigService dcs)
        {
            dcs.CreateID(this.DeviceID);
            dcs.CreateSerialNumber(this.SerialNumber);
            // DeviceID returns DeviceProvider, so the credential file becomes
            // "<AuthorizationFilePath>\WebDAV.enc"; IsAuthorizationRequired derives the same path
            // when none was given.
            dcs.Create("AuthorizeFile", string.Format(@"{0}\{1}.enc", dcs.Context.AuthorizationFilePath, DeviceID));
        }

        /// <summary>
        /// 设备配置项发生变化时由框架调用，用户通知组件相应变化的配置项。用户可以通过这个方法要求组件把某配置项恢复为默认。也可以通过设置value为空来实现。
        /// </summary>
        /// <param name="name">发生变化的配置项名</param>
        /// <param name="value">发生变化的配置项的值</param>
        /// <returns>如果操作成功则返回true，否则返回false</returns>
        public bool SetConfigInfo(string name, string value)
        {
            return true;
        }

        /// <summary>
        /// 查询与设备是否已经授权
        /// </summary>
        public bool IsAuthorize
        {
            get
            {
                // Authorized means only that a token file was loaded and reports HasToken; the
                // credentials are not checked against the server here.
                if (m_TokenUser == null || !m_TokenUser.HasToken)
                    return false;
                return true;
            }
        }

        public bool IsAuthorizationRequired(DeviceConfigService dcs)
        {
            // A null dcs works only when AuthorizeFile is already set, because deriving the path
            // reads dcs.Context.
            if (string.IsNullOrEmpty(AuthorizeFile))
            {
                this.AuthorizeFile = string.Format(@"{0}\{1}.enc", dcs.Context.AuthorizationFilePath, DeviceID);
            }

            // Re-reads the file on every call, so a token written or deleted since the last call
            // is picked up.
            Init(AuthorizeFile);
            if (IsAuthorize)
            {
                return false;
            }
            return true;
        }

        private void Init(string authorizeFilePath)
        {
            // An empty path returns early and leaves any earlier token and client in place.
            if (string.IsNullOrEmpty(authorizeFilePath))
            {
                return;
            }

            m_TokenUser = new AuthorizeTokenFile(authorizeFilePath);

            if (IsAuthorize)
            {
                Client = new WebDAVClient();
                // The secret must hold the server, the user name and the password on its first
                // three lines in that order; a secret with fewer lines makes the indexing throw
                // IndexOutOfRangeException.
                string[] tmp = m_TokenUser.TokenSecret.Split('\n');
                Client.Server = tmp[0];
                Client.User = tmp[1];
                Client.Pass = tmp[2];
            }
        }

        /// <summary>
        /// 要求设备配置组件进行授权操作，或授权信息验证。授权时，通常会弹出授权窗口，引导用户输入授权信息。
        /// </summary>
        /// <param name="appAut">请求授权的应用程序信息。设备配置组件应识别指定的应用程序的身份是否被当前设备授权。</param>
        /// <param name="dcs">设备配置服务</param>
        /// <returns>返回true表示授权操作已完成，返回false表示授权失效，失去操作设备的权限</returns>
        public bool RequireAuthorization(ApplicationAuthID appAut, DeviceConfigService dcs)
        {
            // here is the authorization part
            // when application requireAuthorization and authorization token file will be deleted.
            m_TokenUser.Delete();
            // Reloads from the path held in the configuration service, not from AuthorizeFile,
            // after the old token file has been removed.
            Init(dcs.Get("AuthorizeFile").Value);
            using (WebDavLoginForm loginForm = new WebDavLoginForm())
            {
                DialogResult result = loginForm.ShowDialog();

                // Cancelling leaves the device with no token file, since the old one was deleted
                // above.
                if (result == DialogResult.Cancel)
                {
                    return false;
                }

                Dictionary<string, string> dicInfo = loginForm.GetUserInfo();
                // Keys and values are joined with '\n' in the same enumeration order, so line n of
                // the value pairs with line n of the secret; Aggregate throws
                // InvalidOperationException if the form returns no fields.
                m_TokenUser.TokenValue = dicInfo.Select(pair => pair.Key).Aggregate((first, second) => first + '\n' + second);
                m_TokenUser.TokenSecret = dicInfo.Select(pair => pair.Value).Aggregate((first, second) => first + '\n' + second);
                m_TokenUser.WriteTokenFile();
                if (IsAuthorize)
                {
                    Client = new WebDAVClient();
                    var tmp = m_TokenUser.TokenSecret.Split('\n');
                    Client.Server = tmp[0];
                    Client.User = tmp[1];
                    Client.Pass = tmp[2];
                }
            }

            // Returns true once the form is confirmed, even if the written file does not count as
            // a token.
            return true;
        }

        /// <summary>
        /// 获取与设备授权的用户信息。如果返回false表示信息无效，授权也已失败
        /// </summary>
        public bool GetAuthorizedUserInfo(Dictionary<string, string> info)
        {
            if (info == null)
            {
                return false;
            }
            //if need authorize, device is not connected;
            if (IsAuthorizationRequired(null))
            {
                return false;
            }

            info.Clear();
            // Falls back to the provider name when no client was built.
            info.Add("UserName", Client != null ? Client.User : DeviceProvider);
            return true;
        }

        public System.Threading.Tasks.Task<Dictionary<string, string>> GetAuthorizedUserInfoSync()
        {
            // Runs GetAuthorizedUserInfo on a thread-pool task; the returned dictionary is empty
            // when that call returned false.
            return System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                Dictionary<string, string> info = new Dictionary<string, string>();
                GetAuthorizedUserInfo(info);
                return info;
            });
        }

        #region ISerializable Members

        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            // Only these two names are written, and the deserialization constructor reads neither.
            info.AddValue("DriverProvider", this.DriverProvider);
            info.AddValue("DeviceProvider", this.DeviceProvider);
        }

        #endregion
    }
}
