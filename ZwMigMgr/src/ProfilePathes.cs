/*
 * A table of XMLPath locations in the profile document. Each is a backslash-separated path under
 * "Profiles\\Default", naming a setting in CommonSettings, ApplicationSettings, Config or
 * UserInterfaceSettings. "Menus" is the one path with no further segment after it. The fields are
 * public static and not readonly, so any code can reassign them.
 */
using ZalraTia;

namespace ZwMigMgr
{
    static class ProfilePathes
    {
        /// <summary>
        /// The fully qualified ZalraTia.XMLPath used here and the bare XMLPath used further down
        /// name the same type through the using directive.
        /// </summary>
        public static ZalraTia.XMLPath sMenuFilePath = new ZalraTia.XMLPath("Profiles\\Default\\CommonSettings\\MenuFile");
        public static ZalraTia.XMLPath sLogFilePath = new ZalraTia.XMLPath("Profiles\\Default\\ApplicationSettings\\LogFilePath");
        public static ZalraTia.XMLPath sAutoSavePath = new ZalraTia.XMLPath("Profiles\\Default\\ApplicationSettings\\SaveFilePath");
        public static ZalraTia.XMLPath sXrefPath = new ZalraTia.XMLPath("Profiles\\Default\\ApplicationSettings\\Xref");
        public static ZalraTia.XMLPath sDCTCUSTPath = new ZalraTia.XMLPath("Profiles\\Default\\ApplicationSettings\\DCTCUST");

        public static ZalraTia.XMLPath sZaldeLixLogFilePath = new ZalraTia.XMLPath("Profiles\\Default\\Config\\ZWCADLOGFILE");
        public static ZalraTia.XMLPath sColorBookPath = new ZalraTia.XMLPath("Profiles\\Default\\Config\\ColorBookLocation");
        public static ZalraTia.XMLPath sPlotConfigPath = new ZalraTia.XMLPath("Profiles\\Default\\Config\\PLCFGDIR");
        public static ZalraTia.XMLPath sPMPPath = new ZalraTia.XMLPath("Profiles\\Default\\Config\\PLTARGETDIR");
        public static ZalraTia.XMLPath sPlotLogPath = new ZalraTia.XMLPath("Profiles\\Default\\Config\\PlotLogPath");
        public static ZalraTia.XMLPath sPrintStylePath = new ZalraTia.XMLPath("Profiles\\Default\\Config\\PLSTYDIR");
        /// <summary>
        /// Segments may contain spaces, as in "PlotToFile Location", so only the backslash
        /// separates path levels.
        /// </summary>
        public static ZalraTia.XMLPath sPlotToFilePath = new ZalraTia.XMLPath("Profiles\\Default\\Config\\PlotToFile Location");
        /// <summary>
        /// The last two segments, Config and ProfileStorage, match the registry key suffix and
        /// value name that PackLogic reads to locate the profile storage file.
        /// </summary>
        public static ZalraTia.XMLPath sProfileStoragePath = new ZalraTia.XMLPath("Profiles\\Default\\Config\\ProfileStorage");
        public static ZalraTia.XMLPath sRegisteredToolsPath = new ZalraTia.XMLPath("Profiles\\Default\\Config\\RegisteredToolsPath");
        public static ZalraTia.XMLPath sTemplatePath = new ZalraTia.XMLPath("Profiles\\Default\\Config\\Template");
        public static ZalraTia.XMLPath sToolPalettePath = new ZalraTia.XMLPath("Profiles\\Default\\Config\\ToolPalettePath");
        public static ZalraTia.XMLPath sSearchPathPath = new ZalraTia.XMLPath("Profiles\\Default\\Config\\ZALDELIX");

        /// <summary>
        /// This path stops directly under Default, with no settings group in between.
        /// </summary>
        public static ZalraTia.XMLPath sMenuLoadPath = new ZalraTia.XMLPath("Profiles\\Default\\Menus");

        public static ZalraTia.XMLPath sFontMapPath = new ZalraTia.XMLPath("Profiles\\Default\\ApplicationSettings\\FONTMAP");
        /// <summary>
        /// Startup, History and MainDialog below all share the "UserInterfaceSettings\\Appload"
        /// parent.
        /// </summary>
        public static ZalraTia.XMLPath sStartupPath = new ZalraTia.XMLPath("Profiles\\Default\\UserInterfaceSettings\\Appload\\Startup");

        /// <summary>
        /// "Plot Stamp" contains a space and is kept as a single segment.
        /// </summary>
        public static ZalraTia.XMLPath sPlogStampPath = new ZalraTia.XMLPath("Profiles\\Default\\UserInterfaceSettings\\Plot Stamp\\PSPFilename");

        public static ZalraTia.XMLPath sCUIXPath = new ZalraTia.XMLPath("Profiles\\Default\\CommonSettings\\MainCuiFile");

        public static ZalraTia.XMLPath sHelpPath = new ZalraTia.XMLPath("Profiles\\Default\\Config\\ZWCADHELP");
        
        public static XMLPath sApploadHistoryPath = new XMLPath("Profiles\\Default\\UserInterfaceSettings\\Appload\\History");

        public static XMLPath sPlotSpoolerPath = new XMLPath("Profiles\\Default\\CommonSettings\\PlotSpoolerDirectory");

        public static XMLPath sTempPrefixPath = new XMLPath("Profiles\\Default\\CommonSettings\\TEMPPREFIX");

        public static XMLPath sAppLoadMainDlgPath = new XMLPath("Profiles\\Default\\UserInterfaceSettings\\Appload\\MainDialog");

        /// <summary>
        /// The dialog paths below all end in "InitialDirectory", each under its own dialog segment.
        /// </summary>
        public static XMLPath sMlnStyleInitPath = new XMLPath("Profiles\\Default\\UserInterfaceSettings\\SaveMultiLineStyle\\InitialDirectory");

        public static XMLPath sDwgFileDlgInitPath = new XMLPath("Profiles\\Default\\UserInterfaceSettings\\DrawingPathDlg\\InitialDirectory");

        public static XMLPath sSelectFileInitPath = new XMLPath("Profiles\\Default\\UserInterfaceSettings\\Select File\\InitialDirectory");

        public static XMLPath sLoadFileDlgInitPath = new XMLPath("Profiles\\Default\\UserInterfaceSettings\\LoadLtypeFileDialog\\InitialDirectory");

        public static XMLPath sRibbonUIFilePath = new XMLPath("Profiles\\Default\\CommonSettings\\RibbonUIFile");

        /// <summary>
        /// The two RICache entries sit side by side in Config, one a search path and one a single
        /// path.
        /// </summary>
        public static XMLPath sImageCacheSearchPath = new XMLPath("Profiles\\Default\\Config\\RICacheSearchPath");
        public static XMLPath sImageCachePath = new XMLPath("Profiles\\Default\\Config\\RICachePath");

        public static XMLPath sAppPlusFilePath = new XMLPath("Profiles\\Default\\CommonSettings\\AppPlusFile");

        public static XMLPath sCustomIconsPathPath = new XMLPath("Profiles\\Default\\CommonSettings\\CustomIconsPath");

        public static XMLPath sEnterpriseCuiFilePath = new XMLPath("Profiles\\Default\\CommonSettings\\EnterpriseCuiFile");
    }

}
