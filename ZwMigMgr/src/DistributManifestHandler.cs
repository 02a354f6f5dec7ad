/*
 * Applies a migrate manifest through a zip-file distributor. Each configured path gets a handler
 * chosen by the file types selected in the migration config. The selected handlers copy packaged
 * files to local folders and write the element's values into the product profile registry entry.
 * InitializeHandlers reads the config once and binds each path either to its distributing handler
 * or to one that strips the element's sub-elements. Most distributing handlers go through
 * DistributeFileWithHintMsg, which reports progress, distributes files and then writes the
 * registry. The search path handler also merges the paths already stored in the registry with the
 * package's paths before writing them.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using ZwWinBase;

using ZalraTia;

using WelroVex;
using WelroVex.Distributor;
using static WelroVex.MigrateManifastReader;
using WelroVex.ManifestHandlers;

namespace ZwMigMgr
{
    /// <summary>
    /// Handler for processing migrate_manifest file.
    /// </summary>
    public class DistributManifestHandler : ZALDELIXPlusMigrateManifestHandlerBase
    {
        /// <summary>
        /// Distributor given to the constructor. Every handler reads version, language, replace
        /// record and migrate context from it and sends exceptions to it. InitializeHandlers
        /// dereferences it, so a null distributor fails there.
        /// </summary>
        ZwAppConfigZipFileDistributorBase m_distributor = null;

        /// <summary>
        /// The base receives a path comparer, the progress service and the two static defaults
        /// below: a begin handler that does nothing and a manifest handler that writes the element
        /// to the registry.
        /// </summary>
        public DistributManifestHandler(ZwAppConfigZipFileDistributorBase distributor, ProgressService ProgressSvc)
            : base(new ProfileXMLPathComparer(), ProgressSvc, DefaultBeginElmHandler, DefaultManifestHandler)
        {
            m_distributor = distributor;
        }

        /// <summary>
        /// Default begin handler passed to the base; it takes no action on the element.
        /// </summary>
        protected static void DefaultBeginElmHandler(ZaldeLixMigrateContext ctx, Element elm, XMLPath xPath)
        {
        }

        protected static void DefaultManifestHandler(ZaldeLixMigrateContext ctx, Element elm, XMLPath xPath)
        {
            // Default manifest handler: writes the element under the profile registry entry for
            // the context's own current version and language.
            MigrateRegistryUtility.WriteRegistry(ctx, elm, ctx.ZaldeLixProductProfileRegistryEntry(ctx.CurrentVersion, ctx.CurrentLanguage));
        }

        /// <summary>
        /// Get the current version no.
        /// </summary>
        public override ZaldeLixVer CurrentVersion
        {
            // CurrentVersion and FromVersion return the same value.
            get { return ZaldeLixVer.ZALDELIX_PLUS_2013; }
        }

        /// <summary>
        /// Get the previous version no.
        /// </summary>
        public override ZaldeLixVer FromVersion
        {
            // Same value as CurrentVersion above.
            get { return ZaldeLixVer.ZALDELIX_PLUS_2013; }
        }

        /// <summary>
        /// Initialize element handlers before processing migrating manifest.
        /// </summary>
        public override void InitializeHandlers()
        {
            #region Hanlders for converting CFG path

            // CFG path item handlers
            #region

            FileType cfgSource = m_distributor.MigrateContext.MigrationConfig;

            // Handlers for converting MenuFilePath CFG
            if (cfgSource.HasFlag(FileType.Menu))
            {
                // The migration config is taken from the distributor's context, not from the
                // context later passed to the handlers. For each config path one flag picks either
                // the distributing handler or EatSubElmHandler. The same pattern repeats for every
                // path below.
                AddElmBeginHandler(ProfilePathes.sMenuFilePath, HandleMenuFileDistributing);
            }
            else
            {
                // With Menu unset, the menu file path's sub-elements are removed instead of
                // distributed.
                AddElmBeginHandler(ProfilePathes.sMenuFilePath, EatSubElmHandler);;
            }


            // Handlers for converting ToolPalette CFG 32001
            if (cfgSource.HasFlag(FileType.ToolPalette))
            {
                // Tool palette path: distributed when the ToolPalette flag is set, otherwise
                // stripped.
                AddElmBeginHandler(ProfilePathes.sToolPalettePath, HandleToolPaletteDistributing);
            }
            else
            {
                AddElmBeginHandler(ProfilePathes.sToolPalettePath, EatSubElmHandler);
            }

            // Handlers for converting PlotConfigPath CFG 32003
            if (cfgSource.HasFlag(FileType.PlotConfig))
            {
                // Plot config path: distributed when PlotConfig is set, otherwise stripped.
                AddElmBeginHandler(ProfilePathes.sPlotConfigPath, HandlePlotConfigDistributing);
            }
            else
            {
                AddElmBeginHandler(ProfilePathes.sPlotConfigPath, EatSubElmHandler);
            }

            // Handlers for converting PMPPath CFG 32004
            if (cfgSource.HasFlag(FileType.Pmp))
            {
                // PMP path: distributed when Pmp is set, otherwise stripped.
                AddElmBeginHandler(ProfilePathes.sPMPPath, HandlePMPDistributing);
            }
            else
            {
                AddElmBeginHandler(ProfilePathes.sPMPPath, EatSubElmHandler);
            }

            // Handlers for converting PrintStylePath CFG 32005
            if (cfgSource.HasFlag(FileType.PrintStyle))
            {
                // Print style path: distributed when PrintStyle is set, otherwise stripped.
                AddElmBeginHandler(ProfilePathes.sPrintStylePath, HandlePrintStyleDistributing);
            }
            else
            {
                AddElmBeginHandler(ProfilePathes.sPrintStylePath, EatSubElmHandler);
            }

            // Handler for converting SearchPathes CFG bug 31038, 31039, 31042
            if (cfgSource.HasFlag(FileType.FontAndShape) || cfgSource.HasFlag(FileType.Linetype) ||
                cfgSource.HasFlag(FileType.MlineStyle) || cfgSource.HasFlag(FileType.Menu) ||
                cfgSource.HasFlag(FileType.PatternType))
            {
                // Any one of five flags registers the search path handler. HandleFilesInSearchPath
                // then filters each file by extension against the matching flag, so one set flag
                // does not copy every file on the path.
                AddElmBeginHandler(ProfilePathes.sSearchPathPath, HandleSearchPathDistributing);
            }
            else
            {
                // With none of the five flags set, the search path element's sub-elements are
                // removed.
                AddElmBeginHandler(ProfilePathes.sSearchPathPath, EatSubElmHandler);   
            }

            // Handlers for converting FontMapPath CFG 32009
            if (cfgSource.HasFlag(FileType.FontReplaceMapping))
            {
                // Font map path: distributed when FontReplaceMapping is set, otherwise stripped.
                AddElmBeginHandler(ProfilePathes.sFontMapPath, HandleFontMapDistributing);
            }
            else
            {
                AddElmBeginHandler(ProfilePathes.sFontMapPath, EatSubElmHandler);  
            }

            // Handlers for converting TemplatePath CFG 32010
            if (cfgSource.HasFlag(FileType.DWGTemplate))
            {
                // Template path: distributed when DWGTemplate is set, otherwise stripped.
                AddElmBeginHandler(ProfilePathes.sTemplatePath, HandleTemplateDistributing);
            }
            else
            {
                AddElmBeginHandler(ProfilePathes.sTemplatePath, EatSubElmHandler);  
            }

            // Handlers for converting ProfileStoragePath CFG 32014
            if (cfgSource.HasFlag(FileType.ProfileStorage))
            {
                // Profile storage path: distributed when ProfileStorage is set, otherwise
                // stripped.
                AddElmBeginHandler(ProfilePathes.sProfileStoragePath, HandleProfileStorageDistributing);
            }
            else
            {
                AddElmBeginHandler(ProfilePathes.sProfileStoragePath, EatSubElmHandler);
            }

            // Handlers for converting RegisteredToolsPath CFG 32016
            if (cfgSource.HasFlag(FileType.RegisteredTools))
            {
                // Registered tools path: distributed when RegisteredTools is set, otherwise
                // stripped.
                AddElmBeginHandler(ProfilePathes.sRegisteredToolsPath, HandleRegisteredToolsDistributing);
            }
            else
            {
                AddElmBeginHandler(ProfilePathes.sRegisteredToolsPath, EatSubElmHandler);
            }

            // Handlers for converting MenuLoad CFG 32034
            if (cfgSource.HasFlag(FileType.Menu))
            {
                // The Menu flag also controls this path, so it selects handlers for three paths:
                // menu file, search path (together with the four others) and menu load.
                AddElmBeginHandler(ProfilePathes.sMenuLoadPath, HandleMenuLoadDistributing);
            }
            else
            {
                AddElmBeginHandler(ProfilePathes.sMenuLoadPath, EatSubElmHandler);
            }

            // Handlers for converting StartUp CFG 32036
            if (cfgSource.HasFlag(FileType.StarupSuite))
            {
                // Startup path: distributed when StarupSuite is set, otherwise stripped.
                AddElmBeginHandler(ProfilePathes.sStartupPath, HandleStartupDistributing);
            }
            else
            {
                AddElmBeginHandler(ProfilePathes.sStartupPath, EatSubElmHandler);
            }

            // Handlers for converting PlogStampPath CFG 32038
            if (cfgSource.HasFlag(FileType.PlotStamp))
            {
                // Plot stamp path: distributed when PlotStamp is set, otherwise stripped.
                AddElmBeginHandler(ProfilePathes.sPlogStampPath, HandlePlotStampDistributing);
            }
            else
            {
                AddElmBeginHandler(ProfilePathes.sPlogStampPath, EatSubElmHandler);
            }

            // Custom dictionary path follows the same flag-or-strip pattern.
            if (cfgSource.HasFlag(FileType.CustomDictionary))
            {
                AddElmBeginHandler(ProfilePathes.sDCTCUSTPath, HandleDCTCUSTPathDestributing);
            }
            else
            {
                AddElmBeginHandler(ProfilePathes.sDCTCUSTPath, EatSubElmHandler);
            }

            // CUIX path follows the same flag-or-strip pattern.
            if (cfgSource.HasFlag(FileType.CUIX))
            {
                AddElmBeginHandler(ProfilePathes.sCUIXPath, HandleCUIXPathDestributing);
            }
            else
            {
                AddElmBeginHandler(ProfilePathes.sCUIXPath, EatSubElmHandler);
            }

            #endregion

            // Line item handlers
            ManifastItemHandler ignorePathHandler = IgnorePathHandler;

            // These line paths are bound to the no-op IgnorePathHandler, so this class neither
            // copies nor rewrites their values.
            AddElmLineHandler(ProfilePathes.sHelpPath, ignorePathHandler);
            AddElmLineHandler(ProfilePathes.sApploadHistoryPath, ignorePathHandler);
            AddElmLineHandler(ProfilePathes.sPlotSpoolerPath, ignorePathHandler);
            AddElmLineHandler(ProfilePathes.sTempPrefixPath, ignorePathHandler);
            AddElmLineHandler(ProfilePathes.sAppLoadMainDlgPath, ignorePathHandler);
            AddElmLineHandler(ProfilePathes.sMlnStyleInitPath, ignorePathHandler);
            AddElmLineHandler(ProfilePathes.sDwgFileDlgInitPath, ignorePathHandler);
            AddElmLineHandler(ProfilePathes.sSelectFileInitPath, ignorePathHandler);
            AddElmLineHandler(ProfilePathes.sLoadFileDlgInitPath, ignorePathHandler);
            AddElmLineHandler(ProfilePathes.sRibbonUIFilePath, ignorePathHandler);
            AddElmLineHandler(ProfilePathes.sImageCacheSearchPath, ignorePathHandler);
            AddElmLineHandler(ProfilePathes.sImageCachePath, ignorePathHandler);

            #region

            // The log, autosave, xref, plot log, color book and plot-to-file paths are also bound
            // to the ignore handler, not to the ReplacePathInRegistryHandler-based methods further
            // down.
            AddElmLineHandler(ProfilePathes.sLogFilePath, ignorePathHandler);//Log File Path
            AddElmLineHandler(ProfilePathes.sAutoSavePath, ignorePathHandler);//AutoSave Path
            AddElmLineHandler(ProfilePathes.sXrefPath, ignorePathHandler);//Xref Path
            AddElmLineHandler(ProfilePathes.sPlotLogPath, ignorePathHandler);//PlotLog Path
            AddElmLineHandler(ProfilePathes.sColorBookPath, ignorePathHandler);//Color Book Path
            AddElmLineHandler(ProfilePathes.sPlotToFilePath, ignorePathHandler);//Plot to File Path

            // The ZALDELIX log file path is likewise bound to the ignore handler.
            AddElmLineHandler(ProfilePathes.sZaldeLixLogFilePath, ignorePathHandler);//ZALDELIX LogFile Path, Will not converted to registry

            AddElmLineHandler(ProfilePathes.sAppPlusFilePath, ignorePathHandler);//ApplicationPlus File Path

            AddElmLineHandler(ProfilePathes.sCustomIconsPathPath, ignorePathHandler);//Custom Icons Path

            AddElmLineHandler(ProfilePathes.sEnterpriseCuiFilePath, ignorePathHandler);//EnterpriceCui File Path

            #endregion

            #endregion
        }

        /// <summary>
        /// Begin handler for deselected file types. It clears every sub-element of the element; a
        /// null element is left alone.
        /// </summary>
        protected void EatSubElmHandler(ZaldeLixMigrateContext ctx, Element elm, XMLPath xPath)
        {
            if (elm != null)
                elm.RemoveAllSubElement();
        }

        /// <summary>
        /// Line handler that takes no action, leaving the element's value as read.
        /// </summary>
        protected void IgnorePathHandler(ZaldeLixMigrateContext ctx, Element elm, XMLPath xPath)
        {
        }

        /// <summary>
        /// Writes the element under the profile registry entry for ctx.CurrentVersion and
        /// ctx.CurrentLanguage. The file paths use the distributor's Version and Language instead.
        /// </summary>
        protected void WriteRegistry(ZaldeLixMigrateContext ctx, Element elm)
        {
            MigrateRegistryUtility.WriteRegistry(ctx, elm, ctx.ZaldeLixProductProfileRegistryEntry(ctx.CurrentVersion, ctx.CurrentLanguage));
        }

        /// <summary>
        /// Rewrites an element's path value in two stages and then stores it. First the roaming
        /// root folder is replaced for the distributor's version and language; then the replace
        /// record is applied to that result. The order matters because the second stage works on
        /// the output of the first.
        /// </summary>
        protected void ReplacePathInRegistryHandler(ZaldeLixMigrateContext ctx, Element elm, XMLPath xPath)
        {
            if (ctx == null || elm == null)
                return;

            string strDestPath = elm.Value;

            strDestPath = CommonLogic.ReplaceRoamalerRootFolder(ctx, m_distributor.Version, m_distributor.Language, strDestPath);

            // Replacing path
            elm.Value = DistributLogic.ReplacePath(m_distributor.ReplaceRecord, strDestPath);

            // write registry
            WriteRegistry(ctx, elm);
        }

        /// <summary>
        /// Shared path for most distributing handlers. Progress is reported first. Then
        /// DistributeFiles runs over the element's sub-elements with bIsFile, a fixed true flag,
        /// the default folder and the optional per-file handler, and afterwards the registry is
        /// written. If distribution throws, the exception goes to the distributor and the registry
        /// write is skipped.
        /// </summary>
        protected void DistributeFileWithHintMsg(ZaldeLixMigrateContext ctx, Element elm, XMLPath xPath, string defaultDistributePath,
            string prMsg, string hintMsg, bool bIsFile, HandlePackedFileDelegate fileHandler)
        {
            if (ctx == null || elm == null)
                return;

            ProgressSvc.Notify(prMsg);

            // A null or empty sub-element collection ends here, after the notification, so nothing
            // is distributed or written.
            if (elm.SubElements == null || elm.SubElements.Count <= 0)
                return;

            try
            {
                DistributLogic.DistributeFiles(m_distributor, elm, hintMsg, bIsFile, true,
                    defaultDistributePath, fileHandler);

                // Written after DistributeFiles, so the registry receives the element in whatever
                // state distribution leaves it.
                WriteRegistry(ctx, elm);
            }
            catch (Exception ex)
            {
                m_distributor.HandleSysException(ex);
            }
        }

        #region Hanlders for converting file path

        /// <summary>
        /// The Menu flag is checked again on the ctx passed to the handler, which may differ from
        /// the distributor's context used at registration. Menu files go to the support folder with
        /// bIsFile set.
        /// </summary>
        protected void HandleMenuFileDistributing(ZaldeLixMigrateContext ctx, Element elm, XMLPath xPath)
        {
            if (ctx == null || elm == null)
                return;

            FileType fileSource = ctx.MigrationConfig;

            if (!fileSource.HasFlag(FileType.Menu))
                return;

            DistributeFileWithHintMsg(ctx, elm, xPath,
                ctx.SupportPath(m_distributor.Version, m_distributor.Language),
                "Distributing menu files...", "menu file", true, null);
        }

        /// <summary>
        /// Each of these path handlers only guards against null arguments and delegates to
        /// ReplacePathInRegistryHandler.
        /// </summary>
        protected void HandleLogFileDistributing(ZaldeLixMigrateContext ctx, Element elm, XMLPath xPath)
        {
            if (ctx == null || elm == null)
                return;

            ReplacePathInRegistryHandler(ctx, elm, xPath);
        }

        /// <summary>
        /// Autosave path: guard, then the two-stage path rewrite and registry write.
        /// </summary>
        protected void HandleAutoSaveDistributing(ZaldeLixMigrateContext ctx, Element elm, XMLPath xPath)
        {
            if (ctx == null || elm == null)
                return;

            ReplacePathInRegistryHandler(ctx, elm, xPath);
        }

        /// <summary>
        /// Xref path: guard, then the two-stage path rewrite and registry write.
        /// </summary>
        protected void HandleXrefDistributing(ZaldeLixMigrateContext ctx, Element elm, XMLPath xPath)
        {
            if (ctx == null || elm == null)
                return;

            ReplacePathInRegistryHandler(ctx, elm, xPath);
        }

        /// <summary>
        /// Plot log path: guard, then the two-stage path rewrite and registry write.
        /// </summary>
        protected void HandlePlotLogDistributing(ZaldeLixMigrateContext ctx, Element elm, XMLPath xPath)
        {
            if (ctx == null || elm == null)
                return;

            ReplacePathInRegistryHandler(ctx, elm, xPath);
        }

        /// <summary>
        /// Color book path: guard, then the two-stage path rewrite and registry write.
        /// </summary>
        protected void HandleColorBookDistributing(ZaldeLixMigrateContext ctx, Element elm, XMLPath xPath)
        {
            if (ctx == null || elm == null)
                return;

            ReplacePathInRegistryHandler(ctx, elm, xPath);
        }

        /// <summary>
        /// Tool palette files default to a ToolPalette folder under the support path, with bIsFile
        /// false.
        /// </summary>
        protected void HandleToolPaletteDistributing(ZaldeLixMigrateContext ctx, Element elm, XMLPath xPath)
        {
            if (ctx == null || elm == null)
                return;

            FileType fileSource = ctx.MigrationConfig;

            if (!fileSource.HasFlag(FileType.ToolPalette))
                return;

            DistributeFileWithHintMsg(ctx, elm, xPath,
                ctx.SupportPath(m_distributor.Version, m_distributor.Language) + "\\ToolPalette",
                "Distributing tool palette files...", "tool palette files", false, null);
        }

        /// <summary>
        /// Plotter files default to the plotters path, with bIsFile false.
        /// </summary>
        protected void HandlePlotConfigDistributing(ZaldeLixMigrateContext ctx, Element elm, XMLPath xPath)
        {
            if (ctx == null || elm == null)
                return;

            FileType fileSource = ctx.MigrationConfig;

            if (!fileSource.HasFlag(FileType.PlotConfig))
                return;

            DistributeFileWithHintMsg(ctx, elm, xPath, ctx.PlottersPath(m_distributor.Version, m_distributor.Language),
                "Distributing plotter files...", "plotter file", false, null);
        }

        /// <summary>
        /// PMP files default to the PMP path, with bIsFile false.
        /// </summary>
        protected void HandlePMPDistributing(ZaldeLixMigrateContext ctx, Element elm, XMLPath xPath)
        {
            if (ctx == null || elm == null)
                return;

            FileType fileSource = ctx.MigrationConfig;

            if (!fileSource.HasFlag(FileType.Pmp))
                return;

            DistributeFileWithHintMsg(ctx, elm, xPath, ctx.PmpPath(m_distributor.Version, m_distributor.Language),
                "Distributing pmp files...", "PMP file", false, null);
        }

        /// <summary>
        /// Print style files default to the print style path, with bIsFile false.
        /// </summary>
        protected void HandlePrintStyleDistributing(ZaldeLixMigrateContext ctx, Element elm, XMLPath xPath)
        {
            if (ctx == null || elm == null)
                return;

            FileType fileSource = ctx.MigrationConfig;

            if (!fileSource.HasFlag(FileType.PrintStyle))
                return;

            DistributeFileWithHintMsg(ctx, elm, xPath,
                ctx.PrintstylePath(m_distributor.Version, m_distributor.Language),
                "Distributing print style files...", "print style file", false, null);
        }

        /// <summary>
        /// Plot-to-file path: guard, then the two-stage path rewrite and registry write.
        /// </summary>
        protected void HandlePlotToFileDistributing(ZaldeLixMigrateContext ctx, Element elm, XMLPath xPath)
        {
            if (ctx == null || elm == null)
                return;

            ReplacePathInRegistryHandler(ctx, elm, xPath);
        }

        /// <summary>
        /// Per-file handler used by the search path distribution. For each sub-element with a
        /// non-empty value, the extension picks the flag that must be set: .shx/.shp needs
        /// FontAndShape, .pat needs PatternType, .lin needs Linetype, .mln needs MlineStyle, and
        /// .ico/.bmp needs Menu. Any other extension is skipped. For example, "dash.lin" with
        /// Linetype unset is not copied.
        /// </summary>
        protected void HandleFilesInSearchPath(Element valElm, bool bIsFileName, string originalDir, string finalDir)
        {
            if (valElm != null && valElm.SubElements != null)
            {
                foreach (var element in valElm.SubElements)
                {
                    var elm = element.Value;
                    if ((elm != null) && !string.IsNullOrEmpty(elm.Value))
                    {
                        string ext = System.IO.Path.GetExtension(elm.Value);

                        // Values with no extension are skipped entirely.
                        if (!string.IsNullOrEmpty(ext))
                        {
                            if (ext.Equals(".shx", StringComparison.CurrentCultureIgnoreCase)
                                || ext.Equals(".shp", StringComparison.CurrentCultureIgnoreCase))
                            {
                                if (!m_distributor.MigrateContext.MigrationConfig.HasFlag(FileType.FontAndShape))
                                    continue;
                            }
                            else if (ext.Equals(".pat", StringComparison.CurrentCultureIgnoreCase))
                            {
                                if (!m_distributor.MigrateContext.MigrationConfig.HasFlag(FileType.PatternType))
                                    continue;
                            }
                            else if (ext.Equals(".lin", StringComparison.CurrentCultureIgnoreCase))
                            {
                                if (!m_distributor.MigrateContext.MigrationConfig.HasFlag(FileType.Linetype))                                  
                                    continue;
                            }
                            else if (ext.Equals(".mln", StringComparison.CurrentCultureIgnoreCase))
                            {
                                if (!m_distributor.MigrateContext.MigrationConfig.HasFlag(FileType.MlineStyle))                                  
                                    continue;
                            }
                            else if (!(ext.Equals(".ico", StringComparison.CurrentCultureIgnoreCase) ||
                                    ext.Equals(".bmp", StringComparison.CurrentCultureIgnoreCase)) || 
                                    !m_distributor.MigrateContext.MigrationConfig.HasFlag(FileType.Menu))                                    
                                    continue;

                            // bIsFileName chooses the destination: the two-argument ReplacePath
                            // from the value and finalDir, or the three-argument form that also
                            // takes originalDir.
                            string dDir = bIsFileName ? DistributLogic.ReplacePath(elm.Value, finalDir) :
                                DistributLogic.ReplacePath(originalDir, elm.Value, finalDir);
                            // The source location is resolved through the distributor from the
                            // element's value.
                            string sfName = DistributLogic.GetSourceFileLocation(m_distributor, elm.Value);
                            // A failed copy is reported to the distributor, and the loop moves on
                            // to the next sub-element.
                            try
                            {
                                CommonLogic.CopyFile(sfName, dDir, true);
                            }
                            catch (Exception ex)
                            {
                                m_distributor.HandleSysException(ex);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Three steps. First, the search path already in the registry is read into a lowercase
        /// set. Next, files are distributed, filtered through HandleFilesInSearchPath. Last, the
        /// element's own paths are added to the set and the merged list is written back. The five
        /// flags checked match those used at registration, in a different order.
        /// </summary>
        protected void HandleSearchPathDistributing(ZaldeLixMigrateContext ctx, Element elm, XMLPath xPath)
        {
            if (ctx == null || elm == null)
                return;

            if (ctx.MigrationConfig.HasFlag(FileType.FontAndShape) ||
                    ctx.MigrationConfig.HasFlag(FileType.Linetype) ||
                    ctx.MigrationConfig.HasFlag(FileType.PatternType) ||
                    ctx.MigrationConfig.HasFlag(FileType.MlineStyle) ||
                    ctx.MigrationConfig.HasFlag(FileType.Menu))
            {
                // Paths are lowered before insertion, so entries that differ only in case collapse
                // into one.
                HashSet<string> pathes = new HashSet<string>();
                string normalPaths = string.Empty;

                string reg = ctx.ZaldeLixProductProfileRegistryEntry(ctx.CurrentVersion, ctx.CurrentLanguage);
                if (!string.IsNullOrEmpty(reg))
                {
                    // The key path is the profile entry, a separator, and the xPath without its
                    // first and last segments.
                    reg = reg + ZalraTia.Constan.s_strPathSpliter + xPath.RemoveFirst().RemoveLast().ToString();

                    // Any exception while opening or reading the key is swallowed, so the merge
                    // continues with no earlier paths.
                    try
                    {
                        using (var pathesReg = SystemRegistry.OpenRegistry(reg, true, false))
                        {
                            if (pathesReg != null)
                            {
                                // Only the "ZALDELIX" value under this key is read. Its
                                // semicolon-separated paths are kept so that paths already
                                // configured on this machine survive the merge with the package's
                                // paths.
                                normalPaths = pathesReg.GetValue("ZALDELIX").ToString();

                                if (!string.IsNullOrEmpty(normalPaths))
                                {
                                    // Empty pieces from doubled or trailing semicolons are
                                    // dropped. For example, "C:\A;;C:\B;" adds "c:\a" and "c:\b".
                                    string[] oldPathesArray = normalPaths.Split(';');
                                    foreach (string oldPath in oldPathesArray)
                                    {
                                        if (!string.IsNullOrEmpty(oldPath))
                                        {
                                            pathes.Add(oldPath.ToLower());
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception)
                    { }
                }

                // When the element has sub-elements, this call also writes the registry. The
                // merged value is written again below.
                DistributeFileWithHintMsg(ctx, elm, xPath,
                    ctx.SupportPath(m_distributor.Version, m_distributor.Language),
                    "Distributing font and shape files...", "font and shape file", false, HandleFilesInSearchPath);
            
                #region Write search path to registry

                // With an empty element value, no merge or second write happens.
                if (!string.IsNullOrEmpty(elm.Value))
                {
                    string[] newPathesArray = elm.Value.Split(';');
                    foreach (string newPath in newPathesArray)
                    {
                        if (!string.IsNullOrEmpty(newPath))
                        {
                            //order search path pool, key is lower case string
                            pathes.Add(newPath.ToLower());
                        }
                    }

                    // For example, registry "C:\Old" plus element "c:\old;D:\New" collapse to the
                    // two entries c:\old and d:\new. Each is trimmed and followed by a semicolon,
                    // including the last.
                    string finalSearchPath = string.Empty;
                    foreach (var path in pathes)
                    {
                        finalSearchPath += path.Trim() + ";";
                    }

                    elm.Value = finalSearchPath;

                    // write registry
                    try
                    {
                        // A failed write goes to the distributor and does not stop migration.
                        WriteRegistry(ctx, elm);
                    }
                    catch (Exception ex)
                    {
                        m_distributor.HandleSysException(ex);
                    }
                }

                #endregion
            }
        }

        /// <summary>
        /// Font mapping files go to the support folder with bIsFile set.
        /// </summary>
        protected void HandleFontMapDistributing(ZaldeLixMigrateContext ctx, Element elm, XMLPath xPath)
        {
            if (ctx == null || elm == null)
                return;

            FileType fileSource = ctx.MigrationConfig;

            if (!fileSource.HasFlag(FileType.FontReplaceMapping))
                return;

            DistributeFileWithHintMsg(ctx, elm, xPath, ctx.SupportPath(m_distributor.Version, m_distributor.Language),
                "Distributing font mapping files...", "font mapping file", true, null);
        }

        /// <summary>
        /// Template files default to a Template folder under the local config files root, with
        /// bIsFile false.
        /// </summary>
        protected void HandleTemplateDistributing(ZaldeLixMigrateContext ctx, Element elm, XMLPath xPath)
        {
            if (ctx == null || elm == null)
                return;

            FileType fileSource = ctx.MigrationConfig;

            if (!fileSource.HasFlag(FileType.DWGTemplate))
                return;

            DistributeFileWithHintMsg(ctx, elm, xPath,
                ctx.ZaldeLixLocalConfigFilesRoot(m_distributor.Version, m_distributor.Language) + "\\Template",
                "Distributing template files...", "template file", false, null);
        }

        /// <summary>
        /// xPath must also be non-null here, because the default folder appends xPath.GetAt(1)
        /// after "\Profiles\" under the support path.
        /// </summary>
        protected void HandleProfileStorageDistributing(ZaldeLixMigrateContext ctx, Element elm, XMLPath xPath)
        {
            if (ctx == null || elm == null || xPath == null)
                return;

            FileType fileSource = ctx.MigrationConfig;

            if (!fileSource.HasFlag(FileType.ProfileStorage))
                return;

            DistributeFileWithHintMsg(ctx, elm, xPath,
                ctx.SupportPath(m_distributor.Version, m_distributor.Language) + "\\Profiles\\" + xPath.GetAt(1),
                "Distributing profile storage files...", "profile storage file", true, null);
        }

        /// <summary>
        /// Registered tool files default to a RegisteredTools folder under the support path, with
        /// bIsFile false.
        /// </summary>
        protected void HandleRegisteredToolsDistributing(ZaldeLixMigrateContext ctx, Element elm, XMLPath xPath)
        {
            if (ctx == null || elm == null)
                return;

            FileType fileSource = ctx.MigrationConfig;

            if (!fileSource.HasFlag(FileType.RegisteredTools))
                return;

            DistributeFileWithHintMsg(ctx, elm, xPath,
                ctx.SupportPath(m_distributor.Version, m_distributor.Language) + "\\RegisteredTools",
                "Distributing registered tool files...", "registered tool file", false, null);
        }

        /// <summary>
        /// ZALDELIX log file path: guard, then the two-stage path rewrite and registry write.
        /// </summary>
        protected void HandleZaldeLixLogFileDistributing(ZaldeLixMigrateContext ctx, Element elm, XMLPath xPath)
        {
            if (ctx == null || elm == null)
                return;

            ReplacePathInRegistryHandler(ctx, elm, xPath);
        }

        /// <summary>
        /// Each sub-element is handled separately. Names that IsMenuGroupName rejects are written
        /// to the registry unchanged. Menu group entries go through DistributeLoadedMenuFiles and
        /// are written as a string at subElm.Path only when that call returns true. These writes
        /// use the distributor's version and language, not the context's.
        /// </summary>
        protected void HandleMenuLoadDistributing(ZaldeLixMigrateContext ctx, Element elm, XMLPath xPath)
        {
            if (ctx == null || elm == null)
                return;

            FileType fileSource = ctx.MigrationConfig;

            if (!fileSource.HasFlag(FileType.Menu))
                return;

            ProgressSvc.Notify("Distributing loaded menu files...");

            // SubElements maps names to elements; only the values are used.
            Dictionary<string, Element> subElms = elm.SubElements;

            if (subElms == null)
                return;

            string finalDir = ctx.SupportPath(m_distributor.Version, m_distributor.Language);

            foreach (var kvp in subElms)
            {
                var subElm = kvp.Value;

                // Null entries and entries with no name are skipped.
                if (subElm == null || string.IsNullOrEmpty(subElm.Name))
                    continue;

                if (!MigrateFileUtility.IsMenuGroupName(subElm.Name))
                {
                    WriteRegistry(ctx, subElm);
                }
                else
                {
                    try
                    {
                        // A false result leaves the menu group out of the registry; an exception
                        // is reported and the loop continues.
                        if (DistributLogic.DistributeLoadedMenuFiles(m_distributor, subElm, true))
                        {
                            MigrateRegistryUtility.WriteStringToRegistry(ctx, ctx.ZaldeLixProductProfileRegistryEntry(m_distributor.Version,
                                m_distributor.Language), subElm, subElm.Path);
                        }
                    }
                    catch (Exception ex)
                    {
                        m_distributor.HandleSysException(ex);
                    }
                }
            }
        }    

        /// <summary>
        /// NumStartup is written as it is. Every other startup entry sets the migrated flag, is
        /// then either distributed or has its value rewritten, and is finally written as a string
        /// at its own path.
        /// </summary>
        protected void HandleStartupDistributing(ZaldeLixMigrateContext ctx, Element elm, XMLPath xPath)
        {
            if (ctx == null || elm == null)
                return;

            FileType fileSource = ctx.MigrationConfig;

            if (!fileSource.HasFlag(FileType.StarupSuite))
                return;

            Dictionary<string, Element> subElms = elm.SubElements;

            if (subElms == null)
                return;

            string finalDir = ctx.SupportPath(m_distributor.Version, m_distributor.Language);

            foreach (var kvp in subElms)
            {
                var subElm = kvp.Value;

                if (subElm == null || string.IsNullOrEmpty(subElm.Name))
                    continue;

                // The NumStartup name is matched without regard to case.
                if (subElm.Name.Equals("NumStartup", StringComparison.CurrentCultureIgnoreCase))
                {
                    WriteRegistry(ctx, subElm);
                    continue;
                }
                
                // The flag is set here, because an upgrade customization package has no startup dir,
                // so it will not be set elsewhere. It is only used when migrating zcs and reg;
                // when upgrading, it is no use.
                ctx.HasStartupItemMigrated = true;

                try
                {
                    // Entries with sub-elements are distributed to the support folder with the
                    // fifth argument false, unlike the shared helper, which passes true.
                    if (subElm.SubElements.Count > 0)
                    {
                        DistributLogic.DistributeFiles(m_distributor, subElm, "starup load files",
                                   true, false, finalDir, null);
                    }
                    else if (!string.IsNullOrEmpty(subElm.Value))
                    {   
                            // An entry with no sub-elements but a value has only that value
                            // rewritten through the replace record.
                            subElm.Value = DistributLogic.ReplacePath(m_distributor.ReplaceRecord, subElm.Value);
                    }
                    // Runs for both branches, and also when the entry has neither sub-elements nor
                    // a value.
                    MigrateRegistryUtility.WriteStringToRegistry(ctx,
                        ctx.ZaldeLixProductProfileRegistryEntry(m_distributor.Version, m_distributor.Language), subElm, subElm.Path);
                }
                catch (Exception ex)
                {
                    m_distributor.HandleSysException(ex);
                }
            }
        }

        /// <summary>
        /// Plot stamp files go to the support folder with bIsFile set.
        /// </summary>
        protected void HandlePlotStampDistributing(ZaldeLixMigrateContext ctx, Element elm, XMLPath xPath)
        {
            if (ctx == null || elm == null)
                return;

            FileType fileSource = ctx.MigrationConfig;

            if (!fileSource.HasFlag(FileType.PlotStamp))
                return;

            DistributeFileWithHintMsg(ctx, elm, xPath,
                ctx.SupportPath(m_distributor.Version, m_distributor.Language),
                "Distributing plot stamp files...", "plot stamp file", true, null);
        }

        /// <summary>
        /// Custom dictionary files go to the support folder with bIsFile set.
        /// </summary>
        protected void HandleDCTCUSTPathDestributing(ZaldeLixMigrateContext ctx, Element elm, XMLPath xPath)
        {
            if (ctx == null || elm == null)
                return;

            FileType fileSource = ctx.MigrationConfig;

            if (!fileSource.HasFlag(FileType.CustomDictionary))
                return;

            DistributeFileWithHintMsg(ctx, elm, xPath,
                ctx.SupportPath(m_distributor.Version, m_distributor.Language),
                "Distributing cus files...", "cus file", true, null);
        }

        /// <summary>
        /// CUIX files go to the support folder with bIsFile set.
        /// </summary>
        protected void HandleCUIXPathDestributing(ZaldeLixMigrateContext ctx, Element elm, XMLPath xPath)
        {
            if (ctx == null || elm == null)
                return;

            FileType fileSource = ctx.MigrationConfig;

            if (!fileSource.HasFlag(FileType.CUIX))
                return;

            DistributeFileWithHintMsg(ctx, elm, xPath,
                ctx.SupportPath(m_distributor.Version, m_distributor.Language),
                "Distributing cuix files...", "cuix file", true, null);
        }

        #endregion
    }
}
