/*
 * Builds the settings a configuration-migration tool needs for one installed product version and
 * language, and the base classes that pack those settings into an output stream.
 * ZaldeLixMigrateContext holds the chosen version, language, product name, migration flags and log
 * reporter. It scans the machine's uninstall registry entries for installed products and derives
 * registry keys and per-user folder paths from them. ZwAppConfigPackerBase runs a packing pass,
 * either inline or on a worker thread, calling abstract Begin, Build and End steps in a fixed
 * order and reporting progress through a ProgressService. ZwAppConfigZipFilePackerBase supplies a
 * SharpZipLib ZipOutputStream over a newly created file as the output.
 */
using System;
using System.IO;
using System.Reflection;
using ZwBase.Metadata;
using ClientContext = WelroVex.ZaldeLixMigrateContext;
using ICSharpCode.SharpZipLib.Zip.Compression;
using ICSharpCode.SharpZipLib.Zip;
using System.Threading;
using ZalraTia;

namespace WelroVex
{
    /// <summary>
    /// Caches its registry scans and folder lookups in instance fields and takes no locks, so one
    /// instance reflects the machine state at first use until ScanAllInstalledProduct(true) is
    /// called.
    /// </summary>
    public class ZaldeLixMigrateContext
    {
        /// <summary>
        /// Company segment of the roaming and local AppData folder paths. The registry root path
        /// writes the same text as a literal rather than reading this field, so changing one does
        /// not change the other.
        /// </summary>
        public static readonly string sZwCompanyName = "EVNOTEC";

        /// <summary>
        /// The smallest flag set. MigrationConfig ORs Default into every value it stores, so this
        /// flag is always present.
        /// </summary>
        private static readonly FileType sMinMigrateConfiguration = FileType.Default;
        /// <summary>
        /// Static readonly initializers run in textual order, so sMinMigrateConfiguration must stay
        /// declared above this one or it would be read as zero here. Only DefaultMigrateItem uses
        /// this set.
        /// </summary>
        private static readonly FileType sRecommandMigrateItem2012 = sMinMigrateConfiguration |
            FileType.Menu | 
            FileType.ToolPalette | 
            FileType.Linetype | 
            FileType.CmdAlias | FileType.DWGTemplate | FileType.FontReplaceMapping | FileType.PlotConfig|FileType.Pmp | FileType.PrintStyle | FileType.PlotStamp;

        public bool ExportSilently
        {
            get
            {
                return m_bExportSilently;
            }
            set
            {
                m_bExportSilently = value;
            }
        }

        /// <summary>
        /// construcgtor
        /// </summary>
        /// <param name="logMedia">the log media</param>
        /// <param name="curVer">the current ZALDELIX plus version</param>
        /// <param name="curLan">the current ZALDELIX plus language</param>
        public ZaldeLixMigrateContext(IZwMigrateReporter logMedia, 
            ZaldeLixVer curVer,AppLanguage curLan,
            string curProduct)
        {
            // Goes through the LogMedia setter, so a null reporter makes the constructor throw
            // InvalidOperationException before any other field is set.
            LogMedia = logMedia;
            m_curVer = curVer;
            m_curLan = curLan;
            m_curProduct = curProduct;
            // Resets the flags to Default only; callers widen them later through MigrationConfig
            // or DefaultMigrateItem.
            m_config = sMinMigrateConfiguration;
            // Must come after m_curVer is assigned, because the help file name is chosen from the
            // current version.
            InitializeHelpFileName();
        }

        public bool HasStartupItemMigrated
        {
            get
            {
                return m_bHasMigratedStartupItem;
            }
            set
            {
                m_bHasMigratedStartupItem = value;
            }
        }
        /// <summary>
        /// Returns the cached scan without rescanning the registry. The result may be null or empty
        /// when no product entry could be read.
        /// </summary>
        public BasicProductInfo[] InstalledProcucts
        {
            get { return ScanAllInstalledProduct(false); }
        }

        public string CurrentProduct
        {
            get { return m_curProduct; }
        }

        public ZaldeLixVer CurrentVersion
        {
            get
            {
                return m_curVer;
            }
        }

        public AppLanguage CurrentLanguage
        {
            get
            {
                return m_curLan;
            }
        }

        public string CurrentDisplayName
        {
            get
            {
                // First looks for an installed product whose version and language both equal the
                // current ones, and returns its registry display name.
                BasicProductInfo[] bpi = ScanAllInstalledProduct(false);
                if (bpi != null && bpi.Length > 0)
                {
                    foreach (BasicProductInfo b in bpi)
                    {
                        if (m_curVer == b.appVer && m_curLan == b.appLan)
                        {
                            return b.displayName;
                        }
                    }
                }
                // Otherwise builds a name from the version display name, indexed by the enum's
                // integer value, then a space, then the language display name. A version at or
                // outside Unkown and Later, or an unknown language, throws instead.
                if(CurrentVersion>ZaldeLixVer.Unkown
                    && CurrentVersion < ZaldeLixVer.Later
                    && CurrentLanguage != AppLanguage.unkown)
                {
                    return MigrateVersioning.sVersionDispNames[(int)CurrentVersion]
                    + " " + MigrateVersioning.MappingAppLanguateToDisplayName(CurrentLanguage);
                }
                throw new InvalidOperationException("unkown ZALDELIX+ version");
            }
        }

        public FileType MigrationConfig
        {
            get
            {
                return m_config;
            }
            set
            {
                // Default is forced on at every assignment. For example, setting Menu stores Menu
                // | Default, so Default can never be cleared.
                value |= FileType.Default;
                m_config = value;
            }
        }

        /// <summary>
        /// Never null once constructed: the constructor assigns through this setter, and the setter
        /// rejects null.
        /// </summary>
        public IZwMigrateReporter LogMedia
        {
            get
            {
                return m_logMedia;
            }
            set
            {
                if (value == null)
                {
                    throw new InvalidOperationException("you must specify a none nulled log media");
                }
                m_logMedia = value;
            }
        }

        public string CurrentWindowUserName
        {
            get
            {
                // Read from the environment once and cached for the life of the instance.
                if(m_curUserName==null)
                {
                    m_curUserName = Environment.UserName;
                }
                return m_curUserName;
            }
        }

        public string CurrentHelpFileName { get { return m_helpFileName; } }

        public ZwProfiles Profiles
        {
            get { return m_regProf; }
            set { m_regProf = value; }
        }

        /// <summary>
        /// Called once from the constructor; CurrentHelpFileName returns whatever this method
        /// stored.
        /// </summary>
        private void InitializeHelpFileName()
        {
            ZaldeLixVer ver = m_curVer;
            switch (ver)
            {
                case ZaldeLixVer.ZALDELIX_PLUS_2014:
                    m_helpFileName = "Customization_Guide.chm::/070000.htm";
                    return;
                default:
                    m_helpFileName = "Customization_Guide.chm::/070000.htm";
                    return;
            }
        }

        /// <summary>
        /// 以推荐迁移的选项进行配置
        /// </summary>
        /// <param name="ver"></param>
        public void DefaultMigrateItem(ZaldeLixVer ver)
        {
            // Only the plain 2012 release adds the recommended set. Every other version, including
            // the 2012 service packs, leaves the flags unchanged. The addition goes through
            // MigrationConfig, so Default stays set.
            switch(ver)
            {
                case ZaldeLixVer.ZALDELIX_PLUS_2012:
                    MigrationConfig |= sRecommandMigrateItem2012;
                    break;
            }

        }

        #region methodfunction about log and error handling
        public void FlushLogFile(string logFile)
        {
            if (m_logMedia != null)
            {
                m_logMedia.Flush(logFile);
            }
        }

        public void ResetLogRecord()
        {
            if (m_logMedia != null)
            {
                m_logMedia.ResetRecord();
            }
        }

        #endregion

        public FileType GetMigratableTypes(ZaldeLixVer ver, AppLanguage lan)
        {
            // Starts from All and narrows the set by version; the language argument does not
            // change the result. Any version not listed yields Unkown.
            FileType ft = FileType.All;
            switch(ver)
            {
                case ZaldeLixVer.ZALDELIX_PLUS_2012:
                case ZaldeLixVer.ZALDELIX_PLUS_2012_SP1:
                case ZaldeLixVer.ZALDELIX_PLUS_2012_SP2:
                    // The 2012 releases drop FontReplaceMapping and then fall through to share the 2013
                    // and 2014 return, so they get All minus FontReplaceMapping.
                    ft &= ~FileType.FontReplaceMapping;
                    goto case ZaldeLixVer.ZALDELIX_PLUS_2013;
                case ZaldeLixVer.ZALDELIX_PLUS_2013:
                case ZaldeLixVer.ZALDELIX_PLUS_2013_SP1:
                case ZaldeLixVer.ZALDELIX_PLUS_2013_SP2:
                case ZaldeLixVer.ZALDELIX_PLUS_2014:
                case ZaldeLixVer.ZALDELIX_PLUS_2014_SP1:
                case ZaldeLixVer.ZALDELIX_PLUS_2014_SP2:
                    return ft;
                default:
                    return FileType.Unkown;
            }
        }

        public BasicProductInfo ZaldeLixProductInfo(ZaldeLixVer ver, AppLanguage lan)
        {
            // Checks the version first, then searches the cached scan. Products are matched by
            // registry version name rather than by enum value, so two versions with equal
            // sVersionRegNames entries count as the same product. The first match in scan order
            // wins; null means nothing was scanned or nothing matched.
            CheckVersionSupported(ver);
            BasicProductInfo[] bpi = InstalledProcucts;
            if (bpi == null)
                return null;

            string regVer = MigrateVersioning.sVersionRegNames[(int)ver];
            foreach (BasicProductInfo b in bpi)
            {
                if (regVer == MigrateVersioning.sVersionRegNames[(int)b.appVer]
                    && (b.appLan == lan))
                {
                    return b;
                }
            }
            return null;
        }

        public BasicProductInfo ZaldeLixPlatformInfo(ZaldeLixVer ver, AppLanguage lan)
        {
            // Built once from the uninstall key of the platform GUID and cached. Later calls
            // return that first result whatever ver and lan they pass. A null result is not
            // cached, so a failed read is tried again on the next call.
            if (m_platformBpi == null)
            {
                string szPathRoot = ZaldeLixProductInfoRegistryEntry();
                m_platformBpi = CreateProductInfo(ver, lan, szPathRoot + ZaldeLixPlusProductId.s2015CoreGUID);
            }
            return m_platformBpi;
        }

        public string InstallerUserName(ZaldeLixVer ver, AppLanguage lan)
        {
            throw new Packers.ZwNotSupportedYetException("GetInstallUserName");
        }

        public string ZaldeLixProductInfoRegistryEntry()
        {
            // Registry.LocalMachine.Name is the hive name. On a 64-bit OS this yields
            // HKEY_LOCAL_MACHINE\SOFTWARE\Wow6432Node\Microsoft\Windows\CurrentVersion\Uninstall\,
            // and on 32-bit the same path without Wow6432Node. The trailing backslash lets product
            // ids be appended directly.
            string entry = Microsoft.Win32.Registry.LocalMachine.Name;
            entry += (@"\SOFTWARE\" + (Environment.Is64BitOperatingSystem ? @"Wow6432Node\" : "") + @"Microsoft\Windows\CurrentVersion\Uninstall\");
            return entry;
        }
        
        public string ZaldeLixProductRegistryRootEntry(ZaldeLixVer ver, AppLanguage lan)
        {
            CheckVersionSupported(ver);
            // The last key segment is the language name alone when the current product equals the
            // registry product name, compared case-insensitively. Otherwise it is product, colon,
            // language; for example, a product Foo with a language registering as en-US gives
            // Foo:en-US.
            string productName = (CurrentProduct.Equals(sRegistryProductName,
                StringComparison.CurrentCultureIgnoreCase)) ?
                RegistryNameOfAppLan(lan) : CurrentProduct + ":" + RegistryNameOfAppLan(lan);

            // Full path under HKEY_CURRENT_USER: Software, the company segment, the registry
            // product name, the version registry name, then the segment built above.
            return Microsoft.Win32.Registry.CurrentUser.Name + @"\Software\" +
                    "EVNOTEC\\" +
                    ZaldeLixMigrateContext.sRegistryProductName + @"\" +
                    MigrateVersioning.sVersionRegNames[(int)ver] + @"\" + productName;
        }

        public string ZaldeLixProductProfileRegistryEntry(ZaldeLixVer ver, AppLanguage lan)
        {
            CheckVersionSupported(ver);
            // Appends Profiles to the root key; ZaldeLixProductHelpFilePath reads beneath it.
            return ZaldeLixProductRegistryRootEntry(ver, lan) + @"\Profiles";
        }

        public string ZaldeLixProductHelpFilePath(ZaldeLixVer ver, AppLanguage lan)
        {
            CheckVersionSupported(ver);
            string regPath = ZaldeLixProductProfileRegistryEntry(ver,lan);
            // Reads the help path from Profiles\Default\Config. A missing key, a missing value, a
            // non-string value or any exception while opening or reading all give null, so callers
            // must test for null rather than catch.
            regPath += @"\Default\Config";
            try
            {
                using (Microsoft.Win32.RegistryKey key = ZwWinBase.SystemRegistry.OpenRegistry(regPath, true, false))
                {
                    if (key == null)
                    {
                        return null;
                    }
                    object o = key.GetValue("ZWCADHELP");
                    if (o == null)
                    {
                        return null;
                    }
                    return o as string;
                }
            }
            catch (Exception )
            {
            }
            return null;
        }

        public string ZaldeLixProductSettingRegistryEntry(ZaldeLixVer ver, AppLanguage lan)
        {
            CheckVersionSupported(ver);
            return ZaldeLixProductRegistryRootEntry(ver, lan) 
                + @"\Settings";
        }

        public string ZaldeLixProductSettingRegistryRefEntry(ZaldeLixVer ver, AppLanguage lan)
        {
            CheckVersionSupported(ver);
            string productName = (CurrentProduct.Equals(sRegistryProductName,
                StringComparison.CurrentCultureIgnoreCase)) ?
                RegistryNameOfAppLan(lan) : CurrentProduct + ":" + RegistryNameOfAppLan(lan);

            // Same key as ZaldeLixProductSettingRegistryEntry, but relative to the current-user
            // hive with no hive name prefix. The product segment is built the same way as in the
            // root entry.
            return @"Software\" +
                    "EVNOTEC\\" +
                    ZaldeLixMigrateContext.sRegistryProductName + @"\" +
                    MigrateVersioning.sVersionRegNames[(int)ver] + @"\" + productName + @"\Settings";
        }

        /// <summary>
        /// The absolute form here and the relative form below add the same UserConfig suffix, so
        /// both name the same key.
        /// </summary>
        public string ZaldeLixProductSettingUserConfigRegistryEntry(ZaldeLixVer ver, AppLanguage lan)
        {
            return ZaldeLixProductSettingRegistryEntry(ver, lan) + @"\UserConfig";
        }
        public string ZaldeLixProductSettingUserConfigRegistryRefEntry(ZaldeLixVer ver, AppLanguage lan)
        {
            return ZaldeLixProductSettingRegistryRefEntry(ver, lan) + @"\UserConfig";
        }

        public string ZaldeLixProductInstallPath(ZaldeLixVer ver, 
            AppLanguage lan, bool bWithEndSlash)
        {
            // ZaldeLixProductInfo checks the version, so this method does not repeat the check.
            BasicProductInfo bpi = ZaldeLixProductInfo(ver,lan);
            // Four cases. Product not found while the current product is the registry product:
            // null. Product found with an empty install path: null. Product not found for any
            // other current product: the directory of this assembly. Otherwise: the scanned
            // install path as stored.
            if (bpi == null)
            {
                if (CurrentProduct.Equals(sRegistryProductName,
                    StringComparison.CurrentCultureIgnoreCase))
                {
                    return null;
                }
            }
            else
            {
                if(string.IsNullOrEmpty(bpi.installPath))
                {
                    return null;
                }
            }
            string retVal=null;
            if (bpi==null)
            {
                retVal = Assembly.GetExecutingAssembly().Location;
                // GetDirectoryName drops the file name and TrimEnd removes any trailing backslash,
                // so only the bWithEndSlash flag decides how the path ends.
                retVal = Path.GetDirectoryName(retVal).TrimEnd('\\');
            }
            else
            {
                retVal = bpi.installPath;
            }
            if (string.IsNullOrEmpty(retVal))
                return null;
            if(!bWithEndSlash)
                return retVal;
            return retVal + @"\";
        }

        public string ZaldeLixProductFontPath(ZaldeLixVer ver, AppLanguage lan, bool bWithEndSlash)
        {
            CheckVersionSupported(ver);
            // Builds on the install path without its end slash and appends Fonts, adding a final
            // backslash only when asked.
            if (!bWithEndSlash)
            {
                return ZaldeLixProductInstallPath(ver,lan,false) + @"\" + "Fonts";
            }
            else
                return ZaldeLixProductInstallPath(ver, lan, false) + @"\" + @"Fonts\";
        }

        public string ZaldeLixConfigFilesRoot(ZaldeLixVer ver, AppLanguage lan, bool bWithEndSlash)
        {
            CheckVersionSupported(ver);
            // The roaming AppData folder is looked up once and cached, with forward slashes turned
            // into backslashes and trailing backslashes removed. An empty lookup is not cached, so
            // it is retried next time and this call returns null.
            if (String.IsNullOrEmpty(m_appDataRoaming))
            {
                m_appDataRoaming = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData,
                    Environment.SpecialFolderOption.None);
                if (String.IsNullOrEmpty(m_appDataRoaming))
                {
                    return null;
                }
                m_appDataRoaming = m_appDataRoaming.Replace('/', '\\').TrimEnd('\\');
            }

            // Layout is Roaming\company\product\version registry name\language, for example
            // ...\EVNOTEC\ZALDELIX\<ver>\en-US.
            string retVal = m_appDataRoaming + @"\"
                        + sZwCompanyName + @"\"
                        + CurrentProduct + @"\"
                        + MigrateVersioning.sVersionRegNames[(int)ver] + @"\"
                        + RegistryNameOfAppLan(lan);
            if (bWithEndSlash)
            {
                return retVal + @"\";
            }
            else
                return retVal;
        }


        /// <summary>
        /// Same layout as ZaldeLixConfigFilesRoot, but under the local, non-roaming AppData folder,
        /// which is looked up on first use and cached.
        /// </summary>
        public string ZaldeLixLocalConfigFilesRoot(ZaldeLixVer ver, AppLanguage lan, bool bWithEndSlash = false)
        {
            CheckVersionSupported(ver);
            if (m_appDataLocal == null)
            {
                m_appDataLocal = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData,
                    Environment.SpecialFolderOption.None);
                if (String.IsNullOrEmpty(m_appDataLocal))
                {
                    return null;
                }
                m_appDataLocal = m_appDataLocal.Replace('/', '\\').TrimEnd('\\');
            }

            string retVal = m_appDataLocal + @"\"
                        + sZwCompanyName + @"\"
                        + CurrentProduct + @"\"
                        + MigrateVersioning.sVersionRegNames[(int)ver] + @"\"
                        + RegistryNameOfAppLan(lan);
            if (bWithEndSlash)
            {
                return retVal + @"\";
            }
            else
                return retVal;
        }

        /// <summary>
        /// Support, Plotters and Printstyle all sit directly under ZaldeLixConfigFilesRoot for the
        /// same version and language.
        /// </summary>
        public string SupportPath(ZaldeLixVer ver, AppLanguage lan, bool bWithEndSlash = false)
        {
            CheckVersionSupported(ver);
            if (!bWithEndSlash)
            {
                return ZaldeLixConfigFilesRoot(ver, lan, false) + @"\" + "Support";
            }
            else
                return ZaldeLixConfigFilesRoot(ver, lan, false) + @"\" + @"Support\";
        }

        public string PlottersPath(ZaldeLixVer ver, AppLanguage lan, bool bWithEndSlash = false)
        {
            CheckVersionSupported(ver);
            if (!bWithEndSlash)
            {
                return ZaldeLixConfigFilesRoot(ver, lan,false) + @"\" + "Plotters";
            }
            else
                return ZaldeLixConfigFilesRoot(ver, lan, false) + @"\" + @"Plotters\";
        }

        public string PmpPath(ZaldeLixVer ver, AppLanguage lan, bool bWithEndSlash = false)
        {
            // Has no version check of its own; PlottersPath performs it. The result is
            // Plotters\PMP Files, with an optional end slash.
            string s1 = PlottersPath(ver,lan,false) + @"\" + "PMP Files";
            if (bWithEndSlash)
                s1 = s1 + @"\";
            return s1;
        }

        public string PrintstylePath(ZaldeLixVer ver, AppLanguage lan, bool bWithEndSlash = false)
        {
            CheckVersionSupported(ver);
            if (!bWithEndSlash)
            {
                return ZaldeLixConfigFilesRoot(ver, lan, false) + @"\" + "Printstyle";
            }
            else
                return ZaldeLixConfigFilesRoot(ver, lan, false) + @"\" + @"Printstyle\";
        }

        public string CommandAliasFileName(ZaldeLixVer ver, AppLanguage lan)
        {
            CheckVersionSupported(ver);
            // The alias file sits in the Support folder; SupportPath repeats the version check.
            return SupportPath(ver, lan, false) + @"\" + "zaldelix.pgp";
        }

        protected void CheckVersionSupported(ZaldeLixVer ver)
        {
            // Versions before ZALDELIX_2011 or after ZALDELIX_PLUS_2014_SP2 are handed to the
            // feature-plan check under a feature key, together with this type and method name for
            // reporting. Versions in that range return without any call.
            if (ver < ZaldeLixVer.ZALDELIX_2011)
                ZwBase.Metadata.Utility.ThrowIfCheckFeaturesPlansFail(Assembly.GetExecutingAssembly(), "EalierVersionSupport",
                    GetType().FullName, "CheckVersionSupported");
            if (ver > ZaldeLixVer.ZALDELIX_PLUS_2014_SP2)
                ZwBase.Metadata.Utility.ThrowIfCheckFeaturesPlansFail(Assembly.GetExecutingAssembly(), "LaterVersionSupport",
                        GetType().FullName, "CheckVersionSupported");
        }

        protected BasicProductInfo CreateProductInfo(ZaldeLixVer v, AppLanguage lan, string regPath)
        {
            // Uses the same supported range as CheckVersionSupported, but returns null instead of
            // consulting feature plans.
            if (v < ZaldeLixVer.ZALDELIX_2011||v>ZaldeLixVer.ZALDELIX_PLUS_2014_SP2)
                return null;
            try
            {
                using (Microsoft.Win32.RegistryKey rk
                    = ZwWinBase.SystemRegistry.OpenRegistry(regPath, true, false))
                {
                    if (rk == null)
                        return null;
                    BasicProductInfo classical = new BasicProductInfo(v, lan);
                    // Prefers the product's own full-name value and falls back to the standard
                    // uninstall DisplayName when that value is missing or empty.
                    classical.displayName = rk.GetValue("ZaldelixFullName") as string;
                    if (string.IsNullOrEmpty(classical.displayName))
                    {
                        classical.displayName = rk.GetValue("DisplayName") as string;
                    }
                    classical.displayVersion = rk.GetValue("DisplayVersion") as string;
                    classical.installPath = rk.GetValue("InstallLocation") as string;
                    // When the uninstall entry has no install location, the directory of the
                    // executing assembly is used instead, with backslashes trimmed from both ends.
                    if (string.IsNullOrEmpty(classical.installPath))
                    {
                        Assembly assem1 = Assembly.GetExecutingAssembly();
                        if ((Assembly)null != assem1)
                        {
                            string filePath = assem1.Location;
                            if (!string.IsNullOrEmpty(filePath))
                            {
                                classical.installPath = Path.GetDirectoryName(filePath);
                                classical.installPath = classical.installPath.Trim('\\');
                            }
                        }
                    }
                    return classical;
                }
            }
            catch (Exception )
            {
            }
            // Any exception while opening or reading the key is swallowed and reported as null,
            // the same as a missing key.
            return null;
        }

        protected void ScanProduct(ZaldeLixVer v, AppLanguage lan, string regPath)
        {
            // The list is created on the first call even when the read fails. After a scan that
            // tried at least one entry, the cache is non-null though possibly empty, and
            // ScanAllInstalledProduct(false) will not rescan.
            if (m_installedProducts == null)
            {
                m_installedProducts = new System.Collections.Generic.List<BasicProductInfo>();
            }
            BasicProductInfo bpi = CreateProductInfo(v, lan, regPath);
            if (bpi != null)
            {
                m_installedProducts.Add(bpi);
            }
        }

        public BasicProductInfo[] ScanAllInstalledProduct(bool bRescan)
        {
            // With bRescan false, a cached list comes back as a fresh array copy, so callers
            // cannot change the cache. With true, the cache is dropped and the registry is read
            // again.
            if (bRescan)
            {
                m_installedProducts = null;
            }
            else if (m_installedProducts != null)
            {
                return m_installedProducts.ToArray();
            }
            Array arLans = Enum.GetValues(typeof(AppLanguage));
            string szPathRoot = ZaldeLixProductInfoRegistryEntry();
            if (string.IsNullOrEmpty(szPathRoot))
            {
                return null;
            }
            System.Collections.Generic.Dictionary<string, int> dict
                = new System.Collections.Generic.Dictionary<string, int>();
            foreach (AppLanguage lan in arLans)
            {
                if (lan == AppLanguage.unkown)
                    continue;
                // Walks every defined version strictly between Unkown and Later; Enum.IsDefined
                // skips any integer gaps in the enum.
                for(int v=(int)ZaldeLixVer.Unkown+1;v<(int)ZaldeLixVer.Later;v++)
                {
                    if (Enum.IsDefined(typeof(ZaldeLixVer), v) == false)
                        continue;
                    string entry = ZaldeLixPlusProductId.ProductID((ZaldeLixVer)v,lan);
                    if (string.IsNullOrEmpty(entry))
                        continue;
                    // Several version and language pairs can map to the same product id. Only the
                    // first pair in enumeration order is read, so no uninstall key is scanned or
                    // listed twice.
                    if (dict.ContainsKey(entry))
                        continue;
                    dict.Add(entry, 0);
                    ScanProduct((ZaldeLixVer)v, lan, szPathRoot + entry);
                }
            }
            dict.Clear();
            dict = null;
            // Null when no pair produced a product id, because ScanProduct never ran and the list
            // was never created.
            return m_installedProducts==null
                ?null:m_installedProducts.ToArray();
        }
        
        public string[] SearchFiles(string path, string searchPattern, SearchOption so)
        {
            // Wraps Directory.GetFiles and converts failures into this program's exceptions.
            // Access denial becomes ZwDirectoryUnauthorizedAccessException, a missing directory or
            // an over-long path becomes ZwDirectoryNotExistsException, and anything else becomes
            // SystemExceptionCarrier holding the original exception.
            try
            {
                return System.IO.Directory.GetFiles(path, searchPattern, so);
            }
            catch (System.UnauthorizedAccessException )
            {
                throw new Packers.ZwDirectoryUnauthorizedAccessException(path);
            }
            catch (System.IO.DirectoryNotFoundException )
            {
                throw new Packers.ZwDirectoryNotExistsException(path);
            }
            catch (System.IO.PathTooLongException )
            {
                throw new Packers.ZwDirectoryNotExistsException(path);
            }
            catch (System.Exception ex)
            {
                throw new ZwBase.SystemExceptionCarrier(this.GetType().FullName,"SearchFiles",
                    default(ZwBase.FaultLevel),ex);
            }

        }

        protected string RegistryNameOfAppLan(AppLanguage lan)
        {
            if (lan == AppLanguage.unkown)
                throw new ZwBase.LogicalException(GetType().FullName, "RegistryNameOfAppLan", "unknown language");
            // Uses the enum member name with underscores replaced by hyphens, so a member named
            // en_US would give en-US. The unkown member throws LogicalException instead.
            string s = ((Enum)lan).ToString();
            return s.Replace('_', '-');
        }

        #region conf data members 
        /// <summary>
        /// Initial value only; the constructor and the MigrationConfig setter replace it.
        /// </summary>
        private FileType m_config = FileType.Default;
        /// <summary>
        /// Cache for ZaldeLixPlatformInfo; filled by the first successful read.
        /// </summary>
        private BasicProductInfo m_platformBpi;

        /// <summary>
        /// Scan cache. It stays null until a scan tries at least one product entry, and
        /// ScanAllInstalledProduct hands out copies of it.
        /// </summary>
        private System.Collections.Generic.List<BasicProductInfo> m_installedProducts;
        private ZaldeLixVer m_curVer = ZaldeLixVer.Unkown;

        private AppLanguage m_curLan = AppLanguage.unkown;
        
        /// <summary>
        /// The constructor always overwrites this with its curProduct argument. Reading the static
        /// sRegistryProductName here works because static fields are initialized before any
        /// instance is built.
        /// </summary>
        private string m_curProduct = sRegistryProductName;

        private IZwMigrateReporter m_logMedia;

        private string m_curUserName;

        private ZwProfiles m_regProf;

        private bool m_bHasMigratedStartupItem;
        #endregion
        #region class sturcture BasicProductInfo
        /// <summary>
        /// Data for one installed product as read from an uninstall registry key by
        /// CreateProductInfo. ToString yields the display name, or an empty string when that is
        /// null.
        /// </summary>
        public class BasicProductInfo
        {
            public string installUser;
            public string installPath;
            public string displayVersion;
            public BasicProductInfo(ZaldeLixVer ver, AppLanguage lan)
            {
                appVer = ver;
                appLan = lan;
            }

            public string displayName = string.Empty;
            public ZaldeLixVer appVer = ZaldeLixVer.Unkown;
            public AppLanguage appLan = AppLanguage.unkown;
            public override string ToString()
            {
                if (displayName == null)
                {
                    return string.Empty;
                }
                else
                {
                    return displayName;
                }
            }
        }
        #endregion
        private static readonly string sRegistryProductName = "ZALDELIX";
        
        /// <summary>
        /// Cache for the roaming AppData folder used by ZaldeLixConfigFilesRoot.
        /// </summary>
        private string m_appDataRoaming;

        private string m_appDataLocal;

        private string m_helpFileName;
        private bool m_bExportSilently;
    }

    namespace Packers
    {
        /// <summary>
        /// packup per version and language
        /// </summary>
        [ZwBase.Metadata.ProgramInfo("PatSmith", "0.1")]
        public abstract class ZwAppConfigPackerBase : IZwAppConfigPacker, IDisposable
        {
            /// <summary>
            /// Worker for multithreaded runs. It is non-null from Packup until GetPackResult
            /// collects the result or AbortPacking clears it.
            /// </summary>
            private ZwThreadWorker m_workThread;

            /// <summary>
            /// Defaults to true, so the constructor without bUseMT packs on a worker thread.
            /// </summary>
            private bool m_bUseMT = true;

            private ZaldeLixMigrateContext m_migCtx;//indicate the product who to backup

            /// <summary>
            /// Owned by the packer: the MediaStream setter closes and disposes the previous stream
            /// before taking a new one.
            /// </summary>
            protected System.IO.Stream m_media;

            /// <summary>
            /// Created lazily by DirectoryInfo and released in Dispose.
            /// </summary>
            protected ZalraTia.Document m_DirInfo;
            private ProgressService m_prService;

            /// <summary>
            /// 65,536 bytes, used as the buffer size of every ZipOutputStream created here.
            /// </summary>
            public static readonly int sBufferSize = 1024 * 64;//use for ZipStream

            public abstract ZaldeLixVer Version //get version of Export tools
            {
                get;
            }

            public abstract int CompressLevel
            {
                get;
                set;
            }

            public ZwAppConfigPackerBase(ZaldeLixMigrateContext ctx, ProgressService prService)
            {
                m_migCtx = ctx;
                m_prService = prService;
            }

            public ZwAppConfigPackerBase(ZaldeLixMigrateContext ctx, bool bUseMT, ProgressService prService)
            {
                m_migCtx = ctx;
                UseMultithread = bUseMT;
                m_prService = prService;
            }

            /// <summary>
            /// the current app language
            /// </summary>
            public AppLanguage Language
            {
                get
                {
                    return MigrateContext.CurrentLanguage;
                }
            }

            /// <summary>
            /// the v to backup
            /// </summary>
            public ZaldeLixMigrateContext MigrateContext
            {
                get
                {
                    return m_migCtx;
                }
            }

            public Stream MediaStream
            {
                get
                {
                    return m_media;
                }
                set
                {
                    // A replacement stream must be non-null and writable; otherwise
                    // InvalidOperationException is thrown and the current stream is kept.
                    if (value == null || value.CanWrite == false)
                    {
                        throw new InvalidOperationException("output stream is null or can not be written");
                    }
                    if (m_media != null)
                    {
                        m_media.Close();
                        m_media.Dispose();
                        m_media = null;
                    }
                    m_media = value;
                }
            
            }

            public virtual ZalraTia.Document DirectoryInfo
            {
                get
                {
                    // Created on first access with a ZalraTiaWin.ValidatorFactory and kept until
                    // Dispose.
                    if (m_DirInfo == null)
                    {
                        m_DirInfo = new ZalraTia.Document(new ZalraTiaWin.ValidatorFactory());
                    }
                    return m_DirInfo;
                }
            }

            public DelegateCancelProcedure ProcedureInfoCallback
            {
                get
                {
                    // Both callbacks live on the progress service. With no service, the getters
                    // return null and the setters do nothing.
                    if (m_prService != null)
                    {
                        return m_prService.ProcedureInfoCallback;
                    }
                    return null;
                }

                set
                {
                    if(m_prService!=null)
                    {
                        m_prService.ProcedureInfoCallback = value;
                    }
                }
            }
            public DelegateMigrateDone ProcedureFinishedCallback
            {
                get
                {
                    if (m_prService != null)
                    {
                        return m_prService.ProcedureDoneCallback;
                    }
                    return null;
                }
                set
                {
                    if (m_prService != null)
                    {
                        m_prService.ProcedureDoneCallback = value;
                    }
                }
            }

            protected ProgressService ProgressSvc
            {
                get { return m_prService; }
            }

            public bool UseMultithread
            {
                get
                {
                    return m_bUseMT;
                }
                set
                {
                    m_bUseMT = value;
                }

            }
            private bool IsThreadWorking()
            {
                // True only while a worker exists and reports that it is still running. A finished
                // worker that has not yet been collected counts as not working.
                return (m_workThread != null && m_workThread.IsWorking());
            }

            public void AbortPacking()
            {
                // Only a running worker is aborted. The reference is cleared at once, so a later
                // GetPackResult sees no worker and returns Unkown rather than Cancel.
                if (IsThreadWorking())
                {
                    m_workThread.Abort();
                    m_workThread = null;
                }
            }

            protected bool DeliverMsgAndRollbackWhenCancel(string msg, int percent, bool bInterrupted)
            {
                // When the progress callback asks to cancel, runs CancelCleanup and returns true;
                // callers stop packing on true.
                if (DeliverMsgAndAskIfCancel(msg, percent, bInterrupted))
                {
                    CancelCleanup();
                    return true;
                }
                return false;
            }

            /// <summary>
            /// return true to abort
            /// </summary>
            protected bool DeliverMsgAndAskIfCancel(string msg, int percent, bool bInterrupted)
            {
                // With no callback there is no way to cancel, so packing always continues.
                if (ProcedureInfoCallback == null)
                {
                    return false;
                }
                return ProcedureInfoCallback(msg, percent, bInterrupted);
            }

            protected void CancelCleanup()
            {
                // Ends the output through EndPacking when a media stream exists, then sends a
                // final Canceled message at 0 percent flagged as interrupted. The answer to that
                // message is ignored.
                if (MediaStream != null)//末尾
                {
                    EndPacking();
                }
                DeliverMsgAndAskIfCancel("Canceled", 0, true);
            }

            public MigResult Packup()
            {
                // In multithreaded mode, Succeed only means the worker started, and Busy means one
                // is already running; the real outcome comes from GetPackResult. Inline mode
                // returns SubPackup's result and lets its exceptions reach the caller.
                if (UseMultithread)
                {
                    if (IsThreadWorking())
                    { return MigResult.Busy; }
                    m_workThread = ZwThreadWorker.Start(ThreadingDelegate, new ThreadParam(this));
                    return MigResult.Succeed;
                }
                else
                {
                    return SubPackup();
                }
            }
            /// <summary>
            /// Carries the packer into the worker and the result and message back out. m_result
            /// starts as Error, so a run that never sets it reads as failed.
            /// </summary>
            protected class ThreadParam
            {
                public ZwAppConfigPackerBase m_packer;
                public MigResult m_result = MigResult.Error;
                public string m_threadMsg = "Fine";
                public ThreadParam(ZwAppConfigPackerBase packer)
                {
                    m_packer = packer;
                }
            }
            private static void ThreadingDelegate(object obj)
            {
                if (obj == null)
                    return;

                ThreadParam param = obj as ThreadParam;
                if (param == null)
                    return;
                if (param.m_packer == null)
                {
                    param.m_threadMsg = "null packer object";
                    return;
                }
                // On an exception the output is ended, the message saved, the result set to Error
                // and the finish callback told. A successful run reports through SubPackup's own
                // finish callback. Nothing is rethrown to the worker.
                try
                {
                    param.m_result = param.m_packer.SubPackup();
                }
                catch (ZwBase.ZwException e)
                {
                    param.m_packer.EndPacking();
                    param.m_threadMsg = e.Message;
                    param.m_result = MigResult.Error;
                    if (param.m_packer.ProcedureFinishedCallback != null)
                    {
                        param.m_packer.ProcedureFinishedCallback(param.m_threadMsg, MigResult.Error);
                    }
                }
                catch (System.Exception e)
                {
                    param.m_packer.EndPacking();
                    param.m_threadMsg = e.Message;
                    param.m_result = MigResult.Error;
                    if (param.m_packer.ProcedureFinishedCallback != null)
                    {
                        param.m_packer.ProcedureFinishedCallback(param.m_threadMsg, MigResult.Error);
                    }
                }
                
            }

            public MigResult GetPackResult(TimeSpan timeOut)
            {
                if (IsThreadWorking())
                {
                    // While the worker runs, waits up to timeOut. If it finishes in time, the
                    // result is returned and the worker cleared; otherwise Busy is returned and
                    // the worker is kept for another call.
                    if (m_workThread.Wait(timeOut))
                    {
                        ThreadParam param = m_workThread.Parameter as ThreadParam;
                        if (param == null)
                        {
                            throw new ZwBase.LogicalException(this.GetType().FullName,
                                "GetPackResult", "null thread parameter");
                        }
                        m_workThread = null;
                        return param.m_result;
                    }
                    else
                    {
                        //not yet finished
                        return MigResult.Busy;
                    }
                }
                else
                {
                    // A worker that has already stopped is collected here. Its stored result is
                    // returned, or Cancel if the thread state shows it was aborted. With no worker
                    // at all, as after an inline run, the answer is Unkown.
                    if (m_workThread != null)
                    {
                        ThreadParam param = m_workThread.Parameter as ThreadParam;
                        if (param == null)
                        {
                            throw new ZwBase.LogicalException(this.GetType().FullName,
                                "GetPackResult", "null thread parameter");
                        }
                        MigResult val = param.m_result;
                        if (m_workThread.ThreadState.HasFlag(System.Threading.ThreadState.Aborted))
                        {
                            val = MigResult.Cancel;
                        }
                        m_workThread = null;//reset for is pack working checking
                        return val;
                    }
                    return MigResult.Unkown;
                }
            }

            /// <summary>
            /// packup file data and directory info xml to stream
            /// </summary>
            public virtual MigResult SubPackup()
            {
                // Reads the flags once at the start, so changes to MigrationConfig during a run do
                // not affect it.
                FileType config = MigrateContext.MigrationConfig;

                // Order matters: BeginPacking prepares the output, the selected Build steps write
                // into it, and EndPacking closes it before success is reported. An exception from
                // any step skips the rest of this method.
                BeginPacking();

                if (config.HasFlag(FileType.ProfileRegistry))
                {
                    BuildProfileRegistryDir();
                }
                if (config.HasFlag(FileType.CmdAlias))
                {
                    BuildCmdAliasDir();
                }
                if (config.HasFlag(FileType.Other))
                {
                    BuildAdditionalDir();
                }
                EndPacking();//关闭流,写底部
                if (ProcedureFinishedCallback != null)
                {
                    ProcedureFinishedCallback("Finished!", MigResult.Succeed);
                }
                return MigResult.Succeed;
            }
            //packup actions implemented by derived class
            protected abstract void BeginPacking();
            protected abstract void BuildProfileRegistryDir();
            protected abstract void BuildCmdAliasDir();
            protected abstract void BuildDirectoryInfoDir();
            protected abstract void BuildAdditionalDir();
            protected abstract void EndPacking();

            public void Dispose()
            {
                Dispose(true);
                System.GC.SuppressFinalize(this);
            }

            /// <summary>
            /// Releases only the directory document. The media and zip streams are closed by
            /// EndPacking or when they are replaced, not here.
            /// </summary>
            protected virtual void Dispose(bool disposing)
            {
                if (disposing)
                {
                    if (m_DirInfo != null)
                    {
                        m_DirInfo.Dispose();
                        m_DirInfo = null;
                    }
                }
            }

            #region handle ZwException and system exception
            public void HandleZwException(ZwBase.ZwException e)
            {
                if (e == null)
                    return;
                // Lets the exception notify the log reporter and decide. Only
                // RetryingAbortOperation stops packing, by throwing
                // ZwMigrateAbortPackingException; any other answer returns so the caller can carry
                // on.
                if (ZwBase.ExceptionResult.RetryingAbortOperation == e.Notify(MigrateContext.LogMedia))
                {
                    throw new ZwMigrateAbortPackingException();
                }
            }

            public void HandleSysException(System.Exception e)
            {
                if (e == null)
                    return;
                // ZwException instances are passed to HandleZwException. Every other exception is
                // recorded as an error on the log reporter and always aborts packing.
                ZwBase.ZwException ze = e as ZwBase.ZwException;

                if (ze != null)
                {
                    HandleZwException(ze);
                    return;
                }
                MigrateContext.LogMedia.RecordError(e.Message);
                throw new ZwMigrateAbortPackingException();
            }
            #endregion
        }


        public abstract class ZwAppConfigZipFilePackerBase : ZwAppConfigPackerBase
        {
            /// <summary>
            /// Wraps the media stream; a new one is created each time ZipFileName is set.
            /// </summary>
            private ZipOutputStream m_zipStream;
            /// <summary>
            /// Both constructors set ZipFileName, so constructing a packer creates the output file
            /// at once, before any packing call.
            /// </summary>
            public ZwAppConfigZipFilePackerBase(ZaldeLixMigrateContext ctx, string zipFileName, ProgressService prService)
                : base(ctx,prService)
            {
                ZipFileName = zipFileName;
            }
            public ZwAppConfigZipFilePackerBase(ZaldeLixMigrateContext ctx, bool bUseMT, string zipFileName, ProgressService prService)
                : base(ctx, bUseMT, prService)
            {
                ZipFileName = zipFileName;
            }

            public override int CompressLevel
            {
                get
                {
                    // Reading goes through ZipStream, which throws InvalidOperationException when
                    // no media stream has been set.
                    ZipOutputStream zipStream = ZipStream;
                    if (zipStream != null)
                    {
                        return zipStream.GetLevel();
                    }
                    return 0;
                }
                set
                {
                    ZipOutputStream zipStream = ZipStream;
                    if (zipStream != null)
                    {
                        // Values are clamped to the range 0 to 9 before SetLevel, so 12 becomes 9
                        // and -3 becomes 0.
                        if (value < 0)
                        {
                            value = 0;
                        }
                        if (value > 9)
                        {
                            value = 9;
                        }
                        zipStream.SetLevel(value);
                    }
                }
            }

            public ZipOutputStream ZipStream
            {
                get
                {
                    // Created on first use over the current media stream with a 64 KiB buffer,
                    // then reused.
                    if (m_zipStream == null)
                    {
                        if (MediaStream == null)
                        {
                            throw new InvalidOperationException("no output stream was specified");
                        }
                        m_zipStream = new ZipOutputStream(MediaStream, ZwAppConfigPackerBase.sBufferSize);
                    }
                    return m_zipStream;
                }
            }

            public string ZipFileName
            {
                set
                {
                    // Validates the path and resolves a relative one to absolute, then creates the
                    // file and makes it the media stream, which closes any earlier media. Finally
                    // it closes any earlier zip stream and wraps the new file in a fresh
                    // ZipOutputStream.
                    ZwWinBase.FileSystem.Path.ValidateFilePath(value);
                    string strFilePath = value;
                    if (ZwWinBase.FileSystem.Path.IsRelativePath(strFilePath))
                    {
                        strFilePath = ZwWinBase.FileSystem.Path.GetAbsolutePath(strFilePath);
                    }
                    FileStream fs = ZwWinBase.FileSystem.File.CreateFile(strFilePath);
                    MediaStream = fs;
                    if (m_zipStream != null)
                    {
                        m_zipStream.Close();
                    }
                    m_zipStream = new ZipOutputStream(fs, ZwAppConfigPackerBase.sBufferSize);
                }
            }

            /// <summary>
            /// Empty because the zip stream already exists once a constructor has set ZipFileName.
            /// </summary>
            protected override void BeginPacking()
            {
            }
            //end write file
            protected override void EndPacking()
            {
                // Closing the ZipOutputStream finishes the archive by writing its central
                // directory; no entries can be added after this.
                ZipStream.Close();
            }
        }
    }
}
