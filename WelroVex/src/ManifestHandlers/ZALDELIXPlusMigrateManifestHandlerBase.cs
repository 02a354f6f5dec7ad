/*
 * Maps XML paths found while reading a migration manifest to the handlers that migrate them, for
 * profile-setting migrations into the current version. A subclass's InitializeHandlers registers
 * per-path handlers through AddElmBeginHandler and AddElmLineHandler. A manifest reader then asks
 * BeginElementHandler or ElementLineHandler for each element's path. The lookup runs through the
 * configured IXMLPathComparer, and the defaults passed to the constructor are returned when
 * nothing matches. The protected static XMLPaths and search-pattern arrays are shared constants
 * for subclasses. The two callback properties forward to the ProgressService if one was supplied.
 */
using System.Collections.Generic;
using System.Linq;
using ZwBase;
using ZalraTia;

namespace WelroVex.ManifestHandlers
{
    /// <summary>
    /// This class is IMigrateManifestHandler implementations for the migration-stepping 
    /// of ZaldeLix+ from other version ZaldeLix+ and other revision Caden to present repesent version of ZaldeLix+.
    /// </summary>
    public abstract class ZALDELIXPlusMigrateManifestHandlerBase : IMigrateManifestHandler
    {
        /// <summary>
        /// Handlers for an element's opening, keyed by path; key equality for duplicate checks
        /// comes from ZwRegProfilePathComparer, set in the constructor.
        /// </summary>
        private Dictionary<XMLPath, MigrateManifastReader.ManifastItemHandler> m_beginHandlers;

        /// <summary>
        /// Handlers for element lines, keyed and deduplicated the same way as the begin handlers.
        /// </summary>
        private Dictionary<XMLPath, MigrateManifastReader.ManifastItemHandler> m_elmHandlers;

        /// <summary>
        /// Decides which registered path matches an element path in the two handler lookups, so
        /// matching can differ from the dictionaries' own key equality used when adding.
        /// </summary>
        private IXMLPathComparer m_xpathComparer;

        /// <summary>
        /// Fallback for begin lookups; the constructor stores it unchecked, so it may be null, in
        /// which case the manifest reader runs its own DefaultHandler.
        /// </summary>
        private MigrateManifastReader.ManifastItemHandler m_defaultBeginHandler;

        /// <summary>
        /// Fallback for element-line lookups, with the same null behaviour as the begin fallback.
        /// </summary>
        private MigrateManifastReader.ManifastItemHandler m_defaultElmHandler;

        /// <summary>
        /// May be null; the callback properties below then read as null and ignore assignments.
        /// </summary>
        private ProgressService m_prService;

        #region known XMLPaths for processing single profile XMLs

        /// <summary>
        /// Keys inside a single exported profile XML, all rooted at Profiles\Default; subclasses
        /// pass them to the Add…Handler methods to attach path-specific migration.
        /// </summary>
        protected static XMLPath m_MenuFilePath = new XMLPath(@"Profiles\Default\CommonSettings\MenuFile");

        protected static XMLPath m_LogFilePath = new XMLPath(@"Profiles\Default\ApplicationSettings\LogFilePath");

        protected static XMLPath m_AutoSavePath = new XMLPath(@"Profiles\Default\ApplicationSettings\SaveFilePath");

        protected static XMLPath m_XrefPath = new XMLPath(@"Profiles\Default\ApplicationSettings\Xref");

        protected static XMLPath m_DCTCUSTPath = new XMLPath(@"Profiles\Default\ApplicationSettings\DCTCUST");

        protected static XMLPath m_ZaldeLixLogFilePath = new XMLPath(@"Profiles\Default\Config\ZWCADLOGFILE");

        protected static XMLPath m_ColorBookPath = new XMLPath(@"Profiles\Default\Config\ColorBookLocation");

        protected static XMLPath m_PlotConfigPath = new XMLPath(@"Profiles\Default\Config\PLCFGDIR");

        protected static XMLPath m_PMPPath = new XMLPath(@"Profiles\Default\Config\PLTARGETDIR");

        protected static XMLPath m_PlotLogPath = new XMLPath(@"Profiles\Default\Config\PlotLogPath");

        protected static XMLPath m_PrintStylePath = new XMLPath(@"Profiles\Default\Config\PLSTYDIR");

        protected static XMLPath m_PlotToFilePath = new XMLPath(@"Profiles\Default\Config\PlotToFile Location");

        protected static XMLPath m_ProfileStoragePath = new XMLPath(@"Profiles\Default\Config\ProfileStorage");

        protected static XMLPath m_RegisteredToolsPath = new XMLPath(@"Profiles\Default\Config\RegisteredToolsPath");

        protected static XMLPath m_TemplatePath = new XMLPath(@"Profiles\Default\Config\Template");

        protected static XMLPath m_ToolPalettePath = new XMLPath(@"Profiles\Default\Config\ToolPalettePath");

        protected static XMLPath m_SearchPathPath = new XMLPath(@"Profiles\Default\Config\ZALDELIX");

        protected static XMLPath m_MenuLoadPath = new XMLPath(@"Profiles\Default\Menus");

        protected static XMLPath m_FontMapPath = new XMLPath(@"Profiles\Default\ApplicationSettings\FONTMAP");

        protected static XMLPath m_StartupPath = new XMLPath(@"Profiles\Default\UserInterfaceSettings\Appload\Startup");

        protected static XMLPath m_PlogStampPath = new XMLPath(@"Profiles\Default\UserInterfaceSettings\Plot Stamp\PSPFilename");

        protected static XMLPath m_CUIXPath = new XMLPath(@"Profiles\Default\CommonSettings\MainCuiFile");

        protected static XMLPath m_HelpPath = new XMLPath(@"Profiles\Default\Config\ZWCADHELP");

        protected static XMLPath m_ApploadHistoryPath = new XMLPath(@"Profiles\Default\UserInterfaceSettings\Appload\History");

        protected static XMLPath m_PlotSpoolerPath = new XMLPath(@"Profiles\Default\CommonSettings\PlotSpoolerDirectory");

        protected static XMLPath m_TempPrefixPath = new XMLPath(@"Profiles\Default\CommonSettings\TEMPPREFIX");

        protected static XMLPath m_AppLoadMainDlgPath = new XMLPath(@"Profiles\Default\UserInterfaceSettings\Appload\MainDialog");

        protected static XMLPath m_MlnStyleInitPath = new XMLPath(@"Profiles\Default\UserInterfaceSettings\SaveMultiLineStyle\InitialDirectory");

        protected static XMLPath m_DwgFileDlgInitPath = new XMLPath(@"Profiles\Default\UserInterfaceSettings\DrawingPathDlg\InitialDirectory");

        protected static XMLPath m_SelectFileInitPath = new XMLPath(@"Profiles\Default\UserInterfaceSettings\Select File\InitialDirectory");

        protected static XMLPath m_LoadFileDlgInitPath = new XMLPath(@"Profiles\Default\UserInterfaceSettings\LoadLtypeFileDialog\InitialDirectory");

        protected static XMLPath m_RibbonUIFilePath = new XMLPath(@"Profiles\Default\CommonSettings\RibbonUIFile");

        protected static XMLPath m_ImageCacheSearchPath = new XMLPath(@"Profiles\Default\Config\RICacheSearchPath");

        protected static XMLPath m_ImageCachePath = new XMLPath(@"Profiles\Default\Config\RICachePath");

        protected static XMLPath m_AppPlusFilePath = new XMLPath(@"Profiles\Default\CommonSettings\AppPlusFile");
        #endregion known XMLPaths for processing single profile XMLs

        #region known XMLPaths for processing UserConfig.xml

        /// <summary>
        /// Same idea as above, but rooted at UserConfig for the user configuration XML rather than
        /// a profile.
        /// </summary>
        protected static XMLPath m_UserConfigProfileStoragePath = new XMLPath(@"UserConfig\Config\ProfileStorage");

        #endregion known XMLPaths for processing UserConfig.xml

        #region constant string definitions

        /// <summary>
        /// Wildcard patterns of the form "*.ext", one array per kind of support file.
        /// </summary>
        protected static readonly string[] sPrintStyleSearchExts = { "*.ctb", "*.stb" };

        protected static readonly string[] sToolPaletteSearchExts = { "*.png", "*.jpg", "*.bmp", "*.gif", "*.tif", "*.tiff" };

        protected static readonly string[] sFontShapeSearchExts = { "*.shx", "*.shp" };

        protected static readonly string[] sMenuResSearchExts = { "*.ico", "*.bmp" };

        protected static readonly string[] sPatternSearchExts = { "*.pat" };

        protected static readonly string[] sLinetypeSearchExts = { "*.lin" };

        protected static readonly string[] sMLinetypeSearchExts = { "*.mln" };

        /// <summary>
        /// Unlike the arrays above, these are bare extensions with a leading dot and no wildcard.
        /// </summary>
        protected static readonly string[] sMenuLoadExts = { ".mnu", ".mns", ".dll", ".mnl" };

        #endregion constant string definitions

        #region constructors

        //It is a sub-class implemented method, 
        //using to initialize event handlers for migrate manifast loader
        public abstract void InitializeHandlers();

        /// <summary>
        /// Version being migrated to, supplied by each concrete handler.
        /// </summary>
        public abstract ZaldeLixVer CurrentVersion { get; }

        /// <summary>
        /// Version being migrated from, supplied by each concrete handler.
        /// </summary>
        public abstract ZaldeLixVer FromVersion { get; }

        /// <summary>
        /// Leaves both handler tables empty; registration happens later through InitializeHandlers.
        /// </summary>
        public ZALDELIXPlusMigrateManifestHandlerBase(IXMLPathComparer comparer, ProgressService ProgressSvc, 
                                                   MigrateManifastReader.ManifastItemHandler hBegin,
                                                   MigrateManifastReader.ManifastItemHandler hLine)
        {
            m_prService = ProgressSvc;
            m_beginHandlers = new Dictionary<XMLPath, MigrateManifastReader.ManifastItemHandler>(new ZwRegProfilePathComparer());
            m_elmHandlers = new Dictionary<XMLPath, MigrateManifastReader.ManifastItemHandler>(new ZwRegProfilePathComparer());
            // A null comparer is replaced with DefaultXMLPathComparer, so the lookups never need
            // to check it.
            if (comparer == null)
                m_xpathComparer = new DefaultXMLPathComparer();
            else
                m_xpathComparer = comparer;

            m_defaultBeginHandler = hBegin;
            m_defaultElmHandler = hLine;
        }

        #endregion constructors

        /// <summary>
        /// Ignores a null path, a null handler, or a path already present, so the first
        /// registration for a path wins. Registering m_MenuFilePath twice keeps the first handler
        /// and drops the second without an error.
        /// </summary>
        public void AddElmBeginHandler(XMLPath xpath, MigrateManifastReader.ManifastItemHandler handler)
        {
            if (xpath == null || handler == null || m_beginHandlers.ContainsKey(xpath))
                return;

            m_beginHandlers.Add(xpath, handler);
        }

        /// <summary>
        /// Same rules as AddElmBeginHandler, applied to the element-line table.
        /// </summary>
        public void AddElmLineHandler(XMLPath xpath, MigrateManifastReader.ManifastItemHandler handler)
        {
            if (xpath == null || handler == null || m_elmHandlers.ContainsKey(xpath))
                return;

            m_elmHandlers.Add(xpath, handler);
        }

        /// <summary>
        /// Returns the handler FindHandler picks for xPath from the begin table, or
        /// DefaultBeginElementHandler when the path is null or nothing matches.
        /// </summary>
        public virtual MigrateManifastReader.ManifastItemHandler BeginElementHandler(XMLPath xPath)
        {
            if (xPath == null || m_beginHandlers == null)
                return DefaultBeginElementHandler;

            var handler = m_xpathComparer.FindHandler(m_beginHandlers, xPath);
            if (handler != null)
                return handler;

            return DefaultBeginElementHandler;
        }

        /// <summary>
        /// Element-line counterpart of BeginElementHandler, falling back to
        /// DefaultElementLineHandler.
        /// </summary>
        public virtual MigrateManifastReader.ManifastItemHandler ElementLineHandler(XMLPath xPath)
        {
            if (xPath == null || m_elmHandlers == null)
                return DefaultElementLineHandler;

            var handler = m_xpathComparer.FindHandler(m_elmHandlers, xPath);
            if (handler != null)
                return handler;

            return DefaultElementLineHandler;
        }

        public MigrateManifastReader.ManifastItemHandler DefaultBeginElementHandler
        {
            get { return m_defaultBeginHandler; }
        }

        public MigrateManifastReader.ManifastItemHandler DefaultElementLineHandler
        {
            get { return m_defaultElmHandler; }
        }

        /// <summary>
        /// Exposed to subclasses so they can report progress while handlers run.
        /// </summary>
        protected ProgressService ProgressSvc { get { return m_prService; }}

        /// <summary>
        /// Forwards to the progress service's ProcedureInfoCallback; with no service, the getter
        /// returns null and the setter has no effect.
        /// </summary>
        public DelegateCancelProcedure ProcedureInfoCallback
        {
            get 
            { 
                if (ProgressSvc != null)
                    return ProgressSvc.ProcedureInfoCallback;

                return null;
            }

            set 
            { 
                if (ProgressSvc != null)
                    ProgressSvc.ProcedureInfoCallback = value;
            }
        }

        /// <summary>
        /// Forwards to ProcedureDoneCallback with the same null-service behaviour as
        /// ProcedureInfoCallback.
        /// </summary>
        public DelegateMigrateDone ProcedureFinishedCallback
        {
            get {
                if (ProgressSvc != null)
                    return ProgressSvc.ProcedureDoneCallback;

                return null;
            }

            set
            {
                if (ProgressSvc != null)
                    ProgressSvc.ProcedureDoneCallback = value;
            }
        }
    }
}
