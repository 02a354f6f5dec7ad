/*
 * Process-wide application object for the custom-setting migration tool, reached through the
 * GetMigApp singleton. Product, version, language, operation and, for silent runs, a feedback
 * window handle are set first. AppInitialize (GUI) or AppInitializeSilently then loads language
 * resources, builds the migrate context and registry profiles, and stops if the product runs from
 * its install folder. Run shows the import/export or migrate form. RunSilently takes sync flags
 * from the registry and performs a silent export, import or compare, posting failures as
 * SilentCallResult codes rather than throwing. LoadMigMgr loads ZwMigMgr.dll and the
 * version-specific factory.
 */
#region using

using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Diagnostics;
using System.Globalization;
using System.Text;
using ZwMigRes;
using ZwBase;
using System.Reflection;
using ZwWinBase;
using System.IO;
using System.Windows.Forms;
using System.Configuration;
using Microsoft.Win32;

#endregion

namespace WelroVex
{
	public class WelroVexApp : IDisposable
	{
		#region private vars

		/// <summary>
		/// Created on the first GetMigApp call and returned by every later one.
		/// </summary>
		private static WelroVexApp sMigApp = null;
		
		/// <summary>
		/// The Unkown and Invalid defaults let the initializers tell unset values from supplied
		/// ones.
		/// </summary>
		private ZaldeLixVer m_fromVer = ZaldeLixVer.Unkown;
		private ZaldeLixVer m_curVer = ZaldeLixVer.Unkown;
		private AppLanguage m_curLan = AppLanguage.unkown;
		/// <summary>
		/// Defaults to "ZALDELIX", the only product for which a missing install is fatal below.
		/// </summary>
		private string m_curProduct = "ZALDELIX";
        private AppOperation m_appOpr = AppOperation.Invalid;
		
		private IMigratorManager m_migMgr;
		private IMigratorFactory m_migFactory;
		private Assembly m_migMgrAssembly;
		private ZaldeLixMigrateContext m_migCtx;
		private ZwProfiles m_regProfiles;
		private IMigratorGUI m_userInterface;

		/// <summary>
		/// {0} takes the product display name, or the raw product string when no install info
		/// exists. For a product string "Foo" the result is "Foo_Custom_Config_Package.zip".
		/// </summary>
		public static readonly string sDefaultExportFileName = "{0}_Custom_Config_Package.zip";
		private string m_packPath = null;

        [System.Runtime.InteropServices.DllImport("User32.dll", EntryPoint = "SendMessage")]
        private static extern IntPtr SendMessage(int hWnd, int msg, IntPtr wParam, IntPtr lParam);
        [System.Runtime.InteropServices.DllImport("User32.dll", EntryPoint = "PostMessage")]
        private static extern IntPtr PostMessage(int hWnd, int msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// Message id posted to the feedback window; wParam and lParam carry SilentCallResult
        /// codes.
        /// </summary>
        public const int sMCResultReceived = 0X1001;
        private int m_feedbackHandl = 0;
        public void SilentFeedback(int wResult, int lResult)
        {

            // A zero handle means no listener, so feedback is dropped.
            if(FeedbackHandle == 0)
                return;

            try
            {
                // PostMessage queues the message without waiting for the receiver. Any exception
                // is swallowed so reporting never breaks the silent flow. With the switch off this
                // posts (handle, 0x1001, -111, 5).
                PostMessage(FeedbackHandle, sMCResultReceived, (System.IntPtr)wResult, (System.IntPtr)lResult);
            }
            catch(Exception)
            {   
            }
        }
        #endregion

        #region constructor

        /// <summary>
        /// Protected, so outside code obtains the object through GetMigApp.
        /// </summary>
        protected WelroVexApp()
        {
        }

        #endregion

        #region protected funcs

        /// <summary>
        /// Passes only when HKCU\&lt;user-config ref entry&gt;\Config exists and both
        /// "SybleEnabled" and "CustomSettingSyncEnabled" are present and non-zero. A missing key or
        /// value, or a zero value, throws ZCSSyncSwitchIsOffException. A null context or empty
        /// entry throws a plain Exception instead.
        /// </summary>
        protected void CheckRegistrySwitch()
        {
            if(m_migCtx == null )
                throw new Exception("error");

            string userCfgRegEntry = m_migCtx.ZaldeLixProductSettingUserConfigRegistryRefEntry(this.CurrentVersion, this.CurrentLanguage);
            if(string.IsNullOrEmpty(userCfgRegEntry))
                throw new Exception("error");

            string destinationKeyPath = userCfgRegEntry + "\\Config";
            using (RegistryKey userCfgRootRegKey =Registry.CurrentUser.OpenSubKey(destinationKeyPath, false) )
            {
                if (userCfgRootRegKey == null)
                    throw new ZCSSyncSwitchIsOffException();
 
                object tmp = userCfgRootRegKey.GetValue("SybleEnabled");
                if(tmp == null)
                    throw new ZCSSyncSwitchIsOffException();

                // The cast expects a DWORD. Another value type throws InvalidCastException, which
                // AppInitializeSilently reports as sException.
                int swt = (int)tmp;
                if(swt == 0)
                    throw new ZCSSyncSwitchIsOffException();

                tmp = userCfgRootRegKey.GetValue("CustomSettingSyncEnabled");
                if(tmp == null)
                    throw new ZCSSyncSwitchIsOffException();

                swt = (int)tmp;
                if(swt == 0)
                    throw new ZCSSyncSwitchIsOffException();
            }
        }

        /// <summary>
        /// Returns true only when every stage passes. Each failure posts exactly one code and
        /// returns false instead of throwing. Missing product, version, language or operation gives
        /// sParamError; resource, context or install failures give sException; a disabled switch
        /// gives sSwitchIsOff; a running product gives sProcessRunning.
        /// </summary>
        public  bool AppInitializeSilently()
        {
            ZaldeLixMigrateContext.BasicProductInfo bpi = null;
            try
            {
                if (ZaldeLixVer.Unkown == this.CurrentVersion ||
                    AppLanguage.unkown == this.CurrentLanguage ||
                    string.IsNullOrEmpty(this.CurrentProduct))
                {
                    SilentFeedback(SilentCallResult.sUnused, SilentCallResult.sParamError);
                    return false;
                }

                if (ZaldeLixVer.Unkown == this.CurrentVersion ||
                    AppLanguage.unkown == this.CurrentLanguage)
                {
                    SilentFeedback(SilentCallResult.sUnused, SilentCallResult.sParamError);
                    return false;
                }

                // Runs before the operation check. A language without loadable resources throws
                // ApplicationResourceException, which the catch below turns into sException.
                this.InitialResource(this.CurrentLanguage);

                if (AppOperation.Invalid == this.Operation)
                {
                    SilentFeedback(SilentCallResult.sUnused, SilentCallResult.sParamError);
                    return false;
                }

                // The silent path logs through a SilentReporter bound to this app, unlike the GUI
                // path's ZwMigrateReporter.
                this.m_migCtx = new ZaldeLixMigrateContext(new SilentReporter(this), this.CurrentVersion, this.CurrentLanguage, this.CurrentProduct);

                m_regProfiles = new ZwProfiles(m_migCtx.ZaldeLixProductProfileRegistryEntry(this.CurrentVersion, this.CurrentLanguage));
                m_migCtx.Profiles = m_regProfiles;

                //Note here, it may cause an exception while the target version of program is not installed.
                //In another way, it will return NULL while the old version is not installed
                bpi = m_migCtx.ZaldeLixProductInfo(this.CurrentVersion, this.CurrentLanguage);
                // A missing install is fatal only for the "ZALDELIX" product; other products go on
                // with a null bpi, which makes the process check a no-op.
                if ((bpi == null) && this.CurrentProduct.Equals("ZALDELIX", StringComparison.CurrentCultureIgnoreCase))
                {
                    SilentFeedback(SilentCallResult.sUnused, SilentCallResult.sException);
                    return false;
                }
            }
            catch (Exception)
            {
                SilentFeedback(SilentCallResult.sUnused, SilentCallResult.sException);
                return false;
            }

            //if the switch of synchronization is off, you are not allow to do anything about custom setting migration
            try
            {
                CheckRegistrySwitch();
            }
            catch (ZCSSyncSwitchIsOffException)
            {
                SilentFeedback(SilentCallResult.sUnused, SilentCallResult.sSwitchIsOff);
                return false;
            }
            catch (Exception)
            {
                SilentFeedback(SilentCallResult.sUnused, SilentCallResult.sException);
                return false;
            }


            //We are asked to garantee the safety of custom settings
            //while zw products are running, you are not allow to do anything
            //because the custom setting is not in an stable statu.

            try
            {
                // A null bpi, possible for products other than ZALDELIX, makes this check return
                // at once.
                CheckIfProcessIsRunning(bpi);
            }
            catch (ApplicationIsRunningException)
            {
                SilentFeedback(SilentCallResult.sUnused, SilentCallResult.sProcessRunning);
                return false;
            }
            catch (Exception)
            {
                SilentFeedback(SilentCallResult.sUnused, SilentCallResult.sException);
                return false;
            }

            return true;
        }

		/// <summary>
		/// GUI initialization: errors are thrown as ApplicationConfigException. Version and
		/// language missing from the command line are filled from the app.config keys "ZaldeLixVer"
		/// and "AppLanguage"; values already set are kept.
		/// </summary>
		public bool AppInitialize()
		{

            // The product defaults to "ZALDELIX", so this fails only when a caller set it to null
            // or empty.
            if (string.IsNullOrEmpty(CurrentProduct) )
            {
                throw new ApplicationConfigException("unkown product");
            }

			// Config is read only when a value is missing, but both keys must exist even if only
			// one of them is needed.
			if (ZaldeLixVer.Unkown == this.CurrentVersion ||
				AppLanguage.unkown == this.CurrentLanguage)
			{
				NameValueCollection settings =
					ConfigurationManager.AppSettings;
				if (settings == null)
				{
					throw new ApplicationConfigException("application config error");
                }
				string curVer = settings["ZaldeLixVer"];
				string curLan = settings["AppLanguage"];
                
				if (string.IsNullOrEmpty(curVer) || string.IsNullOrEmpty(curLan))
					throw new ApplicationConfigException("application config error");

				// Values already supplied win over config, and TryParse writes straight into the
				// backing fields.
				if (ZaldeLixVer.Unkown == this.CurrentVersion)
				{
					if (!Enum.TryParse<ZaldeLixVer>(curVer, out this.m_curVer))
						throw new ApplicationConfigException("application config error");
				}
				if (AppLanguage.unkown == this.CurrentLanguage)
				{
					if (!Enum.TryParse<AppLanguage>(curLan, out this.m_curLan))
						throw new ApplicationConfigException("application config error");
				}
			}

			// Catches a config value that parses to Unkown itself, which TryParse accepts.
			if (ZaldeLixVer.Unkown == this.CurrentVersion ||
				AppLanguage.unkown == this.CurrentLanguage)
			{
				throw new ApplicationConfigException("application config error");
			}

			// Must precede the ProductNotInstalled lookup below, which reads localized strings.
			this.InitialResource(this.CurrentLanguage);

            if (AppOperation.Invalid == this.Operation)
            {
                throw new ApplicationConfigException("application config error");
            }

			//create a migrate context
			this.m_migCtx = new ZaldeLixMigrateContext(new ZwMigrateReporter(), this.CurrentVersion, this.CurrentLanguage, this.CurrentProduct);

			m_regProfiles = new ZwProfiles(m_migCtx.ZaldeLixProductProfileRegistryEntry(this.CurrentVersion, this.CurrentLanguage));
			m_migCtx.Profiles = m_regProfiles;

			//Note here, it may cause an exception while the target version of program is not installed.
			//In another way, it will return NULL while the old version is not installed
            ZaldeLixMigrateContext.BasicProductInfo bpi = m_migCtx.ZaldeLixProductInfo(this.CurrentVersion, this.CurrentLanguage);
            if ((bpi == null) && this.CurrentProduct.Equals("ZALDELIX", StringComparison.CurrentCultureIgnoreCase))
            {
                // sVersionDispNames is indexed by the enum's numeric value.
                throw new ApplicationConfigException(
                    string.Format(ResourceMgr.GetString("ProductNotInstalled"), 
                    MigrateVersioning.sVersionDispNames[(int)CurrentVersion], CurrentLanguage.ToString()));
			}


            //We are asked to garantee the safety of custom settings
            //while zw products are running, you are not allow to do anything
            //because the custom setting is not in an stable statu.
            CheckIfProcessIsRunning(bpi);

			return true;

		}
		public void AppFinalize()
		{
		}

        /// <summary>
        /// Throws ApplicationIsRunningException when a process named "ZALDELIX" or the current product
        /// runs from the same folder as bpi.installPath. Processes whose main module cannot be read
        /// (for example other users' or 64-bit ones) are skipped. A null module or an empty path
        /// ends the scan early without throwing.
        /// </summary>
        protected void CheckIfProcessIsRunning(ZaldeLixMigrateContext.BasicProductInfo bpi)
        {
            // Without an install path there is nothing to compare against, so no process can
            // match.
            if (null == bpi || string.IsNullOrEmpty(bpi.installPath))
                return;

            Process[] processList = Process.GetProcesses();
            if (null == processList)
                return;

            string fmtStr = ResourceMgr.GetString("CloseZaldeLix");
            if (string.IsNullOrEmpty(fmtStr))
                fmtStr = "{0} is running, please close {1} and try again.";

            foreach (Process p in processList)
            {
                if (null == p || string.IsNullOrEmpty(p.ProcessName))
                    continue;
                // Candidates are processes named "ZALDELIX" or named like CurrentProduct, compared
                // case-insensitively. A candidate then matches only by its executable's folder.
                if (!(p.ProcessName.Equals("ZALDELIX", StringComparison.CurrentCultureIgnoreCase) ||
                    p.ProcessName.Equals(this.CurrentProduct, StringComparison.CurrentCultureIgnoreCase)))
                    continue;

                ProcessModule pm = null;
                try
                {
                    pm = p.MainModule;
                    if (null == pm)
                        break;
                }
                catch (Exception)
                {
                    // Reading MainModule can throw for processes this one cannot inspect, and
                    // those are skipped.
                    continue;
                }
                if (string.IsNullOrEmpty(pm.FileName))
                    break;

                string zaldeLixInstallPath = Path.GetDirectoryName(pm.FileName);
                if (string.IsNullOrEmpty(zaldeLixInstallPath))
                    break;

                // A plain string comparison, so installPath must match GetDirectoryName's form,
                // which has no trailing separator.
                if (zaldeLixInstallPath.Equals(bpi.installPath, StringComparison.CurrentCultureIgnoreCase))
                {
                    //This product is running, throw an exception
                    throw new ApplicationIsRunningException(bpi.displayName, 
                        string.Format(fmtStr, bpi.displayName, bpi.displayName));
                }
            }
        }
		/// <summary>
		/// initialize resource
		/// </summary>
		/// <param name="lan">current application language</param>
		protected void InitialResource(AppLanguage lan)
		{
			// Enum names use underscores and culture names use hyphens, so a name like zh_CN
			// becomes "zh-CN".
			string culture = lan.ToString();
			culture = culture.Replace('_', '-');
			if (string.IsNullOrEmpty(culture))
			{
				throw new ApplicationResourceException("Product' language is undefined");
			}

			CultureInfo ci = null;
			try
			{
				// An unrecognized culture name throws here and is rethrown as
				// ApplicationResourceException naming the culture.
				ci = new CultureInfo(culture);
			}
			catch (Exception)
			{
				throw new ApplicationResourceException(
					string.Format("Unsupported language \"{0}\"", culture));
			}
			try
			{
				Manager.LoadResource(ci);
			}
			catch (Exception)
			{
				throw new ApplicationResourceException(
					string.Format("Fail to load resource manager with culture \"{0}\"",
					ci.Name));

			}
		}
		#endregion

		#region public funcs
		/// <summary>
		/// Lazily creates the shared instance; every later call returns the same object.
		/// </summary>
		public static WelroVexApp GetMigApp()
		{
			if (sMigApp == null)
				sMigApp = new WelroVexApp();
			return sMigApp;
		}
		#endregion

		#region properties
		public ZaldeLixMigrateContext MigrateContext
		{
			get
			{
				return this.m_migCtx;
			}
		}
		public ZaldeLixVer FromVersion
		{
			get
			{
				return this.m_fromVer;
			}
			set
			{
				this.m_fromVer = value;
			}
		}

		public ZaldeLixVer CurrentVersion
		{
			get
			{
				return this.m_curVer;
			}
			set
			{
				this.m_curVer = value;
			}
		}

		public AppLanguage CurrentLanguage
		{
			get
			{
				return this.m_curLan;
			}
			set
			{
				this.m_curLan = value;
			}
		}

		public string CurrentProduct
		{
			get
			{
				return m_curProduct;
			}
			set
			{
				m_curProduct = value;
			}
		}

		public IZwMigrateReporter Reporter
		{
			get
			{
				// Dereferences the context, so this is usable only after one of the initializers
				// has built it.
				return m_migCtx.LogMedia;
			}
		}
		public IMigratorFactory Factory
		{
			get
			{
				return this.m_migFactory;
			}
		}

        public AppOperation Operation
        {
            get
            {
                return this.m_appOpr;
            }
            set
            {
                this.m_appOpr = value;
            }
        }
		internal IMigratorGUI MigratorGUI
		{
			get
			{
				// A created form is cached, but the null result for silent operations is not, so
				// each access repeats the switch.
				if (this.m_userInterface == null)
				{
					switch (this.Operation)
					{
						// Export and Import share one dialog whose Purpose selects the direction.
						// They load the migration manager first, which can throw when ZwMigMgr.dll
						// or its factory is missing.
						case AppOperation.Export:
						case AppOperation.Import:
							this.LoadMigMgr();
							this.m_userInterface = new frmIEDialog();
							this.m_userInterface.Purpose = this.Operation;
							break;
						case AppOperation.Migrate:
							this.m_userInterface = new frmMigrate(this.m_migCtx);
							break;
                        // Silent operations have no form, and Run turns the null into a usage
                        // error.
                        case AppOperation.SilentExport:
                        case AppOperation.SilentImport:
                        case AppOperation.Compare:
                            return null;
						default:
                            throw new InvalidOperationException("unrecognized operation");                            
					  
                    }
				}
				return this.m_userInterface;
			}
		}

		public Manager ResourceMgr
		{
			get
			{
				return Manager.Instance();
			}
		}

		public string ProductFullDisplayName
		{
			get
			{
				if (MigrateContext != null)
				{
					return MigrateContext.CurrentDisplayName;
				}
				else
				{
					return string.Empty;
				}
			}
		}

        public bool IsSilentMode
        {
            get
            {
                // Any AppOperation whose numeric value lies between SilentExport and Compare
                // counts as silent, so this depends on the enum's declaration order.
                return Operation >= AppOperation.SilentExport &&
                    Operation <= AppOperation.Compare;
            }
        }

        public int FeedbackHandle
        {
            get
            {
                return m_feedbackHandl;
            }
            set
            {
                m_feedbackHandl = value;
            }
        }
		#endregion

		#region public running fun
		/// <summary>
		/// run migrator silently
		/// </summary>
        public void RunSilently()
        {
            try
            {
                // Registry sync flags become the context's MigrationConfig before any operation.
                // When the context was never built, the resulting exception is posted as
                // sException.
                this.MigrateContext.MigrationConfig = GetSyncCustomSttingItemsFlag();

                switch (this.Operation)
                {
                    case AppOperation.SilentExport:
                        this.LoadMigMgr();
                        this.SilentExport();
                        break;
                    case AppOperation.SilentImport:
                        this.LoadMigMgr();
                        this.SilentImport();
                        break;
                    // Compare does not load the migration manager; it only judges pack and local
                    // evidence.
                    case AppOperation.Compare:
                        this.SilentCompare();
                        break;
                    default:
                        break;
                }
            }
            catch (Exception)
            {
                // Every exception from the operations ends here as one sException message, so
                // callers only see the code.
                SilentFeedback(SilentCallResult.sUnused, SilentCallResult.sException);
            }
        }
		/// <summary>
		/// run migrator in GUI mode
		/// </summary>
		public void Run()
		{
			// Null here means a silent operation; an unrecognized operation throws from the getter
			// instead.
			if( this.MigratorGUI == null)
			{
				throw new ApplicationRuntimeError("please run WelroVex.exe with '-i', '-e' or 'm' parameter.");
			}

			System.Windows.Forms.Form frmMainRun = this.MigratorGUI as System.Windows.Forms.Form;
			if (frmMainRun == null)
				throw new ApplicationRuntimeError("unexpected GUI object");
			Application.Run(frmMainRun);
		}
		#endregion

		#region miginterface
		/// <summary>
		/// get the name of migmrg creator by version
		/// </summary>
		protected string GetMigratorMgrFactoryNameOfCurrentVersion()
		{
			// 2012 to 2013 SP2 share the unsuffixed factory name; later versions append their
			// registry name, e.g. "ZwMigMgr.MigratorManagerFactory" plus
			// sVersionRegNames[version]. CurrentVersion itself and anything above are rejected.
			if (this.m_curVer >= ZaldeLixVer.ZALDELIX_PLUS_2012 &&
				this.m_curVer <= ZaldeLixVer.ZALDELIX_PLUS_2013_SP2)
			{
				return "ZwMigMgr.MigratorManagerFactory";
			}
			if (this.m_curVer >= ZaldeLixVer.ZALDELIX_PLUS_2014 &&
				this.m_curVer < ZaldeLixVer.CurrentVersion)
			{
				return
					"ZwMigMgr.MigratorManagerFactory" +
					MigrateVersioning.sVersionRegNames[(int)this.m_curVer];
			}
			throw new ApplicationConfigException("unsupported version");
		}

		/// <summary>
		/// load the ZwMigMgr.dll assembly
		/// </summary>
		public void LoadMigMgr()
		{
			// Loads once; later calls return at once because the manager field is checked first.
			if (this.m_migMgr != null)
				return;
			//get current location of WelroVex.exe
			string curExeModPath = Assembly.GetExecutingAssembly().Location;
            if (string.IsNullOrEmpty(curExeModPath))
            {
                throw new FileNotExistsException(GetType().FullName, "LoadMigMgr",
                    string.Format(this.ResourceMgr.GetString("MissingFileX"), "ZwMigMgr.dll"));
            }
			//directory holding ZwMigMgr.dll
			string curSubModPath = Path.GetDirectoryName(curExeModPath);
            if (string.IsNullOrEmpty(curSubModPath))
            {
                throw new FileNotExistsException(GetType().FullName, "LoadMigMgr",
                    string.Format(this.ResourceMgr.GetString("MissingFileX"), "ZwMigMgr.dll"));
            }
			string sts = curSubModPath;
            // The DLL must sit in the same folder as the executing assembly, and the path is built
            // by concatenation after trimming trailing backslashes.
            string zcsMigMgrFilePath = sts.TrimEnd('\\') + @"\ZwMigMgr.dll";
			if(!File.Exists(zcsMigMgrFilePath))
			{
                throw new FileNotExistsException(GetType().FullName, "LoadMigMgr",
                    string.Format(this.ResourceMgr.GetString("MissingFileX"), "ZwMigMgr.dll"));
            }
            this.m_migMgrAssembly = Assembly.LoadFile(zcsMigMgrFilePath);
            if (null == this.m_migMgrAssembly)
            {
                throw new ZwBase.AssemblyException(GetType().FullName, "LoadMigMgr",
                string.Format(this.ResourceMgr.GetString("FailToLoadFileX"), "ZwMigMgr.dll"));
            }

            // Throws ApplicationConfigException for unsupported versions before any instance is
            // created.
            string factoryName = this.GetMigratorMgrFactoryNameOfCurrentVersion();
            // CreateInstance returns null when the factory type name is absent from the assembly.
            // This and a wrong-type object both report FailToLoadFileX.
            object factoryObj = this.m_migMgrAssembly.CreateInstance(factoryName);
            if (null == factoryObj)
            {
                throw new ZwBase.AssemblyException(GetType().FullName, "LoadMigMgr",
                    string.Format(this.ResourceMgr.GetString("FailToLoadFileX"), "ZwMigMgr.dll"));
            }
            m_migFactory = factoryObj as IMigratorFactory;
            if (null == m_migFactory)
            {
                throw new ZwBase.AssemblyException(GetType().FullName, "LoadMigMgr",
                    string.Format(this.ResourceMgr.GetString("FailToLoadFileX"), "ZwMigMgr.dll"));
            }
		}

		public string PackPath
		{
			get
			{
				// Each read while the path is empty opens a dialog again. Silent operations get
				// null from GetPackFilePathFromUser, so they need PackPath set beforehand.
				if (string.IsNullOrEmpty(this.m_packPath))
					this.m_packPath = this.GetPackFilePathFromUser();
				return this.m_packPath;
			}
			set
			{
				this.m_packPath = value;
			}
		}
		/// <summary>
		/// get the pack file path from the user
		/// </summary>
		/// <returns>file path</returns>
		public string GetPackFilePathFromUser()
		{
            switch (this.Operation)
            {
                case AppOperation.Import:
                    return GetSourcePackFileName();
                case AppOperation.Export:
                    return GetPackFileName();
            }

            // Every operation other than Import and Export yields null, without any dialog.
            return null;
		}
		private string GetPackFileName()
		{
			ZaldeLixMigrateContext.BasicProductInfo bpi = this.m_migCtx.ZaldeLixProductInfo(this.m_curVer, this.m_curLan);
			// Uses the same missing-install rule as initialization: fatal only for "ZALDELIX".
			if (null == bpi &&  this.CurrentProduct.Equals("ZALDELIX", StringComparison.CurrentCultureIgnoreCase))
			{
                throw new ApplicationConfigException(
                    string.Format(this.ResourceMgr.GetString("ProductNotInstalled"),
                    MigrateVersioning.sVersionDispNames[(int)this.m_curVer], this.m_curLan));
			}

			string productName = (null != bpi) ? bpi.displayName : this.CurrentProduct;
			SaveFileDialog fileDlg = new SaveFileDialog();
			fileDlg.FileName = "";
			fileDlg.OverwritePrompt = true;
			fileDlg.RestoreDirectory = true;
			fileDlg.Title = "WelroVex export";
			// Replaces the empty name set above with the formatted default, e.g.
			// "Foo_Custom_Config_Package.zip".
			fileDlg.FileName = string.Format(sDefaultExportFileName, productName);
			fileDlg.DefaultExt = ".zip";
			fileDlg.Filter = "ZIP files (.zip)|*.zip";
			
			// Cancelling returns null, which leaves PackPath empty so the next read asks again.
			if (DialogResult.OK == fileDlg.ShowDialog())
			{
				return fileDlg.FileName;
			}
			return null;
		}
		private string GetSourcePackFileName()
		{
			OpenFileDialog fileDlg = new OpenFileDialog();
			fileDlg.FileName = "";
			fileDlg.RestoreDirectory = true;
			fileDlg.Title = "WelroVex import";
			fileDlg.DefaultExt = ".zip";
			fileDlg.Filter = "ZIP files (.zip)|*.zip";
			fileDlg.Multiselect = false;

			if (DialogResult.OK == fileDlg.ShowDialog())
			{
				return fileDlg.FileName;
			}
			return null;
		}
		#endregion
		#region IDisposable Members

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		protected virtual void Dispose(bool disposing)
		{
			// Only the registry profiles are owned and released here; the field is nulled so a
			// second call does nothing.
			if (disposing)
			{
				if (null != m_regProfiles)
				{
					m_regProfiles.Dispose();
					m_regProfiles = null;
				}
			}
		}

		#endregion

        /// <summary>
        /// Reads the DWORD "SyncCustomSettingItems" under HKCU\&lt;user-config ref entry&gt;\Config
        /// and casts it to FileType. A missing entry, key or value, or any exception such as a
        /// non-integer value, gives FileType.Unkown. The number is not checked against FileType's
        /// members.
        /// </summary>
        protected FileType GetSyncCustomSttingItemsFlag()
        {
            string cfgEntry = this.MigrateContext.ZaldeLixProductSettingUserConfigRegistryRefEntry(this.CurrentVersion, this.CurrentLanguage);

            if (string.IsNullOrEmpty(cfgEntry))
                return FileType.Unkown;

            cfgEntry = cfgEntry + "\\Config";
            try
            {
                using (RegistryKey cfgKey = Registry.CurrentUser.OpenSubKey(cfgEntry, false))
                {
                    if (null == cfgKey)
                        return FileType.Unkown;

                    object tmpObj = cfgKey.GetValue("SyncCustomSettingItems");
                    if (null == tmpObj)
                        return FileType.Unkown;

                    int flg = (int)tmpObj;
                    return (FileType)flg;
                }
            }
            catch (Exception)
            {
            }

            return FileType.Unkown;
        }
        #region silent mode functions

        protected void SilentExport()
        {
            // Saves the registry-derived flags, exports with FileType.All, and restores them
            // afterwards. If PackSilently throws, the restore is skipped and RunSilently posts
            // sException. ExportSilently stays true after the call.
            FileType bdFile = this.MigrateContext.MigrationConfig;
            this.MigrateContext.MigrationConfig = FileType.All;
            this.MigrateContext.ExportSilently = true;
            

            SilentOperation so = new SilentOperation(this.PackPath, this.LocalEvidenceXMLFilePath);
            so.PackSilently();
            this.MigrateContext.MigrationConfig = bdFile;
        }


        protected void SilentImport()
        {
            SilentOperation so = new SilentOperation(this.PackPath, this.LocalEvidenceXMLFilePath);
            so.DistributeSilently();
        }

        protected void SilentCompare()
        {
            try
            {
                // Two policies are given in order: pack file existence, then local evidence
                // compared with the pack using the profile registry entry and the sync flags.
                List<ILCCPolicy> policyList = new List<ILCCPolicy>();
                policyList.Add(new ZCSFileExistsPolicy(PackPath));
                policyList.Add(new LocalEvidencePolicy(LocalEvidenceXMLFilePath, PackPath,
                    this.MigrateContext.ZaldeLixProductProfileRegistryEntry(this.CurrentVersion, this.CurrentLanguage),
                    this.MigrateContext.MigrationConfig));

                Justice trier = new Justice(policyList);
                eLCCResult result = trier.Adjudge();
                int feedbackRst = SilentCallResult.sUnused;
                // LocalWin gives 7, CloudWin 8, NotSure 10 and CloudBroken 6. Any other verdict is
                // treated as equal and gives 9.
                switch (result)
                {
                    case eLCCResult.LocalWin:
                        feedbackRst = SilentCallResult.sLocalIsNewer;
                        break;
                    case eLCCResult.CloudWin:
                        feedbackRst = SilentCallResult.sCloudIsNewer;
                        break;
                    case eLCCResult.NotSure:
                        feedbackRst = SilentCallResult.sNotSure;
                        break;
                    case eLCCResult.CloudBroken:
                        feedbackRst = SilentCallResult.sCloudFileBroken;
                        break;
                    default:
                        feedbackRst = SilentCallResult.sEqual;
                        break;
                }

                SilentFeedback(SilentCallResult.sUnused, feedbackRst);
            }
            catch (Exception)
            {
                SilentFeedback(SilentCallResult.sUnused, SilentCallResult.sException);
            }
        }

        #endregion

        #region silent compare

        protected string LocalEvidenceXMLFilePath
        {
            get
            {
                // The true argument is passed through as SupportPath's third parameter.
                string storageLocation = this.MigrateContext.SupportPath(
                    this.MigrateContext.CurrentVersion, 
                    this.MigrateContext.CurrentLanguage, 
                    true);

                // An empty result means no evidence file path, and the policies receive an empty
                // string.
                if(string.IsNullOrEmpty(storageLocation))
                {
                    return string.Empty;
                }

                // Joined by plain concatenation with no separator added between folder and file
                // name.
                return storageLocation + sLocalEvidenceXMLName;
            }
        }

        private static readonly string sLocalEvidenceXMLName = "zcsstatexml.evd";
        #endregion
    }
}
