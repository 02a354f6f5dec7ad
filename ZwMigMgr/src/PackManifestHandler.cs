/*
 * Packs the files named by a migration profile manifest into a zip stream and annotates the
 * manifest with what was packed. InitializeHandlers maps profile XML paths to handler methods, and
 * the base class calls them as matching elements are read. Most handlers split an element's
 * semicolon-separated value into child "Value" elements, then compress the named files, or the
 * files matching a pattern in the named folders, through the packer's ZipStream. Each packed file
 * gets a "File" child carrying its migrate method and file type. The FileHandled dictionary is
 * shared by all handlers, so a file packed once is skipped by every later handler. Errors go to
 * the packer's exception handlers rather than stopping the pass.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using WelroVex;
using static WelroVex.MigrateManifastReader;
using WelroVex.ManifestHandlers;
using WelroVex.Packers;
using ZalraTia;
using ZwBase;
using ZwWinBase;

namespace ZwMigMgr
{
    /// <summary>
    ///  default implementation of migration manifest handler for pack
    /// </summary>
    public class PackManifestHandler : ZALDELIXPlusMigrateManifestHandlerBase
    {
        #region member variables

        /// <summary>
        /// Supplies the zip stream, migrate context, version and language used by every handler,
        /// and receives all caught exceptions.
        /// </summary>
        private ZwAppConfigZipFilePackerBase m_packer;
        /// <summary>
        /// Created lazily by FileHandled. Keys are lower-cased file paths already packed by this
        /// instance; values are unused.
        /// </summary>
        private Dictionary<string, string> m_fileHandled = null;

        #endregion member variables

        #region initialization

        /// <summary>
        /// Passes a ProfileXMLPathComparer and the two no-op static handlers to the base class, and
        /// keeps the packer for the handlers to use.
        /// </summary>
        public PackManifestHandler(ZwAppConfigZipFilePackerBase packer, ProgressService ProgressSvc)
            : base(new ProfileXMLPathComparer(), ProgressSvc, DefaultBeginElmHandler, DefaultManifestHandler)
        {
            m_packer = packer;
        }

        #endregion initialization

        #region ThisWithIManifestHandler Member

        /// <summary>
        /// Reports the current version for both this property and FromVersion, so packing always
        /// reads a manifest of the running version.
        /// </summary>
        public override ZaldeLixVer CurrentVersion
        {
            get
            {
                return ZaldeLixVer.CurrentVersion;
            }
        }

        public override ZaldeLixVer FromVersion
        {
            get
            {
                return ZaldeLixVer.CurrentVersion;
            }
        }
        /// <summary>
        /// Gives derived handlers the packer passed to the constructor.
        /// </summary>
        protected ZwAppConfigZipFilePackerBase CurrentPacker
        {
            get
            {
                return m_packer;
            }
        }

        /// <summary>
        /// Given to the base constructor as the default begin-element handler; it does nothing, so
        /// elements with no registered path are left unchanged.
        /// </summary>
        protected static void DefaultBeginElmHandler(ZaldeLixMigrateContext ctx, Element elm, XMLPath xPath)
        {
        }

        /// <summary>
        /// Given to the base constructor as the default manifest handler; like the begin handler,
        /// it does nothing.
        /// </summary>
        protected static void DefaultManifestHandler(ZaldeLixMigrateContext ctx, Element elm, XMLPath xPath)
        {
        }

        /// <summary>
        /// Registers one handler per profile path. Line handlers receive an element whose Value
        /// holds the path list that the handler splits itself.
        /// </summary>
        public override void InitializeHandlers()
        {
            AddElmLineHandler(ProfilePathes.sMenuFilePath, new ManifastItemHandler(HandleMenuFilePacking));
            AddElmLineHandler(ProfilePathes.sDCTCUSTPath, new ManifastItemHandler(HandleDCTCUSTPathPacking));
            AddElmLineHandler(ProfilePathes.sPlotConfigPath, new ManifastItemHandler(HandlePlotConfigPacking));
            AddElmLineHandler(ProfilePathes.sPMPPath, new ManifastItemHandler(HandlePMPPacking));
            AddElmLineHandler(ProfilePathes.sPrintStylePath, new ManifastItemHandler(HandlePrintStylePacking));
            AddElmLineHandler(ProfilePathes.sProfileStoragePath, new ManifastItemHandler(HandleProfileStoragePacking));
            AddElmLineHandler(ProfilePathes.sRegisteredToolsPath, new ManifastItemHandler(HandleRegisteredToolsPacking));
            AddElmLineHandler(ProfilePathes.sTemplatePath, new ManifastItemHandler(HandleTemplatePacking));
            AddElmLineHandler(ProfilePathes.sToolPalettePath, new ManifastItemHandler(HandleToolPalettePacking));
            AddElmLineHandler(ProfilePathes.sSearchPathPath, new ManifastItemHandler(HandleSearchPathPacking));
            AddElmLineHandler(ProfilePathes.sFontMapPath, new ManifastItemHandler(HandleFontMapPacking));
            AddElmLineHandler(ProfilePathes.sPlogStampPath, new ManifastItemHandler(HandlePlotStampPacking));
            AddElmLineHandler(ProfilePathes.sCUIXPath, new ManifastItemHandler(HandleCUIXPacking));

            // These two are registered as begin handlers and, unlike the others, read the
            // element's existing children rather than splitting its Value.
            AddElmBeginHandler(ProfilePathes.sMenuLoadPath, new ManifastItemHandler(HandleMenuLoadPacking));
            AddElmBeginHandler(ProfilePathes.sStartupPath, new ManifastItemHandler(HandleStartupPacking));
        }

        #endregion

        /// <summary>
        /// Attribute name on each generated "Value" child that holds one split path;
        /// PackAndRecordFilesInPath reads its search folder from it.
        /// </summary>
        public static readonly string sSubValueAttName = "ParentValue";
        /// <summary>
        /// Extensions tried, in this order, for each menu group file by HandleMenuLoadPacking.
        /// </summary>
        public static readonly string[] sMnuExts = new string[] { ".mnu", ".mns", ".dll", ".mnl" };

        /// <summary>
        /// Lazily creates the dictionary, so it is never null for GetUnhandledFileName and
        /// RecordFileHandled.
        /// </summary>
        public Dictionary<string, string> FileHandled
        {
            get
            {
                if (m_fileHandled == null)
                {
                    m_fileHandled = new Dictionary<string, string>();
                }

                return m_fileHandled;
            }
        }
        /// <summary>
        /// Moves elm.Value into one "Value" child per distinct path and clears elm.Value. For
        /// "C:\A;c:\a;;D:\B;" the trim and split give four parts; after lower-casing, the empty
        /// part is dropped and the second "c:\a" is a duplicate, so two children remain, for "c:\a"
        /// and "d:\b" (after root-folder replacement).
        /// </summary>
        protected void SubValuelize(Element elm)
        {
            if (elm == null)
            {
                return;
            }

            if (!string.IsNullOrEmpty(elm.Value))
            {
                string strValue = elm.Value;
                // The value is cleared before the children are added, so the element's text no
                // longer holds the list once its parts exist as children.
                elm.Value = null;

                // Trimming the outer semicolons first keeps a leading or trailing ';' from making
                // an empty first or last part; empty parts between two semicolons are still
                // produced and are skipped below.
                string[] sValues = strValue.Trim(new char[] { ';' }).Split(new char[] { ';' });

                if (sValues != null)
                {
                    var handled = new Dictionary<string, string>();

                    foreach (var sCurrent in sValues)
                    {
                        var strTemp = sCurrent.ToLower(System.Globalization.CultureInfo.CurrentUICulture);

                        if (!string.IsNullOrEmpty(strTemp))
                        {
                            // The root folder is replaced before the duplicate check, so two
                            // spellings that resolve to the same path give only one child.
                            strTemp = CommonLogic.ReplaceRoamalerRootFolder(m_packer.MigrateContext, m_packer.Version, m_packer.Language, strTemp);

                            // The handled dictionary is local to this call, so duplicates are
                            // removed only within one element's value, not across elements.
                            if (!string.IsNullOrEmpty(strTemp) && !handled.ContainsKey(strTemp))
                            {
                                Dictionary<string, string> attributs = new Dictionary<string, string>();
                                attributs.Add(PackManifestHandler.sSubValueAttName, strTemp);
                                elm.Doc.AddElement("Value", null, null, attributs, null, elm);
                                handled.Add(strTemp, null);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gets the name of the subvalueunpacked file.
        /// </summary>
        /// <param name="file">The subvaluefile.</param>
        /// <returns></returns>
        protected string GetUnhandledFileName(string file)
        {
            // Returns the lower-cased path if it passes validation and is not yet in FileHandled;
            // returns null for empty input, already packed files, or any exception, which is
            // passed to the packer.
            if (string.IsNullOrEmpty(file)) return null;

            try
            {
                ZwWinBase.FileSystem.Path.ValidateFilePath(file);

                // Lower-casing matches the form of the FileHandled keys, so the lookup ignores
                // case; callers then pack and record this lower-cased form.
                file = file.ToLower(System.Globalization.CultureInfo.CurrentUICulture);

                if (FileHandled.ContainsKey(file)) return null;

                return file;
            }
            catch (Exception ex)
            {
                m_packer.HandleSysException(ex);
            }

            return null;
        }

        /// <summary>
        /// Records the subvaluefile handled.
        /// </summary>
        /// <param name="file">The subvaluefile.</param>
        protected void RecordFileHandled(string file)
        {
            // Dictionary.Add throws on a duplicate key, so recording the same file twice is sent
            // to HandleSysException instead of being ignored.
            if (string.IsNullOrEmpty(file)) return;

            try
            {
                FileHandled.Add(file, null);
            }
            catch (Exception ex)
            {
                m_packer.HandleSysException(ex);
            }
        }

        /// <summary>
        /// Adds the elmfilestruct.
        /// </summary>
        /// <param name="elm">The element.</param>
        /// <param name="method">The method.</param>
        /// <param name="ft">The ft.</param>
        /// <param name="fileName">The name of the file.</param>
        protected void AddFileElement(Element elm, MigrateMethod method, FileType ft, string fileName)
        {
            if (elm == null) return;

            Dictionary<string, string> attributs = new Dictionary<string, string>();
            attributs.Add(MigrateConstant.sMigrateMethodName, method.ToString());
            attributs.Add(MigrateConstant.sSourceDataTypeName, ft.ToString());

            elm.Doc.AddElement("File", null, null, attributs, fileName, elm);
        }

        /// <summary>
        /// Packs the recordfiles in path.
        /// </summary>
        /// <param name="elm">The element.</param>
        /// <param name="fileType">The file search pattern.</param>
        /// <param name="ft">The ft.</param>
        protected void PackAndRecordFilesInPath(Element elm, string fileType, FileType ft)
        {
            // Searches only the top folder; use the four-argument overload to search subfolders.
            PackAndRecordFilesInPath(elm, fileType, ft, SearchOption.TopDirectoryOnly);
        }
        protected void PackAndRecordFilesInPath(Element elm, string fileType, FileType ft, SearchOption so)
        {
            // Returns without packing when the element has no ParentValue attribute; otherwise the
            // attribute value is the folder to search.
            if (elm == null || elm.Attributs == null || !elm.Attributs.ContainsKey(PackManifestHandler.sSubValueAttName))
                return;

            PackAndRecordFilesInPath(elm, elm.Attributs[PackManifestHandler.sSubValueAttName], fileType, ft, so);
        }

        /// <summary>
        /// Resolves searchPath, finds the files matching fileType, and for each file not yet
        /// handled compresses it into the zip, records it, and adds a Cover "File" child to elm.
        /// </summary>
        protected void PackAndRecordFilesInPath(Element elm, string searchPath, string fileType, FileType ft, SearchOption so)
        {
            if (string.IsNullOrEmpty(searchPath)) return;

            string[] strFiles = null;

            try
            {
                // A failure here or in the search is passed to the packer and ends the call with
                // nothing packed.
                searchPath = CommonLogic.ReplaceRoamalerRootFolder(m_packer.MigrateContext, m_packer.Version, m_packer.Language, searchPath);
                if (string.IsNullOrEmpty(searchPath)) return;

                strFiles = m_packer.MigrateContext.SearchFiles(searchPath, fileType, so);
                if (strFiles == null) return;
            }
            catch (Exception ex)
            {
                m_packer.HandleSysException(ex);
                return;
            }

            string strValidFile;

            foreach (string strFile in strFiles)
            {
                // Null means the name is invalid or was already packed by this or another handler,
                // so the file is skipped.
                strValidFile = GetUnhandledFileName(strFile);

                if (strValidFile != null)
                {
                    // record file migrated
                    try
                    {
                        // The entry name is the full lower-cased path, so the zip keeps each file
                        // under its source location.
                        DirectBinaryFileZipCompresser zipCompresser = new DirectBinaryFileZipCompresser(m_packer.ZipStream, strValidFile);
                        zipCompresser.FileName = strValidFile;
                        zipCompresser.EntryName = strValidFile;
                        zipCompresser.Compress();
                    }
                    catch (Exception ex)
                    {
                        m_packer.HandleSysException(ex);
                        // A file that fails to compress is neither recorded nor listed, so a later
                        // handler may try it again.
                        continue;
                    }

                    // Recording only after Compress returns keeps FileHandled limited to files
                    // that reached the zip.
                    RecordFileHandled(strValidFile);
                    AddFileElement(elm, MigrateMethod.Cover, ft, strValidFile);
                }
            }
        }

        /// <summary>
        /// Packs the main menu's .mnu, .mns and .dll files, built from the first path in the
        /// element's value taken as a base name without extension.
        /// </summary>
        protected void HandleMenuFilePacking(ZaldeLixMigrateContext ctx, Element elm, XMLPath path)
        {
            if (ctx == null || elm == null) return;

            // Each handler first checks its file type in MigrationConfig and returns at once when
            // that type is not selected.
            if (!ctx.MigrationConfig.HasFlag(FileType.Menu)) return;

            string strMnuFile = elm.Value;

            if (string.IsNullOrEmpty(strMnuFile))
            {
                ctx.LogMedia.RecordEvent("menu file was not specified");
                return;
            }

            base.ProgressSvc.Notify("Packing menu files...");

            // Takes the menu base name from the first child that SubValuelize makes. All found
            // files are listed under the first child only.
            SubValuelize(elm);

            if (elm.SubElements.Count <= 0) return;

            Element subElm = elm.SubElements.ElementAt(0).Value;
            // For a value "c:\m\menu;c:\other", the base name is "c:\m\menu", giving
            // "c:\m\menu.mnu", "c:\m\menu.mns" and "c:\m\menu.dll".
            strMnuFile = subElm.Attributs[PackManifestHandler.sSubValueAttName];

            //the main .mnu file 
            string strValidFile;
            DirectBinaryFileZipCompresser zipCompresser = null;

            try
            {
                // File.Exists returns false for a null path, so a .mnu or .dll that is already
                // handled or invalid is skipped by the check below.
                strValidFile = GetUnhandledFileName(strMnuFile + ".mnu");

                // One compressor is built for the first file packed and then reused for the others
                // by resetting FileName and EntryName. The .mns file is not checked for existence
                // first, so a missing one goes to the catch blocks and stops the file after it.
                if (System.IO.File.Exists(strValidFile) && !string.IsNullOrEmpty(strValidFile))
                {
                    zipCompresser = new DirectBinaryFileZipCompresser(m_packer.ZipStream, strValidFile);
                    zipCompresser.FileName = strValidFile;
                    zipCompresser.EntryName = strValidFile;
                    zipCompresser.Compress();

                    RecordFileHandled(strValidFile);
                    AddFileElement(subElm, MigrateMethod.Cover, FileType.Menu, strValidFile);
                }

                strValidFile = GetUnhandledFileName(strMnuFile + ".mns");

                if (!string.IsNullOrEmpty(strValidFile))
                {
                    if (zipCompresser == null) zipCompresser = new DirectBinaryFileZipCompresser(m_packer.ZipStream, strValidFile);
                    zipCompresser.FileName = strValidFile;
                    zipCompresser.EntryName = strValidFile;
                    zipCompresser.Compress();

                    RecordFileHandled(strValidFile);
                    AddFileElement(subElm, MigrateMethod.Cover, FileType.Menu, strValidFile);
                }

                strValidFile = GetUnhandledFileName(strMnuFile + ".dll");

                if (System.IO.File.Exists(strValidFile) && !string.IsNullOrEmpty(strValidFile))
                {
                    if (zipCompresser == null) zipCompresser = new DirectBinaryFileZipCompresser(m_packer.ZipStream, strValidFile);
                    zipCompresser.FileName = strValidFile;
                    zipCompresser.EntryName = strValidFile;
                    zipCompresser.Compress();

                    RecordFileHandled(strValidFile);
                    AddFileElement(subElm, MigrateMethod.Cover, FileType.Menu, strValidFile);
                }
            }
            catch (ZwException ex)
            {
                m_packer.HandleZwException(ex);
            }
            catch (Exception ex)
            {
                m_packer.HandleSysException(ex);
            }
        }

        /// <summary>
        /// Packs the top-level *.pc5 files of each folder listed in the element's value.
        /// </summary>
        protected void HandlePlotConfigPacking(ZaldeLixMigrateContext ctx, Element elm, XMLPath path)
        {
            if (ctx == null || elm == null) return;

            if (!ctx.MigrationConfig.HasFlag(FileType.PlotConfig)) return;

            base.ProgressSvc.Notify("Packing plotter config files...");

            if (string.IsNullOrEmpty(elm.Value))
            {
                ctx.LogMedia.RecordEvent("plotter path was not specified");
                return;
            }

            SubValuelize(elm);

            // Each split folder is searched separately; FileHandled keeps a file found through two
            // listed folders from being packed twice.
            if (elm.SubElements == null) return;

            foreach (KeyValuePair<string, Element> kvPair in elm.SubElements)
            {
                Element subElm = kvPair.Value;

                if (subElm != null && !string.IsNullOrEmpty(subElm.Attributs[PackManifestHandler.sSubValueAttName]))
                {
                    PackAndRecordFilesInPath(subElm, "*.pc5", FileType.PlotConfig);
                }
            }
        }

        /// <summary>
        /// Packs the top-level *.pmp files of each folder listed in the element's value, in the
        /// same way as the plotter config handler.
        /// </summary>
        protected void HandlePMPPacking(ZaldeLixMigrateContext ctx, Element elm, XMLPath path)
        {
            if (ctx == null || elm == null) return;

            if (!ctx.MigrationConfig.HasFlag(FileType.Pmp)) return;
            
            base.ProgressSvc.Notify("Packing PMP files...");

            if (string.IsNullOrEmpty(elm.Value))
            {
                ctx.LogMedia.RecordEvent("pmp file path was not specified");
                return;
            }

            SubValuelize(elm);

            if (elm.SubElements == null) return;

            foreach (KeyValuePair<string, Element> kvPair in elm.SubElements)
            {
                Element subElm = kvPair.Value;

                if (subElm != null && !string.IsNullOrEmpty(subElm.Attributs[PackManifestHandler.sSubValueAttName]))
                {
                    PackAndRecordFilesInPath(subElm, "*.pmp", FileType.Pmp);
                }
            }
        }

        /// <summary>
        /// Packs both *.ctb and *.stb files from each listed folder; the two patterns are searched
        /// one after the other, and all results go under the same child.
        /// </summary>
        protected void HandlePrintStylePacking(ZaldeLixMigrateContext ctx, Element elm, XMLPath path)
        {
            if (ctx == null || elm == null) return;

            if (!ctx.MigrationConfig.HasFlag(FileType.PrintStyle)) return;

            base.ProgressSvc.Notify("Packing print style files...");

            if (string.IsNullOrEmpty(elm.Value))
            {
                ctx.LogMedia.RecordEvent("print style file path was not specified");
                return;
            }

            SubValuelize(elm);

            if (elm.SubElements == null) return;

            foreach (KeyValuePair<string, Element> kvPair in elm.SubElements)
            {
                Element subElm = kvPair.Value;

                if (subElm != null && !string.IsNullOrEmpty(subElm.Attributs[PackManifestHandler.sSubValueAttName]))
                {
                    PackAndRecordFilesInPath(subElm, "*.ctb", FileType.PrintStyle);
                    PackAndRecordFilesInPath(subElm, "*.stb", FileType.PrintStyle);
                }
            }
        }

        /// <summary>
        /// Treats the first path in the element's value as a single file and packs it; any further
        /// paths in the value are split into children but not packed.
        /// </summary>
        protected void HandleProfileStoragePacking(ZaldeLixMigrateContext ctx, Element elm, XMLPath path)
        {
            if (ctx == null || elm == null) return;

            if (!ctx.MigrationConfig.HasFlag(FileType.ProfileStorage)) return;

            base.ProgressSvc.Notify("Packing profile storage files...");

            if (string.IsNullOrEmpty(elm.Value))
            {
                ctx.LogMedia.RecordEvent("profile storage file was not specified");
                return;
            }

            SubValuelize(elm);

            // The first child comes from SubValuelize, so it is the first non-empty, distinct path
            // of the original value.
            if (elm.SubElements.Count <= 0) return;

            Element subElm = elm.SubElements.ElementAt(0).Value;

            string strValidFile;
            DirectBinaryFileZipCompresser zipCompresser;

            try
            {
                // There is no existence check here, so a missing or unreadable file fails inside
                // the compressor and goes to the catch blocks.
                strValidFile = GetUnhandledFileName(subElm.Attributs[PackManifestHandler.sSubValueAttName]);

                if (!string.IsNullOrEmpty(strValidFile))
                {
                    zipCompresser = new DirectBinaryFileZipCompresser(m_packer.ZipStream, strValidFile);
                    zipCompresser.FileName = strValidFile;
                    zipCompresser.EntryName = strValidFile;
                    zipCompresser.Compress();

                    RecordFileHandled(strValidFile);
                    AddFileElement(subElm, MigrateMethod.Cover, FileType.ProfileStorage, strValidFile);
                }
            }
            catch (ZwException ex)
            {
                m_packer.HandleZwException(ex);
            }
            catch (Exception ex)
            {
                m_packer.HandleSysException(ex);
            }
        }

        /// <summary>
        /// Packs one plot stamp file named by the first path in the element's value, in the same
        /// way as the profile storage handler.
        /// </summary>
        protected void HandlePlotStampPacking(ZaldeLixMigrateContext ctx, Element elm, XMLPath path)
        {
            if (ctx == null || elm == null) return;

            if (!ctx.MigrationConfig.HasFlag(FileType.PlotStamp)) return;
            
            base.ProgressSvc.Notify("plot stamp files...");

            if (string.IsNullOrEmpty(elm.Value))
            {
                ctx.LogMedia.RecordEvent("plot stamp file was not specified");
                return;
            }

            SubValuelize(elm);

            if (elm.SubElements.Count <= 0) return;

            Element subElm = elm.SubElements.ElementAt(0).Value;

            string strValidFile;
            DirectBinaryFileZipCompresser zipCompresser;

            try
            {
                strValidFile = GetUnhandledFileName(subElm.Attributs[PackManifestHandler.sSubValueAttName]);

                if (!string.IsNullOrEmpty(strValidFile))
                {
                    zipCompresser = new DirectBinaryFileZipCompresser(m_packer.ZipStream, strValidFile);
                    zipCompresser.FileName = strValidFile;
                    zipCompresser.EntryName = strValidFile;
                    zipCompresser.Compress();

                    RecordFileHandled(strValidFile);

                    AddFileElement(subElm, MigrateMethod.Cover, FileType.PlotStamp, strValidFile);
                }
            }
            catch (ZwException ex)
            {
                m_packer.HandleZwException(ex);
            }
            catch (Exception ex)
            {
                m_packer.HandleSysException(ex);
            }
        }

        /// <summary>
        /// Packs the top-level *.ztc files of only the first folder in the element's value.
        /// </summary>
        protected void HandleRegisteredToolsPacking(ZaldeLixMigrateContext ctx, Element elm, XMLPath path)
        {
            if (ctx == null || elm == null) return;

            if (!ctx.MigrationConfig.HasFlag(FileType.RegisteredTools)) return;

            base.ProgressSvc.Notify("Packing registered tools...");

            if (string.IsNullOrEmpty(elm.Value))
            {
                ctx.LogMedia.RecordEvent("registered tools packing path was not specified");
                return;
            }

            SubValuelize(elm);

            if (elm.SubElements.Count <= 0) return;

            Element subElm = elm.SubElements.ElementAt(0).Value;

            try
            {
                PackAndRecordFilesInPath(subElm, "*.ztc", FileType.RegisteredTools);
            }
            catch (ZwException ex)
            {
                m_packer.HandleZwException(ex);
            }
            catch (Exception ex)
            {
                m_packer.HandleSysException(ex);
            }
        }

        /// <summary>
        /// Packs the top-level *.dwt files of each folder listed in the element's value.
        /// </summary>
        protected void HandleTemplatePacking(ZaldeLixMigrateContext ctx, Element elm, XMLPath path)
        {
            if (ctx == null || elm == null) return;

            if (!ctx.MigrationConfig.HasFlag(FileType.DWGTemplate)) return;

            base.ProgressSvc.Notify("Packing template files...");

            if (string.IsNullOrEmpty(elm.Value))
            {
                ctx.LogMedia.RecordEvent("template file path was not specified");
                return;
            }

            SubValuelize(elm);

            if (elm.SubElements == null) return;

            foreach (KeyValuePair<string, Element> kvPair in elm.SubElements)
            {
                Element subElm = kvPair.Value;

                if (subElm != null && !string.IsNullOrEmpty(subElm.Attributs[PackManifestHandler.sSubValueAttName]))
                {
                    PackAndRecordFilesInPath(subElm, "*.dwt", FileType.DWGTemplate);
                }
            }
        }

        /// <summary>
        /// For each listed folder, packs *.ztc files in the folder and all its subfolders, then the
        /// image files in its Palettes\Images subfolder, top level only.
        /// </summary>
        protected void HandleToolPalettePacking(ZaldeLixMigrateContext ctx, Element elm, XMLPath path)
        {
            if (ctx == null || elm == null) return;

            if (!ctx.MigrationConfig.HasFlag(FileType.ToolPalette)) return;

            base.ProgressSvc.Notify("Packing tool palette files...");

            if (string.IsNullOrEmpty(elm.Value))
            {
                ctx.LogMedia.RecordEvent("tool palette file path was not specified");
                return;
            }

            SubValuelize(elm);

            if (elm.SubElements == null) return;

            foreach (KeyValuePair<string, Element> kvPair in elm.SubElements)
            {
                Element subElm = kvPair.Value;

                if (subElm != null && !string.IsNullOrEmpty(subElm.Attributs[PackManifestHandler.sSubValueAttName]))
                {
                    try
                    {
                        PackAndRecordFilesInPath(subElm, "*.ztc", FileType.ToolPalette, SearchOption.AllDirectories);

                        if (subElm.Attributs != null && subElm.Attributs.ContainsKey(PackManifestHandler.sSubValueAttName))
                        {
                            // handling palette images
                            var strValues = subElm.Attributs[PackManifestHandler.sSubValueAttName];
                            if (string.IsNullOrEmpty(strValues)) continue;

                            try
                            {
                                // The element overload reads its search folder from ParentValue,
                                // so the attribute is pointed at the images folder for these
                                // calls; "c:\tp" becomes "c:\tp\Palettes\Images".
                                subElm.Attributs[PackManifestHandler.sSubValueAttName] = strValues + @"\Palettes\Images";

                                PackAndRecordFilesInPath(subElm, "*.png", FileType.ToolPalette);
                                PackAndRecordFilesInPath(subElm, "*.jpg", FileType.ToolPalette);
                                PackAndRecordFilesInPath(subElm, "*.bmp", FileType.ToolPalette);
                                PackAndRecordFilesInPath(subElm, "*.gif", FileType.ToolPalette);
                                PackAndRecordFilesInPath(subElm, "*.tif", FileType.ToolPalette);
                                PackAndRecordFilesInPath(subElm, "*.tiff", FileType.ToolPalette);
                            }
                            catch (Exception ex)
                            {
                                m_packer.HandleSysException(ex);
                            }
                            finally
                            {
                                // Restoring in finally leaves the child holding its original
                                // folder in the manifest even when an image search throws.
                                subElm.Attributs[PackManifestHandler.sSubValueAttName] = strValues;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        m_packer.HandleSysException(ex);
                    }
                }
            }
        }
        
        /// <summary>
        /// Packs font, shape, pattern, linetype, multiline style and menu icon files from each
        /// search path, according to which of those types are selected.
        /// </summary>
        protected void HandleSearchPathPacking(ZaldeLixMigrateContext ctx, Element elm, XMLPath path)
        {
            if (ctx == null || elm == null) return;

            // check if this is needed
            if (!ctx.MigrationConfig.HasFlag(FileType.FontAndShape) && !ctx.MigrationConfig.HasFlag(FileType.MlineStyle)
                && !ctx.MigrationConfig.HasFlag(FileType.Linetype) && !ctx.MigrationConfig.HasFlag(FileType.PatternType)
                && !ctx.MigrationConfig.HasFlag(FileType.Menu))
                return;

            base.ProgressSvc.Notify("Packing files in search pathes...");

            if (string.IsNullOrEmpty(elm.Value))
            {
                ctx.LogMedia.RecordEvent("search pathes were not specified");
                return;
            }

            SubValuelize(elm);

            if (elm.SubElements == null) return;

            // The install folder is checked before the loop, and the method throws when it is
            // missing or holds no zaldelix.exe, naming the product from ZaldeLixProductInfo when
            // it is known.
            string strZcmInstallDir = ctx.ZaldeLixProductInstallPath(m_packer.Version, m_packer.Language, false);

            if (string.IsNullOrEmpty(strZcmInstallDir) || !Directory.Exists(strZcmInstallDir) || !File.Exists(strZcmInstallDir + @"\" + "zaldelix.exe"))
            {
                var pi = ctx.ZaldeLixProductInfo(m_packer.Version, m_packer.Language);

                if (pi == null)
                {
                    throw new MissingApplicationInstallPathException("ZALDELIX+");
                }
                else
                {
                    throw new MissingApplicationInstallPathException(pi.displayName);
                }
            }

            if (string.IsNullOrEmpty(strZcmInstallDir))
            {
                ctx.LogMedia.RecordError("install path was not found");
            }
            else
            {
                try
                {
                    // Lower-casing matches the split paths, which SubValuelize has already
                    // lower-cased, so the Contains test below ignores case.
                    strZcmInstallDir = strZcmInstallDir.ToLower(System.Globalization.CultureInfo.CurrentUICulture);
                }
                catch (Exception ex)
                {
                    ctx.LogMedia.RecordError(ex.Message);
                }
            }

            foreach (var kvPair in elm.SubElements)
            {
                Element subElm = kvPair.Value;

                if (subElm != null && !string.IsNullOrEmpty(subElm.Attributs[PackManifestHandler.sSubValueAttName]))
                {
                    // SHP and SHX
                    if (!string.IsNullOrEmpty(strZcmInstallDir) && ctx.MigrationConfig.HasFlag(FileType.FontAndShape) && subElm.Attributs[PackManifestHandler.sSubValueAttName].Contains(strZcmInstallDir))
                    {
                        PackAndRecordFilesInPath(subElm, "*.shx", FileType.FontAndShape);
                        PackAndRecordFilesInPath(subElm, "*.shp", FileType.FontAndShape);
                    }
                    else
                    {
                        // SHP and SHX
                        if (ctx.MigrationConfig.HasFlag(FileType.FontAndShape))
                        {
                            PackAndRecordFilesInPath(subElm, "*.shx", FileType.FontAndShape);
                            PackAndRecordFilesInPath(subElm, "*.shp", FileType.FontAndShape);
                        }

                        // PAT
                        if (ctx.MigrationConfig.HasFlag(FileType.PatternType))
                        {
                            PackAndRecordFilesInPath(subElm, "*.pat", FileType.PatternType);
                        }

                        // LIN
                        if (ctx.MigrationConfig.HasFlag(FileType.Linetype))
                        {
                            PackAndRecordFilesInPath(subElm, "*.lin", FileType.Linetype);
                        }

                        // MLN
                        if (ctx.MigrationConfig.HasFlag(FileType.MlineStyle))
                        {
                            PackAndRecordFilesInPath(subElm, "*.mln", FileType.MlineStyle);
                        }

                        // ICO and BMP
                        if (ctx.MigrationConfig.HasFlag(FileType.Menu))
                        {
                            PackAndRecordFilesInPath(subElm, "*.ico", FileType.Menu);
                            PackAndRecordFilesInPath(subElm, "*.bmp", FileType.Menu);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Packs one custom dictionary file named by the first path in the element's value; this
        /// handler sends an empty progress message.
        /// </summary>
        protected void HandleDCTCUSTPathPacking(ZaldeLixMigrateContext ctx, Element elm, XMLPath path)
        {
            if (ctx == null || elm == null) return;

            if (!ctx.MigrationConfig.HasFlag(FileType.CustomDictionary)) return;
            base.ProgressSvc.Notify(string.Empty);

            if (string.IsNullOrEmpty(elm.Value))
            {
                ctx.LogMedia.RecordEvent("DCTCUST path was not specified");
                return;
            }

            SubValuelize(elm);

            if (elm.SubElements.Count <= 0) return;

            Element subElm = elm.SubElements.ElementAt(0).Value;

            string strValidFile;
            DirectBinaryFileZipCompresser zipCompresser;

            try
            {
                strValidFile = GetUnhandledFileName(subElm.Attributs[PackManifestHandler.sSubValueAttName]);

                if (!string.IsNullOrEmpty(strValidFile))
                {
                    zipCompresser = new DirectBinaryFileZipCompresser(m_packer.ZipStream, strValidFile);
                    zipCompresser.FileName = strValidFile;
                    zipCompresser.EntryName = strValidFile;
                    zipCompresser.Compress();

                    RecordFileHandled(strValidFile);
                    AddFileElement(subElm, MigrateMethod.Cover, FileType.CustomDictionary, strValidFile);
                }
            }
            catch (Exception ex)
            {
                m_packer.HandleSysException(ex);
            }
        }

        /// <summary>
        /// Handles each menu group child by moving its value into a new "Value" child, taking a
        /// file path from that value, and packing the matching menu files and the icons beside
        /// them.
        /// </summary>
        protected void HandleMenuLoadPacking(ZaldeLixMigrateContext ctx, Element elm, XMLPath path)
        {
            if (ctx == null || elm == null) return;

            if (!ctx.MigrationConfig.HasFlag(FileType.Menu)) return;

            base.ProgressSvc.Notify("Packing loaded menu files...");

            Dictionary<string, Element> subElms = elm.SubElements;

            if (subElms == null) return;

            foreach (KeyValuePair<string, Element> kvPair in subElms)
            {
                Element subElm = kvPair.Value;

                // Only children whose name passes IsMenuGroupName and that have a value are
                // processed; other children are left as they are.
                if (subElm != null && !string.IsNullOrEmpty(subElm.Name) && !string.IsNullOrEmpty(subElm.Value) && MigrateFileUtility.IsMenuGroupName(subElm.Name))
                {
                    string groupValue = subElm.Value;
                    if (groupValue == null) groupValue = string.Empty;
                    subElm.Value = null;

                    Dictionary<string, string> attributs = new Dictionary<string, string>();
                    attributs.Add(PackManifestHandler.sSubValueAttName, groupValue);
                    // The new child keeps the whole group value in ParentValue, and the packed
                    // files are listed under it, not under the group element.
                    Element newSubElm = elm.Doc.AddElement("Value", null, null, attributs, null, subElm);

                    if (!string.IsNullOrEmpty(groupValue))
                    {
                        string[] groupValues = new string[2];

                        int iIndex = groupValue.IndexOf(':');

                        if (iIndex > 2) // at least two charactors
                        {
                            groupValues[0] = groupValue.Substring(0, iIndex - 2);
                            // The path starts one character before the first colon, so a drive
                            // letter is kept: for "MG  C:\m\acad" the colon is at index 5, and the
                            // path is "C:\m\acad".
                            groupValues[1] = groupValue.Substring(iIndex - 1);

                            if (!string.IsNullOrEmpty(groupValues[1]))
                            {
                                string fileName = groupValues[1];

                                // mnu(s), dll
                                if (!string.IsNullOrEmpty(fileName))
                                {
                                    foreach (string strExt in sMnuExts)
                                    {
                                        // Each extension is tried in turn; only names not yet
                                        // handled that exist on disk are packed.
                                        string strMnuFile = GetUnhandledFileName(fileName + strExt);

                                        if (!string.IsNullOrEmpty(strMnuFile) && System.IO.File.Exists(strMnuFile))
                                        {
                                            try
                                            {
                                                // record file migrated
                                                RecordFileHandled(strMnuFile);

                                                DirectBinaryFileZipCompresser zipCompresser = new DirectBinaryFileZipCompresser(m_packer.ZipStream, strMnuFile);
                                                zipCompresser.FileName = strMnuFile;
                                                zipCompresser.EntryName = strMnuFile;
                                                zipCompresser.Compress();

                                                AddFileElement(newSubElm, MigrateMethod.Cover, FileType.Menu, strMnuFile);
                                            }
                                            catch (Exception ex)
                                            {
                                                m_packer.HandleSysException(ex);
                                            }
                                        }
                                    }

                                    // icons
                                    try
                                    {
                                        // Icons are searched in the menu file's folder, so
                                        // "C:\m\acad" searches "C:\m" for *.ico and *.bmp, top
                                        // level only.
                                        string strIconPath = Path.GetDirectoryName(fileName);
                                        PackAndRecordFilesInPath(newSubElm, strIconPath, "*.ico", FileType.Menu, SearchOption.TopDirectoryOnly);
                                        PackAndRecordFilesInPath(newSubElm, strIconPath, "*.bmp", FileType.Menu, SearchOption.TopDirectoryOnly);
                                    }
                                    catch (Exception ex)
                                    {
                                        m_packer.HandleSysException(ex);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Packs one font mapping file named by the first path in the element's value, in the same
        /// way as the profile storage handler.
        /// </summary>
        protected void HandleFontMapPacking(ZaldeLixMigrateContext ctx, Element elm, XMLPath path)
        {
            if (ctx == null || elm == null) return;

            if (!ctx.MigrationConfig.HasFlag(FileType.FontReplaceMapping)) return;

            base.ProgressSvc.Notify("Packing font mapping files...");

            if (string.IsNullOrEmpty(elm.Value))
            {
                ctx.LogMedia.RecordEvent("font map file path was not specified");
                return;
            }

            SubValuelize(elm);

            if (elm.SubElements.Count <= 0) return;

            Element subElm = elm.SubElements.ElementAt(0).Value;
            string strValidFile;
            DirectBinaryFileZipCompresser zipCompresser;

            try
            {
                strValidFile = GetUnhandledFileName(subElm.Attributs[PackManifestHandler.sSubValueAttName]);

                if (!string.IsNullOrEmpty(strValidFile))
                {
                    zipCompresser = new DirectBinaryFileZipCompresser(m_packer.ZipStream, strValidFile);
                    zipCompresser.FileName = strValidFile;
                    zipCompresser.EntryName = strValidFile;
                    zipCompresser.Compress();

                    RecordFileHandled(strValidFile);
                    AddFileElement(subElm, MigrateMethod.Cover, FileType.FontReplaceMapping, strValidFile);
                }
            }
            catch (Exception ex)
            {
                m_packer.HandleSysException(ex);
            }
        }

        /// <summary>
        /// Treats the value of each startup child as a file path and packs it, skipping the child
        /// named "NumStartup" in any case.
        /// </summary>
        protected void HandleStartupPacking(ZaldeLixMigrateContext ctx, Element elm, XMLPath path)
        {
            if (ctx == null || elm == null) return;

            if (!ctx.MigrationConfig.HasFlag(FileType.StarupSuite)) return;

            base.ProgressSvc.Notify("Packing startup group files...");

            Dictionary<string, Element> subElms = elm.SubElements;

            if (subElms == null) return;

            foreach (KeyValuePair<string, Element> kvPair in subElms)
            {
                Element subElm = kvPair.Value;
                if (subElm != null && !string.IsNullOrEmpty(subElm.Name)
                    && !string.IsNullOrEmpty(subElm.Value) && !subElm.Name.Equals("NumStartup", StringComparison.CurrentCultureIgnoreCase))
                {
                    string startup = subElm.Value;

                    try
                    {
                        subElm.Value = null;
                        Dictionary<string, string> attributs = new Dictionary<string, string>();
                        attributs.Add(PackManifestHandler.sSubValueAttName, startup);
                        // The "Value" child is added before the handled check, so a startup entry
                        // already packed elsewhere still gets its child, but no "File" entry under
                        // it.
                        Element newSubElm = elm.Doc.AddElement("Value", null, null, attributs, null, subElm);

                        string strValidFile = GetUnhandledFileName(startup);
                        if (string.IsNullOrEmpty(strValidFile)) continue;

                        // As in the menu load handler, the file is recorded before Compress, so a
                        // failed compression still marks it handled.
                        RecordFileHandled(strValidFile);

                        DirectBinaryFileZipCompresser zipCompresser = new DirectBinaryFileZipCompresser(m_packer.ZipStream, strValidFile);
                        zipCompresser.FileName = strValidFile;
                        zipCompresser.EntryName = strValidFile;
                        zipCompresser.Compress();

                        AddFileElement(newSubElm, MigrateMethod.Cover, FileType.StarupSuite, strValidFile);
                    }
                    catch (Exception ex)
                    {
                        m_packer.HandleSysException(ex);
                    }
                }
            }
        }

        /// <summary>
        /// Packs one CUIX file named by the first path in the element's value; like the dictionary
        /// handler, it sends an empty progress message.
        /// </summary>
        protected void HandleCUIXPacking(ZaldeLixMigrateContext ctx, Element elm, XMLPath path)
        {
            if (ctx == null || elm == null) return;

            if (!ctx.MigrationConfig.HasFlag(FileType.CUIX)) return;

            base.ProgressSvc.Notify(string.Empty);

            if (string.IsNullOrEmpty(elm.Value))
            {
                ctx.LogMedia.RecordEvent("CUIX path was not specified");
                return;
            }

            SubValuelize(elm);

            if (elm.SubElements.Count <= 0) return;

            Element subElm = elm.SubElements.ElementAt(0).Value;

            string strValidFile;
            DirectBinaryFileZipCompresser zipCompresser;

            try
            {
                strValidFile = GetUnhandledFileName(subElm.Attributs[PackManifestHandler.sSubValueAttName]);

                if (!string.IsNullOrEmpty(strValidFile))
                {
                    zipCompresser = new DirectBinaryFileZipCompresser(m_packer.ZipStream, strValidFile);
                    zipCompresser.FileName = strValidFile;
                    zipCompresser.EntryName = strValidFile;
                    zipCompresser.Compress();

                    RecordFileHandled(strValidFile);
                    AddFileElement(subElm, MigrateMethod.Cover, FileType.CUIX, strValidFile);
                }
            }
            catch (Exception ex)
            {
                m_packer.HandleSysException(ex);
            }
        }
    }
}
