using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using DaldaVo;
using Xunit;
using ZwBase;

namespace Tests.DaldaVoConfig
{
    public class ConfigTests : IDisposable
    {
        static readonly string BinDir = Path.GetDirectoryName(typeof(ConfigTests).Assembly.Location);
        readonly string m_dir = Path.Combine(Path.GetTempPath(), "DaldaVoTests");
        readonly string m_cfg;

        public ConfigTests()
        {
            Directory.CreateDirectory(Path.Combine(m_dir, "root"));
            m_cfg = Path.Combine(m_dir, "ComponentsManager.xml");
            File.WriteAllText(m_cfg,
                "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<ComponentsManager>\n" +
                "  <ActiveProvider>Dropbox</ActiveProvider>\n" +
                "  <Device name=\"Dropbox\">\n    <AssemblyName>Tests.dll</AssemblyName>\n" +
                "    <AuthorizeTokenHost>host.token</AuthorizeTokenHost>\n  </Device>\n" +
                "  <Device name=\"Box\">\n    <ID>Box</ID>\n  </Device>\n</ComponentsManager>\n");
        }

        public void Dispose()
        {
            ConfigManager.Release();
            Directory.Delete(m_dir, true);
        }

        GlobalConfigerContext Context()
        {
            return new GlobalConfigerContext(new Dictionary<string, string> { { "ProductInstallPath", BinDir } });
        }

        [Fact]
        public void LoaderHandsOutTheConfigManagerOfItsOwnDomain()
        {
            var loader = new DaldaVoAppDomainLoader();
            IConfigManager mgr = loader.Load(m_cfg, Context(), "en");
            Assert.NotNull(mgr);
            Assert.Equal(new[] { "Dropbox", "Box" }, mgr.Providers);
            mgr.ActiveProvider = "Box";
            mgr.SaveSettings();
            loader.Unload();

            Assert.Contains("<ActiveProvider>Box</ActiveProvider>", File.ReadAllText(m_cfg));
            Assert.Null(loader.Load(m_cfg, null, "en")); // the manager refuses to start without a context
            loader.Unload();
        }

        [Fact]
        public void PairsRootPathAndExtensionsSurviveSaveAndReload()
        {
            ConfigManager mgr = ConfigManager.Create(m_cfg, Context(), "en");
            Assert.False(mgr.ValidateSettings());
            mgr.SyncRootPath = Path.Combine(m_dir, "nowhere");
            mgr.SyncRootPath = Path.Combine(m_dir, "root");
            mgr.SetExtensions(true, ".dwg;tar.gz;;.;dxf");
            mgr.IsSybleEnabled = true;
            mgr.SaveSettings();
            mgr.IsSybleEnabled = false;
            mgr.DiscardSettings();

            Assert.True(mgr.IsSybleEnabled);
            Assert.True(mgr.ValidateSettings());
            Assert.Equal(Path.Combine(m_dir, "root"), mgr.SyncRootPath);
            string text = File.ReadAllText(m_cfg);
            Assert.Single(System.Text.RegularExpressions.Regex.Matches(text, "<Path>"));
            Assert.Contains("<Extension Ignore=\"True\">", text);
            Assert.Contains("<Name>.dwg</Name>", text);
            Assert.Contains("<Name>dxf</Name>", text);
            Assert.DoesNotContain("tar.gz", text);

            mgr.SetExtensions(false, "");
            mgr.SaveSettings();
            Assert.DoesNotContain("Extension", File.ReadAllText(m_cfg));
            Assert.Throws<InvalidArgException>(() => mgr.MakeSynchronizePair("", "SugarSync"));
        }

        [Fact]
        public void AuthorizationGoesToTheActiveProvidersDriver()
        {
            ConfigManager mgr = ConfigManager.Create(m_cfg, Context(), "en");
            Assert.True(mgr.IsAuthorizationRequired);
            Assert.True(mgr.RequireAuthorization("pub", "priv"));
            Assert.False(mgr.IsAuthorizationRequired);
            Assert.Equal("pub/priv@host.token", mgr.GetUserInfoField("UserName"));

            mgr.ActiveProvider = "Box"; // names no driver
            Assert.True(mgr.IsAuthorizationRequired);
            Assert.False(mgr.RequireAuthorization("pub", "priv"));
            Assert.Equal(string.Empty, mgr.GetUserInfoField("UserName"));
        }

        [Fact]
        public void FolderBrowserOpensOnAnExistingRootOnly()
        {
            Directory.CreateDirectory(Path.Combine(m_dir, "root", "drawings"));
            using (var browser = new CloudFolderBrowser(Path.Combine(m_dir, "root"), "Cloud"))
                Assert.True(browser.IsInitialized);
            Assert.Throws<FileNotExistsException>(() => new CloudFolderBrowser(Path.Combine(m_dir, "none"), "Cloud"));
            Assert.Equal(string.Empty, CloudService.ShowCloudFolderBrowser(0, Path.Combine(m_dir, "none"), "Cloud"));
        }
    }
}

namespace TelneTo
{
    // The part a driver assembly plays: its contract, found by ConfigManager under this type name.
    public class DeviceConfigContract : IDeviceConfigContract
    {
        string m_user;

        public string DriverProvider { get { return "Tests"; } }
        public string DeviceProvider { get { return "Tests"; } }
        public string AssemblyGUID { get { return "tests"; } }
        public string Description { get { return "test driver"; } }
        public string DeviceID { get { return "Tests"; } }
        public char PathSeparator { get { return '/'; } }
        public string SerialNumber { get { return ""; } }
        public void ModifyConfigWithDeviceInfo(DeviceConfigService dcs) { }
        public bool SetConfigInfo(string name, string value) { return true; }
        public bool IsAuthorizationRequired(DeviceConfigService dcs) { return m_user == null; }

        public bool RequireAuthorization(ApplicationAuthID appAut, DeviceConfigService dcs)
        {
            m_user = appAut.PublicToken + "/" + appAut.PrivateToken + "@" + dcs.GetAuthorizeTokenHost().Value;
            return true;
        }

        public bool GetAuthorizedUserInfo(Dictionary<string, string> info)
        {
            if (m_user == null) return false;
            info["UserName"] = m_user;
            return true;
        }

        public Task<Dictionary<string, string>> GetAuthorizedUserInfoSync()
        {
            return Task.FromResult(new Dictionary<string, string> { { "UserName", m_user } });
        }
    }
}
