/*
 * Progress dialog that runs one of three operations (export, import or migrate) and reports on it
 * through a progress bar and a status label. Purpose must be set before the form is shown. Its
 * setter picks the title and icon, and the Shown handler resets the controls and dispatches to
 * Export, Import or Migrate. Each of those builds a ProgressService wired to
 * CancelPackingProcedureCallback and MigrateDoneCallbacker, which marshal onto the UI thread,
 * update the controls and enable OK on completion. Clicking OK can flush and open the log, then
 * clears the log records and exits the application. The pack path and migrate context live on the
 * shared WelroVexApp instance, not on the form.
 */
using System;
using System.Text;
using System.IO;
using System.Diagnostics;
using WelroVex.ManifestHandlers;
using ZwBase;
using System.Windows.Forms;

namespace WelroVex
{
    public partial class frmIEDialog : Form, IMigratorGUI
    {
        #region members
        /// <summary>
        /// File name of the XML log that is written under the user's temp directory when the run
        /// completes.
        /// </summary>
        private static readonly string sDefaultLogFileName = @"ZwMigrateLog.xml";
        private bool m_bCanceled = false;
        /// <summary>
        /// Full log path, built once per form from the temp directory and sDefaultLogFileName, and
        /// exposed as LogFile.
        /// </summary>
        private string m_logPath = Path.GetTempPath()+ @"\" + sDefaultLogFileName;
        /// <summary>
        /// Stays Invalid until Purpose is set; the Shown handler turns Invalid into a
        /// LogicalException.
        /// </summary>
        private AppOperation m_op = AppOperation.Invalid;
        #endregion

        #region public

        public frmIEDialog()
        {
            InitializeComponent();
        }

        public AppOperation Purpose
        {
            get { return m_op; }
            // The value is stored before it is checked, so after an Invalid value throws
            // InvalidOperationException the property still returns that value. Valid values
            // refresh the title, description and icon immediately.
            set 
            {
                m_op = value;
                switch (value)
                {
                    case AppOperation.Export:
                    case AppOperation.Import:
                    case AppOperation.Migrate:
                        {
                            ModUIDisplay();
                        }
                        break;
                    default:
                        throw new InvalidOperationException("Invalid application parameter");
                }
            }
        }

        /// <summary>
        /// Reads and writes the pack path on the shared app object, so any other code using
        /// WelroVexApp.GetMigApp().PackPath sees the same value.
        /// </summary>
        public string PackPath
        {
            get { return WelroVexApp.GetMigApp().PackPath; }
            set { WelroVexApp.GetMigApp().PackPath = value; }
        }

        public string LogFile { get { return m_logPath; } }
        #endregion

        #region protected

        protected WelroVexApp TheApp { get { return WelroVexApp.GetMigApp(); } }

        protected ZaldeLixMigrateContext MigrateContext { get { return TheApp.MigrateContext; } }

        /// <summary>
        /// Initialize the components
        /// </summary>
        protected void Initialize()
        {
            /// initialize the progress bar
            prsPercentage.Minimum = 0;
            // The 0 to 100 range matches the range given to every ProgressService here.
            // Percentages passed to the cancel callback must stay inside it, since
            // ProgressBar.Value throws outside Minimum..Maximum.
            prsPercentage.Maximum = 100;
            prsPercentage.Value = 0;
            // The cancel flag and the OK button are reset together; OK is enabled again only by
            // MigrateDoneCallbacker.
            m_bCanceled = false;
            /// intilize the buttons
            btnOK.Enabled = false;
            // Log display is switched back on for each run, and the checkbox label is replaced
            // with the localized resource text.
            ckbShowLog.Checked = true;
            ckbShowLog.Text = WelroVexApp.GetMigApp().ResourceMgr.GetString("ShowLogWhenCompleted");
        }

        /// <summary>
        /// Set up the relative UI display
        /// </summary>
        protected void ModUIDisplay()
        {
            // top and icon stay null for any other Purpose, but the setter calls this only for the
            // three valid values. The same top key is the resource key for both the title suffix
            // and the description argument; for example, Import gives the title "<WelroVex text> -
            // <Importing text>".
            String top = null;
            String icon = null;
            switch (Purpose)
            {
                case AppOperation.Import:
                    top = "Importing";
                    icon = "ImportIco";
                    break;
                case AppOperation.Export:
                    top = "Exporting";
                    icon = "ExportIco";
                    break;
                case AppOperation.Migrate:
                    top = "Migrating";
                    icon = "MigrateIco";
                    break;
            }
            this.Text = WelroVexApp.GetMigApp().ResourceMgr.GetString("WelroVex") + " - " + WelroVexApp.GetMigApp().ResourceMgr.GetString(top);
            labDescription.Text = string.Format(WelroVexApp.GetMigApp().ResourceMgr.GetString("ProcessDialogDesc"),
                WelroVexApp.GetMigApp().ResourceMgr.GetString(top));
            Icon = ZwMigRes.Manager.Instance().GetIco(icon);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Order matters here: DisplayMigrateLog flushes the context's log records to LogFile,
            // and only after that are they reset.
            if (ckbShowLog.Checked)
                DisplayMigrateLog();
            MigrateContext.ResetLogRecord();
            DialogResult = DialogResult.OK;
            // Ends the application's message loop rather than just closing this dialog.
            Application.Exit();
        }

        private void DisplayMigrateLog()
        {
            // Any failure to flush or launch goes to the context's LogMedia instead of propagating
            // into the button handler.
            try
            {
                /// flush the record into the file
                MigrateContext.FlushLogFile(LogFile);
                /// start process, open log file
                Process logView = new Process();
                // The log file path itself is the process file name, so the file is opened rather
                // than a viewer program being named.
                logView.StartInfo.FileName = LogFile;
                logView.Start();
            }
            catch (System.Exception e1)
            {
                IExceptionMedia media = MigrateContext.LogMedia;
                media.SystemNoise(e1);
            }
        }

        /// <summary>
        /// Callback for "Migrate done"
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="mResult"></param>
        public void MigrateDoneCallbacker(string msg, MigResult mResult)
        {
            // Because the packers and distributors run with UseMultithread, this may be called on
            // a worker thread. Invoke re-runs it synchronously on the UI thread, and the worker
            // call returns once that finishes.
            if (labInformation.InvokeRequired)
            {
                labInformation.Invoke(new DelegateMigrateDone(MigrateDoneCallbacker), new object[] { msg, mResult });
                return;
            }
            /// If failed, display infomation
            if (MigResult.Succeed != mResult && !string.IsNullOrEmpty(msg))
            {
                // A failure with a message shows the message and the result name on two lines.
                // Success, or a failure with an empty message, shows Done.
                labInformation.Text = msg;
                labInformation.Text += "\n";
                labInformation.Text += mResult.ToString();
            }
            else
            {
                /// show ending information
                labInformation.Text = "Done";
            }
            /// Set the progress to the maximum
            prsPercentage.Value = prsPercentage.Maximum;
            // This is the only place OK is enabled, so the dialog can be closed through OK only
            // after completion.
            btnOK.Enabled = true;
        }


        /// <summary>
        /// Callback for "Cancel"
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="percentage"></param>
        /// <param name="bInterrupted"></param>
        /// <returns></returns>
        public bool CancelPackingProcedureCallback(string msg, int precentage, bool bInterrupted)
        {
            // Invoke blocks until the UI-thread call completes, and then the cancel flag is
            // returned to the calling thread as well.
            if (labInformation.InvokeRequired)
            {
                labInformation.Invoke(new DelegateCancelProcedure(CancelPackingProcedureCallback), new object[] { msg, precentage, bInterrupted });
                return m_bCanceled;
            }
            /// reset the progress bar
            if (!string.IsNullOrEmpty(msg))
            {
                labInformation.Text = msg;
            }
            // Throws ArgumentOutOfRangeException if the percentage falls outside the 0..100 range
            // set by Initialize.
            prsPercentage.Value = precentage;
            /// Terminate the packing precedure
            if (bInterrupted)
            {
                // An interrupted pack leaves a partial file, so the file at PackPath is removed.
                // File.Delete does nothing if the file is already gone.
                File.Delete(PackPath);
            }
            // Returned as the cancel answer on every call, including the marshalled path above.
            return m_bCanceled;
        }
        #endregion

        private void frmIEDialog_Shown(object sender, EventArgs e)
        {
            // Switching TopMost on and straight off brings the dialog to the front without keeping
            // it above other windows.
            TopMost = true;//将窗体置为活动窗体(总在最前)
            TopMost = false;//取消总在最前
            // Every exception from initialization or from the chosen operation, including the
            // Invalid-purpose case, goes to HandleSysException with the shared context.
            try
            {
                Initialize();
                switch (Purpose)
                {
                    case AppOperation.Import:

                        Import();
                        break;
                    case AppOperation.Export:
                        Export();
                        break;
                    case AppOperation.Migrate:
                        Migrate();
                        break;
                    default:
                        throw new LogicalException("", "", "invalid operation");
                }
            }
            catch (Exception se)
            {
                ExceptionHandlerUtility.HandleSysException(MigrateContext, se);
            }
        }

        private void Export()
        {
            // Every file type is selected before packing, so the whole configuration is exported.
            MigrateContext.MigrationConfig = FileType.All;
            string targetPackPath = PackPath;
            // With no pack path there is nothing to do: the app exits with OK and no progress
            // service is created.
            if(string.IsNullOrEmpty(targetPackPath))
            {
                DialogResult = DialogResult.OK;
                Application.Exit();
                return;
            }
            // create progress service
            ProgressService progressBarService = new ProgressService(0, 100, 1, CancelPackingProcedureCallback, MigrateDoneCallbacker);
            // Create a AppConfigPacker instance to package up the configuration files 
            IZwAppConfigPacker cfgPacker = TheApp.Factory.CreatePacker(targetPackPath, WelroVexApp.GetMigApp().MigrateContext,
               5,
               progressBarService);
            // Multithreaded packing reports back through the two callbacks, which handle being
            // called off the UI thread.
            cfgPacker.UseMultithread = true;
            cfgPacker.Packup();
        }

        private void Import()
        {
            // Specify all the files and directory to be imported
            WelroVexApp.GetMigApp().MigrateContext.MigrationConfig = FileType.All;
            string cloudPackPath = PackPath;
            // Same empty-path exit as in Export.
            if(string.IsNullOrEmpty(cloudPackPath))
            {
                DialogResult = DialogResult.OK;
                Application.Exit();
                return;
            }
            // create progress service
            ProgressService progressBarService = new ProgressService(0, 100, 1, CancelPackingProcedureCallback, MigrateDoneCallbacker);
            // Create a AppConfigDistributor to distribute the configurations
            IZwAppConfigDistributor cfgDistributor = WelroVexApp.GetMigApp().Factory.CreateDistributor(PackPath, WelroVexApp.GetMigApp().MigrateContext, progressBarService);
            // Progress and completion reach the dialog through the same two callbacks as in
            // Export.
            cfgDistributor.UseMultithread = true;
            cfgDistributor.Distribute();
        }

        private void Migrate()
        {
            // 1. 检查源版本
            ZaldeLixVer fromVer = WelroVexApp.GetMigApp().FromVersion;
            // Unkown and Later bound the valid range exclusively, so only versions strictly
            // between them continue.
            if (fromVer <= ZaldeLixVer.Unkown || ZaldeLixVer.Later <= fromVer)
            {
                // Exception
                throw new LogicalException("", "", "unrecognized zaldelix version");
            }
            // create progress service
            ProgressService progressBarService = new ProgressService(0, 100, 1, CancelPackingProcedureCallback, MigrateDoneCallbacker);
            // 2. 获得源版本的注册表入口
            string cadProductEntry = MigrateContext.ZaldeLixProductProfileRegistryEntry(fromVer, MigrateContext.CurrentLanguage);
            // The entry is looked up for the source version and the context's current language. An
            // empty result aborts before any handler is created.
            if (string.IsNullOrEmpty(cadProductEntry))
            {
                throw new LogicalException(this.GetType().FullName, "Migrate", "unable to get registry entry point");
            }

            // Handlers are fetched in the order profiles, user config, additional files. A null
            // from either of the first two aborts, with the version name in the message.
            IMigrateManifestHandler profileHandler = GetProfilesHandler(fromVer, progressBarService);
            if (null == profileHandler)
                throw new LogicalException(this.GetType().FullName, "Migrate", string.Format("there is no migrator for {0}", fromVer.ToString()));
            IMigrateManifestHandler userCfgHandler = GetUserConfigHandler(fromVer, progressBarService);
            if (null == userCfgHandler)
                throw new LogicalException(this.GetType().FullName, "Migrate", string.Format("there is no migrator for {0}", fromVer.ToString()));
            // This result is not null-checked, but it cannot be null here. The profiles lookup
            // succeeds only for ZALDELIX_PLUS_2012 and ZALDELIX_PLUS_2014, and both of those have
            // an additional-files migrater.
            IAdditionalFilesMigrater additionalFilesMigrater = GetAdditionalFilesMigrater(fromVer, MigrateContext, progressBarService);
            //// 执行迁移
            Migrator migrator = new Migrator(MigrateContext, profileHandler, userCfgHandler, additionalFilesMigrater);
            // Each handler and the additional-files migrater were built with progressBarService,
            // so their progress is tied to this dialog's callbacks.
            migrator.Migrate();
        }

        /// <summary>
        /// Get the manifest handler for the profiles
        /// </summary>
        /// <param name="fromVer"></param>
        /// <param name="ProgressSvc"></param>
        /// <returns></returns>
        protected IMigrateManifestHandler GetProfilesHandler(ZaldeLixVer fromVer, ProgressService ProgressSvc)
        {
            // Each supported version has its own profiles handler class. InitializeHandlers is
            // called before returning, so callers receive a ready handler. Any other version gives
            // null.
            switch (fromVer)
            {
                case ZaldeLixVer.ZALDELIX_PLUS_2012:
                    {
                        IMigrateManifestHandler handler = new ZALDELIXPlus2012ProfilesMigrateHandlers(ProgressSvc);
                        handler.InitializeHandlers();
                        return handler;
                    }
                case ZaldeLixVer.ZALDELIX_PLUS_2014:
                    {
                        IMigrateManifestHandler handler = new ZALDELIXPlus2014ProfilesMigrateHandlers(ProgressSvc);
                        handler.InitializeHandlers();
                        return handler;
                    }
                default:
                    return null;
            }
        }

        /// <summary>
        /// Get the manifest handler for the user configuration
        /// </summary>
        /// <param name="fromVer"></param>
        /// <param name="ProgressSvc"></param>
        /// <returns></returns>
        protected IMigrateManifestHandler GetUserConfigHandler(ZaldeLixVer fromVer, ProgressService ProgressSvc)
        {
            // Both supported versions share the 2012 user-config handler.
            switch (fromVer)
            {
                case ZaldeLixVer.ZALDELIX_PLUS_2012:
                case ZaldeLixVer.ZALDELIX_PLUS_2014:
                    {
                        IMigrateManifestHandler handler = new ZALDELIXPlus2012UserConfigMigrateHandlers(ProgressSvc);
                        handler.InitializeHandlers();
                        return handler;
                    }
                default:
                    return null;
            }
        }

        /// <summary>
        /// Get the migrater for the additional files
        /// </summary>
        /// <param name="fromVer"></param>
        /// <param name="ctx"></param>
        /// <param name="prService"></param>
        /// <returns></returns>
        protected IAdditionalFilesMigrater GetAdditionalFilesMigrater(ZaldeLixVer fromVer, ZaldeLixMigrateContext ctx, ProgressService prService)
        {
            // Both versions share the 2012 additional-files class, which still receives the actual
            // source version.
            switch (fromVer)
            {
                case ZaldeLixVer.ZALDELIX_PLUS_2012:
                case ZaldeLixVer.ZALDELIX_PLUS_2014:
                    {
                        IAdditionalFilesMigrater additionalFilesMigrater = new ZALDELIXPlus2012AdditionalFilesMigrater(fromVer, ctx, prService);
                        return additionalFilesMigrater;
                    }
                default:
                    return null;
            }
        }

    }
}
