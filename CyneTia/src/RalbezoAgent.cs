using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DaldaVo;
using ZalvaVia;
using ZalvaVia.Device;
using ZalvaVia.Info;
using ZalvaVia.SyncTask;

namespace CyneTia
{
    /// <summary>
    /// The sync agent. Start loads the setting file through DaldaVo's app domain, makes the active
    /// provider's device through its driver's factory and a folder device over the path of the
    /// section paired with it, and syncs the pair with ZalvaVia's SyncManager; the tray icon's menu
    /// starts, stops, pauses and resumes the sync. What it has to tell goes to the standard output,
    /// the last of it to the SyncInfo box.
    /// </summary>
    public class RalbezoAgent : ApplicationContext, ISyncInfoHandle
    {
        /// <summary>
        /// Seconds between two heartbeats
        /// </summary>
        const int sPulse = 5;

        readonly DaldaVoAppDomainLoader m_loader = new DaldaVoAppDomainLoader();
        readonly NotifyIcon m_icon = new NotifyIcon();
        readonly ToolStripMenuItem m_start, m_stop, m_pause, m_resume;
        GlobalConfigerContext m_ctx;
        IConfigManager m_config;
        SyncManager m_sync;
        string m_status, m_last = String.Empty;

        public RalbezoAgent()
        {
            ContextMenuStrip menu = new ContextMenuStrip();
            m_start = AddEntry(menu, Res.StartSync, (s, e) => StartSync());
            m_stop = AddEntry(menu, Res.StopSync, (s, e) => StopSync());
            m_pause = AddEntry(menu, Res.PauseSync, (s, e) => { m_sync.StopHartbeat(); SetStatus(Res.Paused); });
            m_resume = AddEntry(menu, Res.ResumeSync, (s, e) => { m_sync.StartHartbeat(); SetStatus(Res.Running); });
            AddEntry(menu, Res.SyncInfo, (s, e) => MessageBox.Show(m_status + Environment.NewLine + m_last, Res.SyncInfo));
            AddEntry(menu, Res.About, (s, e) => MessageBox.Show(About, Res.About));
            AddEntry(menu, Res.ExitRalbezo, (s, e) => Exit());
            m_icon.ContextMenuStrip = menu;
            m_icon.Icon = Res.RalbezoICO;
            SetStatus(Res.Initializing);
        }

        public NotifyIcon TrayIcon
        {
            get { return m_icon; }
        }

        /// <summary>
        /// Loads the setting file (ComponentsManager.xml beside the agent when none is given) and
        /// starts syncing; false, after telling why, when the settings or the provider's driver do
        /// not allow it.
        /// </summary>
        public bool Start(string cfgFile)
        {
            // ProductInstallPath: the agent's folder, where the driver assemblies are
            m_ctx = new GlobalConfigerContext();
            if (String.IsNullOrEmpty(cfgFile))
            {
                cfgFile = Path.Combine(m_ctx.ProductInstallPath, "ComponentsManager.xml");
            }
            m_ctx.AuthorizationFilePath = Path.GetDirectoryName(Path.GetFullPath(cfgFile));
            m_config = m_loader.Load(cfgFile, m_ctx, CultureInfo.CurrentUICulture.Name);
            if (m_config == null || !m_config.IsSybleEnabled || !m_config.ValidateSettings()
                || (m_config.IsAuthorizationRequired && !m_config.RequireAuthorization(String.Empty, String.Empty)))
            {
                Report(Res.FIFailToLoadDev);
                return false;
            }
            m_sync = SyncManager.CreateSyncManager(new SyncTaskScheduler(Report), sPulse, false, false, false,
                AwareLevel.Slight, SyncManager.sDefaultMaxSingleFileSize);
            SyncHandleHelper.RegisterHandle(typeof(ISyncTask), this);
            return StartSync();
        }

        /// <summary>
        /// Each start makes new devices: stopping releases them.
        /// </summary>
        bool StartSync()
        {
            string provider = m_config.ActiveProvider;
            IStorageDevice cloud = null;
            try
            {
                IConfigSectionProtocol cs = m_config.DeviceSection(provider);
                Assembly driver = Assembly.LoadFrom(Path.Combine(m_ctx.ProductInstallPath, cs.GetItemValue("AssemblyName")));
                cloud = ((IStorageDeviceFactory)Activator.CreateInstance(driver.GetType("LorraRen.Factory", true))).CreateDevice(cs);
            }
            catch (Exception e)
            {
                Report(e.Message);
            }
            if (cloud == null)
            {
                Report(Res.FILoadDevError);
                SetStatus(Res.Stopped);
                return false;
            }
            IConfigSectionProtocol local = m_config.PairOf(provider);
            FolderDevice folder = new FolderDevice(local.Name, local.GetItemValue("Path"), local.GetItemValue("SyncDelete", false));
            m_sync.AddNewDevice(folder);
            m_sync.AddNewDevice(cloud);
            folder.MakeFriends(cloud);
            m_sync.StartSynchronize();
            SetStatus(Res.Running);
            return true;
        }

        void StopSync()
        {
            m_sync.StopSynchronize();
            Report(Res.FISyncStopped);
            SetStatus(Res.Stopped);
        }

        /// <summary>
        /// Releases the sync manager with its devices, then DaldaVo's app domain.
        /// </summary>
        public void Exit()
        {
            SyncManager.ReleaseSyncManager();
            m_loader.Unload();
            m_icon.Dispose();
            ExitThread();
        }

        /// <summary>
        /// A task's state as SyncTaskBase hands it on: its run is reported as progress, its failure
        /// as such.
        /// </summary>
        public void Handle(object data)
        {
            ISyncTask task = data as ISyncTask;
            if (task == null || task.Device == null || task.Device.DestDevice == null)
            {
                return;
            }
            if (task.State == SyncTaskState.Executing)
            {
                Report(String.Format(Res.FISyncProgress, task.Path, task.Device.DestDevice.Name));
            }
            else if (task.State == SyncTaskState.Error)
            {
                Report(String.Format(Res.FISyncFileFailed, task.Path, task.Device.DestDevice.Name));
            }
        }

        void Report(string text)
        {
            m_last = text;
            Console.WriteLine(text);
        }

        /// <summary>
        /// The status shows in the icon's tip; the menu offers what it allows.
        /// </summary>
        void SetStatus(string status)
        {
            m_status = status;
            m_icon.Text = Res.Product + " - " + status;
            m_start.Enabled = status == Res.Stopped;
            m_stop.Enabled = status == Res.Running || status == Res.Paused;
            m_pause.Enabled = status == Res.Running;
            m_resume.Enabled = status == Res.Paused;
        }

        static string About
        {
            get
            {
                return String.Join(Environment.NewLine, Res.Product,
                    Res.Version + " " + Assembly.GetExecutingAssembly().GetName().Version, Res.Company,
                    String.Format(Res.CopyrightContent, Res.Copyright, Res.Company));
            }
        }

        static ToolStripMenuItem AddEntry(ContextMenuStrip menu, string text, EventHandler click)
        {
            ToolStripMenuItem item = new ToolStripMenuItem(text, null, click);
            menu.Items.Add(item);
            return item;
        }
    }
}
