using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using ZalraTia;
using ZalraTiaWin;
using ZwBase;
using ZalvaVia;

namespace DaldaVo
{
    /// <summary>
    /// The configer of the sync agent over one setting file (ComponentsManager.xml). The root section
    /// holds the switches SybleEnabled, SyncCustomSettings and ActiveProvider, and one "Device"
    /// section for each device, named after it, with the items DeviceConfigService reads and writes.
    /// A device section pairs with the provider its Destination item names; the pair of the active
    /// provider gives the sync root path. The provider's driver, the AssemblyName item in its section,
    /// is loaded from the product install path for authorization.
    /// Made by DynamicAppDomainService inside the app domain DaldaVoAppDomainLoader creates.
    /// </summary>
    public class ConfigManager : MarshalByRefObject, IConfigManager
    {
        private static readonly string sDeviceSection = "Device";
        /// <summary>
        /// Type each driver assembly implements IDeviceConfigContract with
        /// </summary>
        private static readonly string sContractType = "TelneTo.DeviceConfigContract";

        private static ConfigManager sConfigManager = null;

        /// <summary>
        /// Reads the setting file, or starts an empty one where it does not exist yet. Like
        /// SyncManager, a second call returns the existing instance.
        /// </summary>
        public static ConfigManager Create(String cfgFilePath, GlobalConfigerContext ctx, String LanguageString)
        {
            if (sConfigManager == null)
            {
                sConfigManager = new ConfigManager(cfgFilePath, ctx);
            }
            return sConfigManager;
        }

        public static ConfigManager Instance()
        {
            return sConfigManager;
        }

        public static void Release()
        {
            sConfigManager = null;
        }

        protected ConfigManager(String cfgFilePath, GlobalConfigerContext ctx)
        {
            if (String.IsNullOrEmpty(cfgFilePath) || ctx == null)
            {
                throw new InvalidArgException(GetType().FullName, "ConfigManager", "no setting file or context");
            }
            m_cfgFilePath = cfgFilePath;
            m_ctx = ctx;
            DiscardSettings();
        }

        /// <summary>
        /// Lives as long as its app domain.
        /// </summary>
        public override object InitializeLifetimeService()
        {
            return null;
        }

        //////////////////////////////////////////////////////////////////////////
        //IConfigManager
        public IList<String> Providers
        {
            get
            {
                return DeviceSections.Select(s => s.Name).Where(n => !String.IsNullOrEmpty(n)).ToList();
            }
        }

        public Boolean IsSybleEnabled
        {
            get { return m_root.GetItemValue("SybleEnabled", false); }
            set { new DeviceConfigService(m_root).Create("SybleEnabled", value.ToString()); }
        }

        public Boolean SyncCustomSettings
        {
            get { return m_root.GetItemValue("SyncCustomSettings", false); }
            set { new DeviceConfigService(m_root).Create("SyncCustomSettings", value.ToString()); }
        }

        public String ActiveProvider
        {
            get { return m_root.GetItemValue("ActiveProvider"); }
            set { new DeviceConfigService(m_root).Create("ActiveProvider", value); }
        }

        public GlobalConfigerContext GlobalContext
        {
            get { return m_ctx; }
        }

        /// <summary>
        /// Path of the device paired with the active provider; setting it pairs a new device where
        /// there is none.
        /// </summary>
        public string SyncRootPath
        {
            get
            {
                IConfigSectionProtocol cs = PairOf(ActiveProvider);
                return cs == null ? null : cs.GetItemValue("Path");
            }
            set
            {
                if (PairOf(ActiveProvider) == null)
                {
                    MakeSynchronizePair(null, ActiveProvider);
                }
                new DeviceConfigService(PairOf(ActiveProvider)).CreatePath(value);
            }
        }

        public void SetExtensions(Boolean bIgnore, string exts)
        {
            IConfigSectionProtocol cs = PairOf(ActiveProvider);
            if (cs != null)
            {
                new DeviceConfigService(cs).SetExtensions(bIgnore, exts);
            }
        }

        /// <summary>
        /// No driver to ask counts as not authorized.
        /// </summary>
        public Boolean IsAuthorizationRequired
        {
            get
            {
                IDeviceConfigContract dcc = Contract();
                return dcc == null || dcc.IsAuthorizationRequired(ProviderService());
            }
        }

        public Dictionary<String, String> AuthorizedUserInfo
        {
            get
            {
                Dictionary<String, String> info = new Dictionary<String, String>();
                IDeviceConfigContract dcc = Contract();
                if (dcc == null || !dcc.GetAuthorizedUserInfo(info))
                {
                    info.Clear();
                }
                return info;
            }
        }

        public String GetUserInfoField(String fieldName)
        {
            String value;
            return AuthorizedUserInfo.TryGetValue(fieldName, out value) ? value : String.Empty;
        }

        /// <summary>
        /// callback points at a UserInfoCallback; it gets the field's value, or an empty string,
        /// once the driver has it.
        /// </summary>
        public void GetUserInfoFieldSync(String fieldName, IntPtr callback)
        {
            UserInfoCallback cb = (UserInfoCallback)Marshal.GetDelegateForFunctionPointer(callback, typeof(UserInfoCallback));
            IDeviceConfigContract dcc = Contract();
            if (dcc == null)
            {
                cb(String.Empty);
                return;
            }
            dcc.GetAuthorizedUserInfoSync().ContinueWith(t =>
            {
                String value;
                cb(!t.IsFaulted && t.Result != null && t.Result.TryGetValue(fieldName, out value) ? value : String.Empty);
            });
        }

        /// <summary>
        /// Removes the auto-run values of the current user that start a program from the product
        /// install path.
        /// </summary>
        public void SweepAutoRun()
        {
            String installPath = m_ctx.ProductInstallPath;
            if (String.IsNullOrEmpty(installPath))
            {
                return;
            }
            using (RegistryKey run = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run", true))
            {
                if (run == null)
                {
                    return;
                }
                foreach (String name in run.GetValueNames())
                {
                    String cmd = run.GetValue(name) as String;
                    if (cmd != null && cmd.IndexOf(installPath, StringComparison.CurrentCultureIgnoreCase) >= 0)
                    {
                        run.DeleteValue(name, false);
                    }
                }
            }
        }

        public Boolean RequireAuthorization(String pub, String priv)
        {
            IDeviceConfigContract dcc = Contract();
            return dcc != null && dcc.RequireAuthorization(new ApplicationAuthID(pub, priv), ProviderService());
        }

        /// <summary>
        /// provider1's device gets provider2 as its destination; without provider1 a new device
        /// section is added for it. provider2 must be in the setting file.
        /// </summary>
        public void MakeSynchronizePair(String provider1, String provider2)
        {
            if (DeviceSection(provider2) == null)
            {
                throw new InvalidArgException(GetType().FullName, "MakeSynchronizePair",
                    String.Format("no provider \"{0}\" in the setting file", provider2));
            }
            IConfigSectionProtocol cs = String.IsNullOrEmpty(provider1) ? m_root.AddNewSection(sDeviceSection) : DeviceSection(provider1);
            if (cs == null)
            {
                throw new InvalidArgException(GetType().FullName, "MakeSynchronizePair",
                    String.Format("no provider \"{0}\" in the setting file", provider1));
            }
            new DeviceConfigService(cs).CreateDestination(provider2);
        }

        /// <summary>
        /// Valid when the active provider is in the setting file and its pair syncs an existing folder.
        /// </summary>
        public Boolean ValidateSettings()
        {
            String path = SyncRootPath;
            return DeviceSection(ActiveProvider) != null && !String.IsNullOrEmpty(path) && Directory.Exists(path);
        }

        public void SaveSettings()
        {
            XMLFileSerializer ser = new XMLFileSerializer(System.Text.Encoding.UTF8, m_cfgFilePath);
            using (ser)
            {
                m_doc.Serialize(ser);
            }
        }

        /// <summary>
        /// Reads the setting file again, dropping every change since the last save.
        /// </summary>
        public void DiscardSettings()
        {
            Document doc = new Document(new ValidatorFactory());
            if (File.Exists(m_cfgFilePath))
            {
                XMLFileDeserializer deser = new XMLFileDeserializer(m_cfgFilePath);
                using (deser)
                {
                    doc.Deserialize(deser);
                }
            }
            if (doc.Root == null)
            {
                doc.AddElement("ComponentsManager", null, null, null, null);
            }
            m_doc = doc;
            m_root = new ConfigSection(null, doc.Root);
            m_contract = null;
        }

        //////////////////////////////////////////////////////////////////////////
        private IEnumerable<IConfigSectionProtocol> DeviceSections
        {
            get
            {
                return m_root.Sections.Where(s => s != null
                    && sDeviceSection.Equals(((ConfigSection)s).SectionName, StringComparison.CurrentCultureIgnoreCase));
            }
        }

        public IConfigSectionProtocol DeviceSection(String provider)
        {
            if (String.IsNullOrEmpty(provider))
            {
                return null;
            }
            return m_root.GetSection(sDeviceSection, ConfigSection.sNameAtt, provider);
        }

        /// <summary>
        /// The device section whose destination is the provider
        /// </summary>
        public IConfigSectionProtocol PairOf(String provider)
        {
            if (String.IsNullOrEmpty(provider))
            {
                return null;
            }
            return DeviceSections.FirstOrDefault(s => provider.Equals(s.GetItemValue("Destination"), StringComparison.CurrentCultureIgnoreCase));
        }

        private DeviceConfigService ProviderService()
        {
            return new DeviceConfigService(DeviceSection(ActiveProvider));
        }

        /// <summary>
        /// The active provider's driver contract, kept while the provider stays active; null when
        /// the provider names no driver that can be loaded.
        /// </summary>
        private IDeviceConfigContract Contract()
        {
            String provider = ActiveProvider;
            if (m_contract != null && String.Equals(m_contractProvider, provider, StringComparison.CurrentCultureIgnoreCase))
            {
                return m_contract;
            }
            m_contract = null;
            IConfigSectionProtocol cs = DeviceSection(provider);
            String asmName = cs == null ? null : cs.GetItemValue("AssemblyName");
            if (String.IsNullOrEmpty(asmName))
            {
                return null;
            }
            String asmPath = Path.Combine(m_ctx.ProductInstallPath, asmName);
            if (!File.Exists(asmPath))
            {
                return null;
            }
            Type t = Assembly.LoadFrom(asmPath).GetType(sContractType);
            m_contract = t == null ? null : Activator.CreateInstance(t) as IDeviceConfigContract;
            m_contractProvider = provider;
            return m_contract;
        }

        private String m_cfgFilePath;
        private GlobalConfigerContext m_ctx;
        private Document m_doc;
        private ConfigSection m_root;
        private IDeviceConfigContract m_contract;
        private String m_contractProvider;
    }
}
