namespace ZwMigMgr
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.IO;
    using System.Reflection;
    using Microsoft.Win32;
    using ICSharpCode.SharpZipLib.Zip;
    using ZwBase;
    using WelroVex;
    using ZwWinBase;
    using ZalraTia;
    using ZalraTiaWin;
    using Encoding = System.Text.Encoding;
    using Distributor = WelroVex.Distributor;

    /// <summary>
    /// Implements ISerializer for the profile tree and IDisposable for the template XMLPath fields
    /// it owns. Every handler below keeps one contract. It returns false when the element is null
    /// or its path is not the handler's setting, so the caller moves on to the next handler. It
    /// returns true once the setting is recognized, even when nothing was packed or copied because
    /// that file kind is switched off or the value is empty.
    /// </summary>
    public class ZwProfileSerializer : ZalraTia.ISerializer, IDisposable
    {
        /// <summary>
        /// Attribute key on each generated Value child; it holds one location taken from the
        /// setting's original value. Packing handlers read it to find files, and the distributing
        /// code reads it to rebuild the target folder, so both sides depend on this key.
        /// </summary>
        public static readonly string sSubValueAttName = "ParentValue";
        /// <summary>
        /// Extensions tried, in this order, for each loaded menu group while packing. Each
        /// existing, not yet packed file formed from the group's base path plus one of these
        /// extensions becomes its own zip entry.
        /// </summary>
        public static readonly string[] sMnuExts = new string[] { ".mnu", ".mns", ".dll", ".mnl" };

        #region 成员

        #region MenuFile
        /// <summary>
        /// Template path of the menu file setting. IsItTheElement swaps its Default segment for the
        /// incoming path's profile segment, so one template matches the same setting in any
        /// profile.
        /// </summary>
        private XMLPath m_MenuFilePath = new XMLPath("Profiles\\Default\\CommonSettings\\MenuFile");
        /// <summary>
        /// Packs the menu file named by the setting, whose value is a base path without extension.
        /// Only the first Value child made by SubValuelize is used, so further ';' entries stay in
        /// the tree but their files are not packed. For a value C:\Menus\Main it tries
        /// c:\menus\main.mnu, .mns and .dll, attaches one File child per packed file under that
        /// Value child, and records each name so later handlers skip it.
        /// </summary>
        protected bool HandleMenuFilePacking(Element elm, XMLPath path)
        {
            if (null == elm) return false;
            if (!IsItTheElement(path, m_MenuFilePath)) return false;
            // With menu migration switched off, the setting is still claimed so no later handler
            // sees it, but its value is left untouched.
            if (!this.MigrateContext.MigrationConfig.HasFlag(FileType.Menu)) return true;

            // Read only for the emptiness check; the name actually used is replaced below with the
            // first Value child's location.
            string menuFileFullName = elm.Value;
            if (string.IsNullOrEmpty(menuFileFullName))
            {
                this.MigrateContext.LogMedia.RecordEvent("menu file was not specified"); return true;
            }

            // ProcedureStepping advances the shared percentage once for this setting. Notify runs
            // outside the try block, so a cancel from the progress callback escapes this handler
            // as ZwMigrateAbortDistributingException.
            Notify("Packing menu files...", ProcedureStepping());

            // SubValuelize clears elm.Value, so from here on the setting's data lives only in its
            // Value children.
            SubValuelize(elm);
            // A value made only of ';' separators produces no children, leaving nothing to pack.
            if (elm.SubElements.Count <= 0) return true;

            Element valElm = elm.SubElements.ElementAt(0).Value;
            // This location is already lowercased and has any leading %roamablerootfolder%
            // expanded by SubValuelize, so the extension is appended to the expanded, lowercased
            // base path.
            menuFileFullName = valElm.Attributs[sSubValueAttName];

            string filename = null;
            DirectBinaryFileZipCompresser compresser = null;
            try
            {
                // pack mnu file
                filename = GetUnhandledFileName(menuFileFullName + ".mnu");
                // One compressor is created for the first file packed and then retargeted for each
                // file by resetting FileName and EntryName. The entry name equals the path stored
                // in the File child, and GetSourceFileLocation rebuilds the extracted location from
                // that same path.
                if (System.IO.File.Exists(filename) && !string.IsNullOrEmpty(filename))
                {
                    compresser = new DirectBinaryFileZipCompresser(ZipStream, filename);
                    compresser.FileName = filename;
                    compresser.EntryName = filename;
                    compresser.Compress();
                    RecordFileHandled(filename);
                    AddFileElement(valElm, MigrateMethod.Cover, FileType.Menu, filename);
                }

                // pack mns file
                filename = GetUnhandledFileName(menuFileFullName + ".mns");
                if (!string.IsNullOrEmpty(filename))
                {
                    if (null == compresser) compresser = new DirectBinaryFileZipCompresser(ZipStream, filename);
                    compresser.FileName = filename;
                    compresser.EntryName = filename;
                    compresser.Compress();
                    RecordFileHandled(filename);
                    AddFileElement(valElm, MigrateMethod.Cover, FileType.Menu, filename);
                }

                // pack dll file
                filename = GetUnhandledFileName(menuFileFullName + ".dll");
                if (System.IO.File.Exists(filename) && !string.IsNullOrEmpty(filename))
                {
                    if (null == compresser) compresser = new DirectBinaryFileZipCompresser(ZipStream, filename);
                    compresser.FileName = filename;
                    compresser.EntryName = filename;
                    compresser.Compress();
                    RecordFileHandled(filename);
                    AddFileElement(valElm, MigrateMethod.Cover, FileType.Menu, filename);
                }
            }
            catch (ZwException e) { HandleZwException(e); return true; }
            catch (System.Exception e) { HandleSysException(e); return true; }

            return true;
        }
        #endregion

        #region LogFile
        private XMLPath m_LogFilePath = new XMLPath("Profiles\\Default\\ApplicationSettings\\LogFilePath");
        /// <summary>
        /// Path-only setting: nothing is compressed. The value is still split into Value children
        /// so the distributing side can recreate each folder and rewrite the setting.
        /// </summary>
        protected bool HandleLogFilePacking(Element elm, XMLPath path)
        {
            if (null == elm) return false;
            if (!IsItTheElement(path, m_LogFilePath)) return false;

            Notify("Packing log path...", ProcedureStepping());

            // An empty setting is logged as an event, not an error, and keeps its empty value with
            // no Value children added.
            if (string.IsNullOrEmpty(elm.Value))
            {
                this.MigrateContext.LogMedia.RecordEvent("log path was not specified"); return true;
            }
            SubValuelize(elm);

            return true;
        }
        #endregion

        #region AutoSavePath
        private XMLPath m_AutoSavePath = new XMLPath("Profiles\\Default\\ApplicationSettings\\SaveFilePath");
        /// <summary>
        /// Same shape as HandleLogFilePacking: the auto-save folder is only split into Value
        /// children.
        /// </summary>
        protected bool HandleAutoSavePacking(Element elm, XMLPath path)
        {
            if (null == elm) return false;
            if (!IsItTheElement(path, m_AutoSavePath)) return false;

            Notify("Packing auto-save path...", ProcedureStepping());

            if (string.IsNullOrEmpty(elm.Value))
            {
                this.MigrateContext.LogMedia.RecordEvent("auto-save path was not specified"); return true;
            }
            SubValuelize(elm);

            return true;
        }
        #endregion

        #region XrefPath
        private XMLPath m_XrefPath = new XMLPath("Profiles\\Default\\ApplicationSettings\\Xref");
        /// <summary>
        /// The xref setting is handled as a path list only; no files below it are packed.
        /// </summary>
        protected bool HandleXrefPacking(Element elm, XMLPath path)
        {
            if (null == elm) return false;
            if (!IsItTheElement(path, m_XrefPath)) return false;

            Notify("Packing xref path...", ProcedureStepping());

            if (string.IsNullOrEmpty(elm.Value))
            {
                this.MigrateContext.LogMedia.RecordEvent("xref path was not specified"); return true;
            }
            SubValuelize(elm);

            return true;
        }
        #endregion

        #region DCTCUST
        private XMLPath m_DCTCUSTPath = new XMLPath("Profiles\\Default\\ApplicationSettings\\DCTCUST");
        /// <summary>
        /// Treats the setting as a single file. The first Value child's location is packed as one
        /// zip entry, named by its lowercased full path, and attached to that child as a File of
        /// kind Menu. Any later ';' entries are split out but not packed.
        /// </summary>
        protected bool HandleDCTCUSTPathPacking(Element elm, XMLPath path)
        {
            if (null == elm) return false;
            if (!IsItTheElement(path, m_DCTCUSTPath)) return false;

            Notify("Packing DCTCUST path...", ProcedureStepping());

            if (string.IsNullOrEmpty(elm.Value))
            {
                this.MigrateContext.LogMedia.RecordEvent("DCTCUST path was not specified"); return true;
            }

            SubValuelize(elm);
            if (elm.SubElements.Count <= 0) return true;
            Element valElm = elm.SubElements.ElementAt(0).Value;

            string filename = null;
            DirectBinaryFileZipCompresser compresser = null;
            try
            {
                // GetUnhandledFileName returns null for a name already packed by an earlier
                // setting, which leaves this setting with a Value child but no File child.
                filename = GetUnhandledFileName(valElm.Attributs[sSubValueAttName]);
                if (!string.IsNullOrEmpty(filename))
                {
                    compresser = new DirectBinaryFileZipCompresser(ZipStream, filename); compresser.FileName = filename; compresser.EntryName = filename;
                    compresser.Compress(); RecordFileHandled(filename);
                    AddFileElement(valElm, MigrateMethod.Cover, FileType.Menu, filename);
                }
            }
            catch (System.Exception e) { HandleSysException(e); return true; }

            return true;
        }
        #endregion

        #region ZaldeLixLogFile
        private XMLPath m_ZaldeLixLogFilePath = new XMLPath("Profiles\\Default\\Config\\ZWCADLOGFILE");
        /// <summary>
        /// Claims the log file setting and splits its value but packs nothing. The progress message
        /// is empty, so the callback receives only the new percentage.
        /// </summary>
        protected bool HandleZaldeLixLogFilePacking(Element elm, XMLPath path)
        {
            if (null == elm) return false;
            if (!IsItTheElement(path, m_ZaldeLixLogFilePath)) return false;

            Notify("", ProcedureStepping());
            if (string.IsNullOrEmpty(elm.Value))
            {
                this.MigrateContext.LogMedia.RecordEvent("zaldelix log file path was not specified"); return true;
            }

            SubValuelize(elm);
            return true;
        }
        #endregion

        #region ColorBook
        private XMLPath m_ColorBookPath = new XMLPath("Profiles\\Default\\Config\\ColorBookLocation");
        /// <summary>
        /// The color book setting is handled as a path list only, without packing files.
        /// </summary>
        protected bool HandleColorBookPacking(Element elm, XMLPath path)
        {
            if (null == elm) return false;
            if (!IsItTheElement(path, m_ColorBookPath)) return false;

            Notify("Packing color book path...", ProcedureStepping());
            if (string.IsNullOrEmpty(elm.Value))
            {
                this.MigrateContext.LogMedia.RecordEvent("color book path was not specified"); return true;
            }

            SubValuelize(elm);
            return true;
        }
        #endregion

        #region PlotConfig
        private XMLPath m_PlotConfigPath = new XMLPath("Profiles\\Default\\Config\\PLCFGDIR");
        /// <summary>
        /// Each Value child is a folder. PackAndRecordFilesInPath packs the *.pc5 files found
        /// directly inside it (top directory only) and hangs them under that child, so distribution
        /// later knows which folder each file belongs to.
        /// </summary>
        protected bool HandlePlotConfigPacking(Element elm, XMLPath path)
        {
            if (null == elm) return false;
            if (!IsItTheElement(path, m_PlotConfigPath)) return false;
            if (!this.MigrateContext.MigrationConfig.HasFlag(FileType.PlotConfig)) return true;

            Notify("Packing plotter config files...", ProcedureStepping());

            if (string.IsNullOrEmpty(elm.Value))
            {
                this.MigrateContext.LogMedia.RecordEvent("plotter path was not specified"); return true;
            }

            SubValuelize(elm);

            // A null children map ends the handler with the setting claimed.
            Dictionary<string, Element> subElms = elm.SubElements; if (null == subElms) return true;
            Element tmpElm;
            foreach (KeyValuePair<string, Element> entry in subElms)
            {
                tmpElm = entry.Value; if (null == tmpElm) continue;
                // Children whose location is empty are skipped rather than searched.
                if (!string.IsNullOrEmpty(tmpElm.Attributs[sSubValueAttName]))
                {
                    PackAndRecordFilesInPath(tmpElm, "*.pc5", FileType.PlotConfig);
                }
            }


            return true;
        }
        #endregion

        #region ToolPalette
        private XMLPath m_ToolPalettePath = new XMLPath("Profiles\\Default\\Config\\ToolPalettePath");
        /// <summary>
        /// Packs palette files from every folder in the setting. First *.ztc is searched through
        /// all subfolders, then images are taken from the Palettes\Images subfolder of the same
        /// folder. All of these become File children of that folder's Value child, whose stored
        /// location ends up as the palette folder itself.
        /// </summary>
        protected bool HandleToolPalettePacking(Element elm, XMLPath path)
        {
            if (null == elm) return false;
            if (!IsItTheElement(path, m_ToolPalettePath)) return false;
            if (!this.MigrateContext.MigrationConfig.HasFlag(FileType.ToolPalette)) return true;

            Notify("Packing tool palette files...", ProcedureStepping());

            if (string.IsNullOrEmpty(elm.Value))
            {
                this.MigrateContext.LogMedia.RecordEvent("tool palette file path was not specified"); return true;
            }

            SubValuelize(elm);

            Dictionary<string, Element> subElms = elm.SubElements; if (null == subElms) return true;
            Element tmpElm;
            foreach (KeyValuePair<string, Element> entry in subElms)
            {
                tmpElm = entry.Value; if (null == tmpElm) continue;
                if (!string.IsNullOrEmpty(tmpElm.Attributs[sSubValueAttName]))
                {
                    try
                    {
                        PackAndRecordFilesInPath(tmpElm, "*.ztc", FileType.ToolPalette, SearchOption.AllDirectories);
                        // The original location is captured here because the attribute is
                        // rewritten for the image search and must be put back afterwards.
                        if (null != tmpElm.Attributs && tmpElm.Attributs.ContainsKey(ZwProfileSerializer.sSubValueAttName))
                        {
                            string originValue = tmpElm.Attributs[ZwProfileSerializer.sSubValueAttName];
                            if (string.IsNullOrEmpty(originValue)) continue;
                            try
                            {
                                // 进行图片处理
                                // 替换相应的父目录到"Palettes/Images"路径下，进行检测
                                tmpElm.Attributs[ZwProfileSerializer.sSubValueAttName] =
                                    originValue + "\\Palettes\\Images";
                                // The image search is top directory only. Example: location c:\tp
                                // is temporarily c:\tp\Palettes\Images, so
                                // c:\tp\palettes\images\a.png is packed. During distribution,
                                // ReplacePath(origLocation, file, path) keeps the
                                // \palettes\images\a.png tail below the new palette folder.
                                PackAndRecordFilesInPath(tmpElm, "*.png", FileType.ToolPalette);
                                PackAndRecordFilesInPath(tmpElm, "*.jpg", FileType.ToolPalette);
                                PackAndRecordFilesInPath(tmpElm, "*.bmp", FileType.ToolPalette);
                                PackAndRecordFilesInPath(tmpElm, "*.gif", FileType.ToolPalette);
                                PackAndRecordFilesInPath(tmpElm, "*.tif", FileType.ToolPalette);
                                PackAndRecordFilesInPath(tmpElm, "*.tiff", FileType.ToolPalette);
                            }
                            catch (System.Exception e) { HandleSysException(e); }
                            finally
                            {
                                // Restoring the attribute matters. DistributeFiles uses
                                // ParentValue both as the folder to recreate and as the prefix
                                // stripped from packed file names. Leaving the images folder here
                                // would make that the rewritten setting, and *.ztc files from
                                // subfolders would no longer match the prefix, so they would be
                                // flattened into one folder.
                                tmpElm.Attributs[ZwProfileSerializer.sSubValueAttName] = originValue;
                            }
                        }
                    }
                    catch (System.Exception e) { HandleSysException(e); }
                }
            }

            return true;
        }
        #endregion

        #region PMP
        private XMLPath m_PMPPath = new XMLPath("Profiles\\Default\\Config\\PLTARGETDIR");
        /// <summary>
        /// Packs the *.pmp files at the top of each folder in the setting, as Pmp files.
        /// </summary>
        protected bool HandlePMPPacking(Element elm, XMLPath path)
        {
            if (null == elm) return false;
            if (!IsItTheElement(path, m_PMPPath)) return false;
            if (!this.MigrateContext.MigrationConfig.HasFlag(FileType.Pmp)) return true;

            Notify("Packing PMP files...", ProcedureStepping());

            if (string.IsNullOrEmpty(elm.Value))
            {
                this.MigrateContext.LogMedia.RecordEvent("pmp file path was not specified"); return true;
            }

            SubValuelize(elm);

            Dictionary<string, Element> subElms = elm.SubElements; if (null == subElms) return true;
            Element tmpElm;
            foreach (KeyValuePair<string, Element> entry in subElms)
            {
                tmpElm = entry.Value; if (null == tmpElm) continue;
                // Only children with a location are searched; PackAndRecordFilesInPath expands the
                // roamable root before searching.
                if (!string.IsNullOrEmpty(tmpElm.Attributs[sSubValueAttName]))
                {
                    PackAndRecordFilesInPath(tmpElm, "*.pmp", FileType.Pmp);
                }
            }

            return true;
        }
        #endregion

        #region PlotLog
        private XMLPath m_PlotLogPath = new XMLPath("Profiles\\Default\\Config\\PlotLogPath");
        /// <summary>
        /// The plot log folder is handled as a path list only.
        /// </summary>
        protected bool HandlePlotLogPacking(Element elm, XMLPath path)
        {
            if (null == elm) return false;
            if (!IsItTheElement(path, m_PlotLogPath)) return false;

            Notify("Packing plot log path...", ProcedureStepping());

            if (string.IsNullOrEmpty(elm.Value))
            {
                this.MigrateContext.LogMedia.RecordEvent("plot log path was not specified"); return true;
            }

            SubValuelize(elm);

            return true;
        }
        #endregion

        #region PrintStyle
        private XMLPath m_PrintStylePath = new XMLPath("Profiles\\Default\\Config\\PLSTYDIR");
        /// <summary>
        /// Packs *.ctb and *.stb files from the top of each folder; both kinds are recorded as
        /// PrintStyle.
        /// </summary>
        protected bool HandlePrintStylePacking(Element elm, XMLPath path)
        {
            if (null == elm) return false;
            if (!IsItTheElement(path, m_PrintStylePath)) return false;
            if (!this.MigrateContext.MigrationConfig.HasFlag(FileType.PrintStyle)) return true;

            Notify("Packing print style files...", ProcedureStepping());

            if (string.IsNullOrEmpty(elm.Value))
            {
                this.MigrateContext.LogMedia.RecordEvent("print style file path was not specified"); return true;
            }

            SubValuelize(elm);

            Dictionary<string, Element> subElms = elm.SubElements; if (null == subElms) return true;
            Element tmpElm;
            foreach (KeyValuePair<string, Element> entry in subElms)
            {
                tmpElm = entry.Value; if (null == tmpElm) continue;
                if (!string.IsNullOrEmpty(tmpElm.Attributs[sSubValueAttName]))
                {
                    PackAndRecordFilesInPath(tmpElm, "*.ctb", FileType.PrintStyle);
                    PackAndRecordFilesInPath(tmpElm, "*.stb", FileType.PrintStyle);
                }
            }

            return true;
        }
        #endregion

        #region PlotToFilePath
        private XMLPath m_PlotToFilePath = new XMLPath("Profiles\\Default\\Config\\PlotToFile Location");
        /// <summary>
        /// The plot-to-file folder is handled as a path list only.
        /// </summary>
        protected bool HandlePlotToFilePacking(Element elm, XMLPath path)
        {
            if (null == elm) return false;
            if (!IsItTheElement(path, m_PlotToFilePath)) return false;
            Notify("Packing plot to file path...", ProcedureStepping());

            if (string.IsNullOrEmpty(elm.Value))
            {
                this.MigrateContext.LogMedia.RecordEvent("plot to file path was not specified"); return true;
            }

            SubValuelize(elm);

            return true;
        }
        #endregion

        #region ProfileStorage
        private XMLPath m_ProfileStoragePath = new XMLPath("Profiles\\Default\\Config\\ProfileStorage");
        /// <summary>
        /// Single-file setting like DCTCUST, but gated by the ProfileStorage flag and recorded with
        /// that kind. Only the first ';' entry is packed.
        /// </summary>
        protected bool HandleProfileStoragePacking(Element elm, XMLPath path)
        {
            if (null == elm) return false;
            if (!IsItTheElement(path, m_ProfileStoragePath)) return false;
            if (!this.MigrateContext.MigrationConfig.HasFlag(FileType.ProfileStorage)) return true;

            Notify("Packing profile storage files...", ProcedureStepping());

            if (string.IsNullOrEmpty(elm.Value))
            {
                this.MigrateContext.LogMedia.RecordEvent("profile storage file was not specified"); return true;
            }

            SubValuelize(elm);
            if (elm.SubElements.Count <= 0) return true;

            Element valElm = elm.SubElements.ElementAt(0).Value;

            string filename = null;
            DirectBinaryFileZipCompresser compresser = null;
            try
            {
                filename = GetUnhandledFileName(valElm.Attributs[sSubValueAttName]);
                if (!string.IsNullOrEmpty(filename))
                {
                    compresser = new DirectBinaryFileZipCompresser(ZipStream, filename); compresser.FileName = filename; compresser.EntryName = filename;
                    compresser.Compress(); RecordFileHandled(filename);
                    AddFileElement(valElm, MigrateMethod.Cover, FileType.ProfileStorage, filename);
                }
            }
            catch (ZwException e) { HandleZwException(e); return true; }
            catch (System.Exception e) { HandleSysException(e); return true; }

            return true;
        }
        #endregion

        #region PlotStamps
        private XMLPath m_PlogStampPath = new XMLPath("Profiles\\Default\\UserInterfaceSettings\\Plot Stamp\\PSPFilename");
        /// <summary>
        /// Single-file setting for the plot stamp file, gated by the PlotStamp flag; only the first
        /// ';' entry is packed.
        /// </summary>
        protected bool HandlePlotStampPacking(Element elm, XMLPath path)
        {
            if (null == elm) return false;
            if (!IsItTheElement(path, m_PlogStampPath)) return false;
            if (!this.MigrateContext.MigrationConfig.HasFlag(FileType.PlotStamp)) return true;

            Notify("plot stamp files...", ProcedureStepping());

            if (string.IsNullOrEmpty(elm.Value))
            {
                this.MigrateContext.LogMedia.RecordEvent("plot stamp file was not specified"); return true;
            }

            SubValuelize(elm);

            if (elm.SubElements.Count <= 0) return true;

            Element valElm = elm.SubElements.ElementAt(0).Value;

            string filename = null;
            DirectBinaryFileZipCompresser compresser = null;
            try
            {
                filename = GetUnhandledFileName(valElm.Attributs[sSubValueAttName]);
                if (!string.IsNullOrEmpty(filename))
                {
                    compresser = new DirectBinaryFileZipCompresser(ZipStream, filename); compresser.FileName = filename; compresser.EntryName = filename;
                    compresser.Compress(); RecordFileHandled(filename);
                    AddFileElement(valElm, MigrateMethod.Cover, FileType.PlotStamp, filename);
                }
            }
            catch (ZwException e) { HandleZwException(e); return true; }
            catch (System.Exception e) { HandleSysException(e); return true; }

            return true;
        }
        #endregion

        #region RegisteredTools
        private XMLPath m_RegisteredToolsPath = new XMLPath("Profiles\\Default\\Config\\RegisteredToolsPath");
        /// <summary>
        /// Unlike the other folder settings, only the first Value child is searched, for *.ztc in
        /// its top directory; further folders in the value are split out but not searched.
        /// </summary>
        protected bool HandleRegisteredToolsPacking(Element elm, XMLPath path)
        {
            if (null == elm) return false;
            if (!IsItTheElement(path, m_RegisteredToolsPath)) return false;
            if (!this.MigrateContext.MigrationConfig.HasFlag(FileType.RegisteredTools)) return true;

            Notify("Packing registered tools...", ProcedureStepping());

            if (string.IsNullOrEmpty(elm.Value))
            {
                this.MigrateContext.LogMedia.RecordEvent("registered tools packing path was not specified"); return true;
            }

            SubValuelize(elm);
            if (elm.SubElements.Count <= 0) return true;

            Element valElm = elm.SubElements.ElementAt(0).Value;

            try
            {
                PackAndRecordFilesInPath(valElm, "*.ztc", FileType.RegisteredTools);
            }
            catch (ZwException e) { HandleZwException(e); return true; }
            catch (System.Exception e) { HandleSysException(e); return true; }

            return true;
        }
        #endregion

        #region Template
        private XMLPath m_TemplatePath = new XMLPath("Profiles\\Default\\Config\\Template");
        /// <summary>
        /// Packs *.dwt files from the top of each template folder in the setting.
        /// </summary>
        protected bool HandleTemplatePacking(Element elm, XMLPath path)
        {
            if (null == elm) return false;
            if (!IsItTheElement(path, m_TemplatePath)) return false;
            if (!this.MigrateContext.MigrationConfig.HasFlag(FileType.DWGTemplate)) return true;

            Notify("Packing template files...", ProcedureStepping());

            if (string.IsNullOrEmpty(elm.Value))
            {
                this.MigrateContext.LogMedia.RecordEvent("template file path was not specified"); return true;
            }

            SubValuelize(elm);

            Dictionary<string, Element> subElms = elm.SubElements; if (null == subElms) return true;
            Element tmpElm;
            foreach (KeyValuePair<string, Element> entry in subElms)
            {
                tmpElm = entry.Value; if (null == tmpElm) continue;
                if (!string.IsNullOrEmpty(tmpElm.Attributs[sSubValueAttName]))
                {
                    PackAndRecordFilesInPath(tmpElm, "*.dwt", FileType.DWGTemplate);
                }
            }

            return true;
        }
        #endregion

        #region SearchPath
        private XMLPath m_SearchPathPath = new XMLPath("Profiles\\Default\\Config\\ZALDELIX");
        protected bool HandleSearchPathPacking(Element elm, XMLPath path)
        {
            if (null == elm) return false;
            if (!IsItTheElement(path, m_SearchPathPath)) return false;

            // Search paths are packed when any of shape, hatch pattern, linetype or menu
            // migration is enabled. The single-flag checks further down then choose which file
            // kinds to pack.
            if ((this.MigrateContext.MigrationConfig & (WelroVex.FileType.FontAndShape |
                    WelroVex.FileType.PatternType |
                    WelroVex.FileType.Linetype |
                    WelroVex.FileType.Menu)) == 0)
                return true;

            Notify("Packing files in search pathes...", ProcedureStepping());

            if (string.IsNullOrEmpty(elm.Value))
            {
                this.MigrateContext.LogMedia.RecordEvent("search pathes were not specified"); return true;
            }

            SubValuelize(elm);

            Dictionary<string, Element> subElms = elm.SubElements; if (null == subElms) return true;
            // A missing install folder, or a missing zaldelix.exe inside it, throws
            // MissingApplicationInstallPathException. That exception is not caught in this method,
            // so this setting stops there.
            string installPath = this.MigrateContext.ZaldeLixProductInstallPath(this.m_ver, this.m_lan, false);
            // 判断安装目录是否存在
            if (string.IsNullOrEmpty(installPath) || !Directory.Exists(installPath) ||
                !File.Exists(installPath + '\\' + "zaldelix.exe"))
            {
                ZaldeLixMigrateContext.BasicProductInfo product = this.MigrateContext.ZaldeLixProductInfo(Version, Language);
                if (null == product) throw new MissingApplicationInstallPathException("ZALDELIX+");
                else throw new MissingApplicationInstallPathException(product.displayName);
            }

            if (string.IsNullOrEmpty(installPath))
            {
                this.MigrateContext.LogMedia.RecordError("install path was not found");
            }
            else
            {
                // Lowercased so the Contains test below compares against the lowercased locations
                // that SubValuelize stored.
                try { installPath = installPath.ToLower(CultureInfo.CurrentUICulture); }
                catch (System.Exception e)
                {
                    this.MigrateContext.LogMedia.RecordError(e.Message);
                }
            }

            Element tmpElm;
            foreach (KeyValuePair<string, Element> entry in subElms)
            {
                tmpElm = entry.Value; if (null == tmpElm) continue;
                if (!string.IsNullOrEmpty(tmpElm.Attributs[sSubValueAttName]))
                {
                    // A search folder inside the installation folder gives up only its shx and shp
                    // files, and only with FontAndShape on. Pattern, linetype, multiline and menu
                    // image files found there are not packed. Example: with install path c:\app,
                    // location c:\app\fonts takes this branch, while d:\mine\support takes the
                    // else branch and packs each enabled kind.
                    if (!string.IsNullOrEmpty(installPath) &&
                        this.MigrateContext.MigrationConfig.HasFlag(WelroVex.FileType.FontAndShape) &&
                        tmpElm.Attributs[sSubValueAttName].Contains(installPath))
                    {
                        PackAndRecordFilesInPath(tmpElm, "*.shx", FileType.FontAndShape);
                        PackAndRecordFilesInPath(tmpElm, "*.shp", FileType.FontAndShape);
                    }
                    else
                    {
                        if (this.MigrateContext.MigrationConfig.HasFlag(WelroVex.FileType.FontAndShape))
                        {
                            // 打包shx字体
                            PackAndRecordFilesInPath(tmpElm, "*.shx", FileType.FontAndShape);
                            // 打包编译shx字体的原始字形文件shp
                            PackAndRecordFilesInPath(tmpElm, "*.shp", FileType.FontAndShape);
                        }
                        if (this.MigrateContext.MigrationConfig.HasFlag(WelroVex.FileType.PatternType))
                        {
                            PackAndRecordFilesInPath(tmpElm, "*.pat", FileType.PatternType);
                        }
                        if (this.MigrateContext.MigrationConfig.HasFlag(WelroVex.FileType.Linetype))
                        {
                            PackAndRecordFilesInPath(tmpElm, "*.lin", FileType.Linetype);
                        }
                        // Multiline style files are packed only when MlineStyle is set and at
                        // least one of the four gating flags is set too. Example: with MlineStyle
                        // alone the handler returns early and nothing is packed; with
                        // Linetype|MlineStyle each search folder gives *.lin and *.mln.
                        if (this.MigrateContext.MigrationConfig.HasFlag(WelroVex.FileType.MlineStyle))
                        {
                            PackAndRecordFilesInPath(tmpElm, "*.mln", FileType.MlineStyle);
                        }
                        // With Menu migration, the *.ico and *.bmp files in any search folder
                        // outside the install folder are packed as Menu files.
                        if (this.MigrateContext.MigrationConfig.HasFlag(WelroVex.FileType.Menu))
                        {
                            PackAndRecordFilesInPath(tmpElm, "*.ico", FileType.Menu);
                            PackAndRecordFilesInPath(tmpElm, "*.bmp", FileType.Menu);
                        }
                    }
                }
            }

            return true;
        }
        #endregion

        #region HelpPath
        private XMLPath m_HelpPath = new XMLPath("Profiles\\Default\\Config\\ZWCADHELP");
        #endregion

        #region Load Menu
        private XMLPath m_MenuLoadPath = new XMLPath("Profiles\\Default\\Menus");
        /// <summary>
        /// Runs from BeginElement in packing mode on the Menus key. Each child named groupN (see
        /// IsMenuGroupName) has its value moved into a new Value child. The value is parsed as a
        /// group name, one separator character and a menu base path. Every existing, not yet packed
        /// file formed from that base path plus one of sMnuExts is packed, as are the *.ico and
        /// *.bmp files beside it, all as File children of the Value child. Children that are not
        /// groups are left as they are.
        /// </summary>
        protected bool HandleMenuLoadPacking(Element elm, XMLPath path)
        {
            if (null == elm) return false;
            if (!IsItTheElement(path, m_MenuLoadPath)) return false;
            if (!this.MigrateContext.MigrationConfig.HasFlag(FileType.Menu)) return true;

            Notify("Packing loaded menu files...", ProcedureStepping());


            Dictionary<string, Element> subElms = elm.SubElements; if (null == subElms) return true;
            Element tmpElm; string tmpStr;
            Dictionary<string, string> attributs;
            Element valElm;
            string[] menuLoad;
            int splitPos;
            string dirpath, filename;
            DirectBinaryFileZipCompresser compresser;


            foreach (KeyValuePair<string, Element> entry in subElms)
            {
                tmpElm = entry.Value; if (null == tmpElm) continue;
                if (string.IsNullOrEmpty(tmpElm.Name) || string.IsNullOrEmpty(tmpElm.Value) ||
                    !IsMenuGroupName(tmpElm.Name)) continue;

                tmpStr = tmpElm.Value; if (null == tmpStr) tmpStr = string.Empty;
                // The value is cleared before the Value child is added, so the group's data lives
                // only in the child, which is the shape DistributeLoadedMenuFiles reads.
                tmpElm.Value = null;
                attributs = new Dictionary<string, string>();
                attributs.Add(ZwProfileSerializer.sSubValueAttName, tmpStr);
                valElm = m_document.AddElement("Value", null, null, attributs, null, tmpElm);
                if (!string.IsNullOrEmpty(tmpStr))
                {
                    menuLoad = new string[2];
                    // Example: MYGRP c:\m\main has ':' at index 7, so menuLoad[0] is the first 5
                    // characters, MYGRP. The space at index 6 is skipped and menuLoad[1] is
                    // c:\m\main. A colon at index 2 or earlier leaves no room for a name and
                    // separator, so the group keeps its Value child but gets no files.
                    splitPos = tmpStr.IndexOf(':');
                    if (splitPos <= 2) continue;
                    menuLoad[0] = tmpStr.Substring(0, splitPos - 2);
                    menuLoad[1] = tmpStr.Substring(splitPos - 1);
                    if (null == menuLoad || string.IsNullOrEmpty(menuLoad[1])) continue;

                    if (!string.IsNullOrEmpty(menuLoad[1]))
                    {
                        dirpath = menuLoad[1];
                        if (!string.IsNullOrEmpty(dirpath))
                        {
                            foreach (string ext in sMnuExts)
                            {
                                // dirpath is the base path without extension, so each pass forms a
                                // full name such as c:\m\main.mnu. GetUnhandledFileName lowercases
                                // it and drops names already packed.
                                filename = GetUnhandledFileName(dirpath + ext);
                                if (!string.IsNullOrEmpty(filename) && System.IO.File.Exists(filename))
                                {
                                    try
                                    {
                                        // Recorded before compressing, so a file whose compression
                                        // fails is still treated as handled by every later
                                        // setting.
                                        RecordFileHandled(filename);
                                        compresser = new DirectBinaryFileZipCompresser(ZipStream, filename);
                                        compresser.FileName = filename; compresser.EntryName = filename;
                                        compresser.Compress();
                                        AddFileElement(valElm, MigrateMethod.Cover, FileType.Menu, filename);
                                    }
                                    catch (System.Exception e) { HandleSysException(e); }
                                }
                            }
                            // pack icon
                            try
                            {
                                // Images are taken from the base path's folder, e.g. c:\m for
                                // c:\m\main, and attached to the same Value child as the menu
                                // files.
                                dirpath = System.IO.Path.GetDirectoryName(dirpath);
                                PackAndRecordFilesInPath(valElm, dirpath, "*.ico", FileType.Menu, SearchOption.TopDirectoryOnly);
                                PackAndRecordFilesInPath(valElm, dirpath, "*.bmp", FileType.Menu, SearchOption.TopDirectoryOnly);
                            }
                            catch (System.Exception e) { HandleSysException(e); }
                        }
                    }
                }
            }

            return true;
        }
        #endregion

        #region FontMap
        private XMLPath m_FontMapPath = new XMLPath("Profiles\\Default\\ApplicationSettings\\FONTMAP");
        protected bool HandleFontMapPacking(Element elm, XMLPath path)
        {
            if (null == elm) return false;
            if (!IsItTheElement(path, m_FontMapPath)) return false;
            if (!this.MigrateContext.MigrationConfig.HasFlag(FileType.FontReplaceMapping)) return true;

            Notify("Packing font mapping files...", ProcedureStepping());

            if (string.IsNullOrEmpty(elm.Value))
            {
                this.MigrateContext.LogMedia.RecordEvent("font map file path was not specified"); return true;
            }

            SubValuelize(elm);

            if (elm.SubElements.Count <= 0) return true;

            Element valElm = elm.SubElements.ElementAt(0).Value;

            string filename = null;
            DirectBinaryFileZipCompresser compresser = null;
            try
            {
                filename = GetUnhandledFileName(valElm.Attributs[sSubValueAttName]);
                if (!string.IsNullOrEmpty(filename))
                {
                    compresser = new DirectBinaryFileZipCompresser(ZipStream, filename); compresser.FileName = filename; compresser.EntryName = filename;
                    compresser.Compress(); RecordFileHandled(filename);
                    AddFileElement(valElm, MigrateMethod.Cover, FileType.FontReplaceMapping, filename);
                }
            }
            catch (System.Exception e) { HandleSysException(e); return true; }

            return true;
        }
        #endregion

        #region startup group
        private XMLPath m_StartupPath = new XMLPath("Profiles\\Default\\UserInterfaceSettings\\Appload\\Startup");
        /// <summary>
        /// Runs from BeginElement in packing mode. Every child except the NumStartup counter holds
        /// a startup file path, and each not yet packed one is compressed. Only after compression
        /// succeeds is its value moved into a Value child that carries one Lisp File child. If
        /// compression throws, those later steps are skipped for that child.
        /// </summary>
        protected bool HandleStartupPacking(Element elm, XMLPath path)
        {
            if (null == elm) return false;
            if (!IsItTheElement(path, m_StartupPath)) return false;
            if (!this.MigrateContext.MigrationConfig.HasFlag(FileType.Lisp)) return true;

            Notify("Packing startup group files...", ProcedureStepping());


            Dictionary<string, Element> subElms = elm.SubElements; if (null == subElms) return true;
            Element tmpElm;
            string tmpStr;
            string filename;
            DirectBinaryFileZipCompresser compresser;
            Dictionary<string, string> attributs;
            Element valElm;

            foreach (KeyValuePair<string, Element> entry in subElms)
            {
                tmpElm = entry.Value; if (null == tmpElm) continue;
                if (string.IsNullOrEmpty(tmpElm.Name) || string.IsNullOrEmpty(tmpElm.Value) ||
                    tmpElm.Name.Equals("NumStartup", StringComparison.CurrentCultureIgnoreCase)) continue;
                tmpStr = tmpElm.Value;
                filename = GetUnhandledFileName(tmpStr);
                // pack
                if (!string.IsNullOrEmpty(filename))
                {
                    try
                    {
                        RecordFileHandled(filename);
                        compresser = new DirectBinaryFileZipCompresser(ZipStream, filename);
                        compresser.FileName = filename; compresser.EntryName = filename;
                        compresser.Compress();
                        tmpElm.Value = null;
                        attributs = new Dictionary<string, string>();
                        attributs.Add(ZwProfileSerializer.sSubValueAttName, tmpStr);
                        valElm = m_document.AddElement("Value", null, null, attributs, null, tmpElm);
                        AddFileElement(valElm, MigrateMethod.Cover, FileType.Lisp, filename);
                    }
                    catch (System.Exception e) { HandleSysException(e); }
                }
            }

            return true;
        }
        #endregion

        #region ignore
        private XMLPath m_PlotSpoolerPath = new XMLPath("Profiles\\Default\\CommonSettings\\PlotSpoolerDirectory");
        private XMLPath m_TempPrefixPath = new XMLPath("Profiles\\Default\\CommonSettings\\TEMPPREFIX");
        private XMLPath m_AppLoadMainDlgPath = new XMLPath("Profiles\\Default\\UserInterfaceSettings\\Appload\\MainDialog");
        private XMLPath m_ApploadHistoryPath = new XMLPath("Profiles\\Default\\UserInterfaceSettings\\Appload\\History");
        private XMLPath m_MlnStyleInitPath = new XMLPath("Profiles\\Default\\UserInterfaceSettings\\SaveMultiLineStyle\\InitialDirectory");
        private XMLPath m_DwgFileDlgInitPath = new XMLPath("Profiles\\Default\\UserInterfaceSettings\\DrawingPathDlg\\InitialDirectory");
        private XMLPath m_SelectFileInitPath = new XMLPath("Profiles\\Default\\UserInterfaceSettings\\Select File\\InitialDirectory");
        private XMLPath m_LoadFileDlgInitPath = new XMLPath("Profiles\\Default\\UserInterfaceSettings\\LoadLtypeFileDialog\\InitialDirectory");
        private XMLPath m_RibbonUIFilePath = new XMLPath("Profiles\\Default\\CommonSettings\\RibbonUIFile");
        private XMLPath m_ImageCacheSearchPath = new XMLPath("Profiles\\Default\\Config\\RICacheSearchPath");
        private XMLPath m_ImageCachePath = new XMLPath("Profiles\\Default\\Config\\RICachePath");
        /// <summary>
        /// Claims a fixed set of settings for which no files are packed. Their values are still
        /// split into Value children, giving them the same shape as other path settings. On the
        /// distributing side HandleIgnorePathDistributing claims them again and writes nothing.
        /// </summary>
        protected bool HandleIgnorePathPacking(Element elm, XMLPath path)
        {
            if (null == elm) return false;
            if (!IsItTheElement(path, m_PlotSpoolerPath) &&
                !IsItTheElement(path, m_TempPrefixPath) &&
                !IsItTheElement(path, m_AppLoadMainDlgPath) &&
                !IsItTheElement(path, m_MlnStyleInitPath) &&
                !IsItTheElement(path, m_DwgFileDlgInitPath) &&
                !IsItTheElement(path, m_SelectFileInitPath) &&
                !IsItTheElement(path, m_LoadFileDlgInitPath) &&
                !IsItTheElement(path, m_ApploadHistoryPath) &&
                !IsItTheElement(path, m_HelpPath) &&
                !IsItTheElement(path, m_RibbonUIFilePath) &&
                !IsItTheElement(path, m_ImageCacheSearchPath) &&
                !IsItTheElement(path, m_ImageCachePath)
                )
                return false;

            SubValuelize(elm);

            return true;
        }
        #endregion

        #endregion

        #region private methods
        /// <summary>
        /// Expands a leading %roamablerootfolder% token into the configuration root for this
        /// version and language. The token is matched case-insensitively and only at index 0.
        /// Example: with root c:\cfg, %RoamableRootFolder%\Support becomes c:\cfg\Support. When the
        /// root is unknown, the path is returned unchanged, token included.
        /// </summary>
        protected string ReplaceRoamalerRootFolder(string path)
        {
            if (string.IsNullOrEmpty(path)) return path;
            string tmpStr = "%roamablerootfolder%";
            if (0 == path.IndexOf(tmpStr, StringComparison.CurrentCultureIgnoreCase))
            {
                string rootPath = this.MigrateContext.ZaldeLixConfigFilesRoot(this.Version, this.Language, false);
                if (string.IsNullOrEmpty(rootPath)) return path;
                path = path.Remove(0, tmpStr.Length);
                path = rootPath + path;
            }

            return path;
        }

        /// <summary>
        /// Searches the element's own location without descending into subfolders.
        /// </summary>
        protected void PackAndRecordFilesInPath(Element elm, string fileType, FileType ft)
        {
            PackAndRecordFilesInPath(elm, fileType, ft, SearchOption.TopDirectoryOnly);
        }
        /// <summary>
        /// Does nothing unless the element carries a ParentValue; the value currently stored in
        /// that attribute is the search root.
        /// </summary>
        protected void PackAndRecordFilesInPath(Element elm, string fileType, FileType ft, SearchOption so)
        {
            if (null == elm || null == elm.Attributs || !elm.Attributs.ContainsKey(sSubValueAttName)) return;
            PackAndRecordFilesInPath(elm, elm.Attributs[sSubValueAttName], fileType, ft, so);
        }
        /// <summary>
        /// Finds files matching the pattern under searchPath through the migrate context. Each one
        /// not packed yet is compressed as an entry named by its lowercased full path, then a File
        /// child of kind ft is added under elm. A search failure ends the method after
        /// HandleSysException; a compression failure skips that file without recording it, if
        /// HandleSysException returns at all.
        /// </summary>
        protected void PackAndRecordFilesInPath(Element elm, string searchPath, string fileType, FileType ft, SearchOption so)
        {
            if (string.IsNullOrEmpty(searchPath)) return;

            string[] files = null;
            try
            {
                // The roamable root is expanded again here because callers such as
                // HandleMenuLoadPacking pass raw paths that did not go through SubValuelize.
                searchPath = ReplaceRoamalerRootFolder(searchPath);
                if (string.IsNullOrEmpty(searchPath)) return;

                files = this.MigrateContext.SearchFiles(searchPath, fileType, so);
                if (null == files) return;
            }
            catch (System.Exception e) { HandleSysException(e); return; }

            string filename;
            DirectBinaryFileZipCompresser compresser;
            foreach (String file in files)
            {
                // GetUnhandledFileName returns null both for names already packed and for names
                // that fail validation. As a result, a file reached through two settings is packed
                // and listed once, under whichever setting reached it first.
                filename = GetUnhandledFileName(file);

                if (filename == null) continue;

                try
                {
                    compresser = new DirectBinaryFileZipCompresser(ZipStream, filename);
                    compresser.FileName = filename; compresser.EntryName = filename;
                    compresser.Compress();
                }
                catch (System.Exception e)
                {
                    HandleSysException(e); continue;
                }
                // Recording only after a successful compress means just the files actually written
                // to the zip are listed and blocked from repacking.
                RecordFileHandled(filename);
                AddFileElement(elm, MigrateMethod.Cover, ft, filename);
            }
        }
        #endregion

        #region distribute methods

        #region MenuFile
        /// <summary>
        /// Copies the packed menu files into the folder of the stored base path after path
        /// replacement, relocating to the support folder if that folder cannot be created; existing
        /// files are overwritten. The setting is then rewritten to the new base path and written as
        /// a registry string.
        /// </summary>
        protected bool HandleMenuFileDistributing(Element elm, XMLPath path)
        {
            if (null == elm) return false;
            if (!IsItTheElement(path, m_MenuFilePath)) return false;
            if (!this.MigrateContext.MigrationConfig.HasFlag(FileType.Menu)) return true;

            Notify("Distributing menu files...", ProcedureStepping());

            // With nothing packed under the setting, it is claimed but nothing is copied or
            // written here.
            if (null == elm.SubElements || elm.SubElements.Count <= 0) return true;

            // WriteStringToRegistry runs only when DistributeFiles returns normally, and writes
            // the value DistributeFiles has just rebuilt.
            try { DistributeFiles(elm, "menu file", true, true, this.MigrateContext.SupportPath(this.Version, this.Language, false)); WriteStringToRegistry(elm, path); }
            catch (System.Exception e) { HandleSysException(e); }

            return true;
        }
        #endregion

        #region LogFilePath
        /// <summary>
        /// Path-only setting: DistributeFiles recreates each stored folder, falling back to the
        /// configuration root, and the joined result is written back. No files are copied, because
        /// packing attached none to this setting.
        /// </summary>
        protected bool HandleLogFileDistributing(Element elm, XMLPath path)
        {
            if (null == elm) return false;
            if (!IsItTheElement(path, m_LogFilePath)) return false;

            try { DistributeFiles(elm, "log file path", false, false, this.MigrateContext.ZaldeLixConfigFilesRoot(this.Version, this.Language, false)); WriteStringToRegistry(elm, path); }
            catch (System.Exception e) { HandleSysException(e); }

            return true;
        }
        #endregion

        #region AutoSavePath
        protected bool HandleAutoSaveDistributing(Element elm, XMLPath path)
        {
            if (null == elm) return false;
            if (!IsItTheElement(path, m_AutoSavePath)) return false;

            // The temp folder is the fallback when a stored auto-save folder cannot be created.
            try { DistributeFiles(elm, "auto save path", false, false, System.IO.Path.GetTempPath()); WriteStringToRegistry(elm, path); }
            catch (System.Exception e) { HandleSysException(e); }

            return true;
        }
        #endregion

        #region XrefPath
        protected bool HandleXrefDistributing(Element elm, XMLPath path)
        {
            if (null == elm) return false;
            if (!IsItTheElement(path, m_XrefPath)) return false;

            // Xref folders fall back to the temp folder when they cannot be created.
            try { DistributeFiles(elm, "Xref path", false, false, System.IO.Path.GetTempPath()); WriteStringToRegistry(elm, path); }
            catch (System.Exception e) { HandleSysException(e); }

            return true;
        }
        #endregion

        #region ZaldeLixLogFile
        /// <summary>
        /// The log file setting is claimed, with no distribution and no registry write.
        /// </summary>
        protected bool HandleZaldeLixLogFileDistributing(Element elm, XMLPath path)
        {
            if (null == elm) return false;
            if (!IsItTheElement(path, m_ZaldeLixLogFilePath)) return false;

            return true;
        }
        #endregion

        #region DCTCUST
        /// <summary>
        /// Treated as file names: each location is split into folder and name. The folder is
        /// recreated or moved to the support folder, packed files are copied with overwrite, and
        /// the setting becomes the list of folder\name entries.
        /// </summary>
        protected bool HandleDCTCUSTPathDestributing(Element elm, XMLPath path)
        {
            if (null == elm) return false;
            if (!IsItTheElement(path, m_DCTCUSTPath)) return false;
            Notify("Distributing cus files...", ProcedureStepping());
            try { DistributeFiles(elm, "cus files", true, true, this.MigrateContext.SupportPath(this.Version, this.Language, false)); WriteStringToRegistry(elm, path); }
            catch (System.Exception e) { HandleSysException(e); }
            return true;
        }
        #endregion

        #region ColorBook
        /// <summary>
        /// The color book setting is claimed, with no distribution and no registry write.
        /// </summary>
        protected bool HandleColorBookDistributing(Element elm, XMLPath path)
        {
            if (null == elm) return false;
            if (!IsItTheElement(path, m_ColorBookPath)) return false;

            return true;
        }
        #endregion

        #region PlotConfig
        /// <summary>
        /// Plotter configurations are copied without overwrite, so a file already at the target is
        /// kept and logged as an event; the plotters folder is the fallback.
        /// </summary>
        protected bool HandlePlotConfigDistributing(Element elm, XMLPath path)
        {
            if (null == elm) return false;
            if (!IsItTheElement(path, m_PlotConfigPath)) return false;
            if (!this.MigrateContext.MigrationConfig.HasFlag(FileType.PlotConfig)) return true;

            Notify("Distributing plotter files...", ProcedureStepping());

            try { DistributeFiles(elm, "plotter file", false, false, this.MigrateContext.PlottersPath(this.Version, this.Language, false)); WriteStringToRegistry(elm, path); }
            catch (System.Exception e) { HandleSysException(e); }

            return true;
        }
        #endregion

        #region ToolPalette
        /// <summary>
        /// Copies with overwrite. Because bIsFileName is false, files keep their subfolder below
        /// the new palette folder, and support\ToolPalette is the fallback folder.
        /// </summary>
        protected bool HandleToolPaletteDistributing(Element elm, XMLPath path)
        {
            if (null == elm) return false;
            if (!IsItTheElement(path, m_ToolPalettePath)) return false;
            if (!this.MigrateContext.MigrationConfig.HasFlag(FileType.ToolPalette)) return true;

            Notify("Distributing tool palette files...", ProcedureStepping());

            try { DistributeFiles(elm, "tool palette files", false, true, this.MigrateContext.SupportPath(this.Version, this.Language, false) + "\\ToolPalette"); WriteStringToRegistry(elm, path); }
            catch (System.Exception e) { HandleSysException(e); }

            return true;
        }
        #endregion

        #region PMP
        /// <summary>
        /// PMP files are copied with overwrite, and the PMP folder serves as the fallback.
        /// </summary>
        protected bool HandlePMPDistributing(Element elm, XMLPath path)
        {
            if (null == elm) return false;
            if (!IsItTheElement(path, m_PMPPath)) return false;
            if (!this.MigrateContext.MigrationConfig.HasFlag(FileType.Pmp)) return true;

            Notify("Distributing pmp files...", ProcedureStepping());

            try { DistributeFiles(elm, "PMP file", false, true, this.MigrateContext.PmpPath(this.Version, this.Language, false)); WriteStringToRegistry(elm, path); }
            catch (System.Exception e) { HandleSysException(e); }

            return true;
        }
        #endregion

        #region PlotLog
        protected bool HandlePlotLogDistributing(Element elm, XMLPath path)
        {
            if (null == elm) return false;
            if (!IsItTheElement(path, m_PlotLogPath)) return false;

            // The plot log folder falls back to the local configuration root.
            try { DistributeFiles(elm, "plot log path", false, false, this.MigrateContext.ZaldeLixLocalConfigFilesRoot(this.Version, this.Language, false)); WriteStringToRegistry(elm, path); }
            catch (System.Exception e) { HandleSysException(e); }

            return true;
        }
        #endregion

        #region PrintStyle
        protected bool HandlePrintStyleDistributing(Element elm, XMLPath path)
        {
            if (null == elm) return false;
            if (!IsItTheElement(path, m_PrintStylePath)) return false;
            if (!this.MigrateContext.MigrationConfig.HasFlag(FileType.PrintStyle)) return true;

            Notify("Distributing print style files...", ProcedureStepping());

            // Print style tables are copied with overwrite, and the print style folder serves as
            // the fallback.
            try { DistributeFiles(elm, "print style path", false, true, this.MigrateContext.PrintstylePath(this.Version, this.Language, false)); WriteStringToRegistry(elm, path); }
            catch (System.Exception e) { HandleSysException(e); }

            return true;
        }
        #endregion

        #region PlotToFile
        protected bool HandlePlotToFileDistributing(Element elm, XMLPath path)
        {
            if (null == elm) return false;
            if (!IsItTheElement(path, m_PlotToFilePath)) return false;

            // The plot-to-file folder falls back to the user's Personal (Documents) folder.
            try { DistributeFiles(elm, "print style path", false, false, System.Environment.GetFolderPath(Environment.SpecialFolder.Personal)); WriteStringToRegistry(elm, path); }
            catch (System.Exception e) { HandleSysException(e); }

            return true;
        }
        #endregion

        #region ProfileStorage
        protected bool HandleProfileStorageDistributing(Element elm, XMLPath path)
        {
            if (null == elm) return false;
            if (!IsItTheElement(path, m_ProfileStoragePath)) return false;
            if (!this.MigrateContext.MigrationConfig.HasFlag(FileType.ProfileStorage)) return true;

            Notify("Distributing profile storage files...", ProcedureStepping());

            // The fallback is a per-profile folder: path.GetAt(1) is the profile segment, so
            // Profiles\Work\Config\ProfileStorage falls back to support\Profiles\Work.
            try { DistributeFiles(elm, "profile storage", true, true, this.MigrateContext.SupportPath(this.Version, this.Language, false) + "\\Profiles\\" + path.GetAt(1)); WriteStringToRegistry(elm, path); }
            catch (System.Exception e) { HandleSysException(e); }

            return true;
        }
        #endregion

        #region PlotStamps
        protected bool HandlePlotStampDistributing(Element elm, XMLPath path)
        {
            if (null == elm) return false;
            if (!IsItTheElement(path, m_PlogStampPath)) return false;
            if (!this.MigrateContext.MigrationConfig.HasFlag(FileType.PlotStamp)) return true;

            Notify("Distributing plot stamp files...", ProcedureStepping());

            // Single file name setting copied with overwrite, with the support folder as fallback.
            try { DistributeFiles(elm, "plot stamp file", true, true, this.MigrateContext.SupportPath(this.Version, this.Language, false)); WriteStringToRegistry(elm, path); }
            catch (System.Exception e) { HandleSysException(e); }
            return true;
        }
        #endregion

        #region RegisteredTools
        protected bool HandleRegisteredToolsDistributing(Element elm, XMLPath path)
        {
            if (null == elm) return false;
            if (!IsItTheElement(path, m_RegisteredToolsPath)) return false;
            if (!this.MigrateContext.MigrationConfig.HasFlag(FileType.RegisteredTools)) return true;

            Notify("Distributing registered tool files...", ProcedureStepping());

            // Registered tool files are copied with overwrite and fall back to
            // support\RegisteredTools.
            try { DistributeFiles(elm, "registered tool files", false, true, this.MigrateContext.SupportPath(this.Version, this.Language, false) + "\\RegisteredTools"); WriteStringToRegistry(elm, path); }
            catch (System.Exception e) { HandleSysException(e); }
            return true;
        }
        #endregion

        #region Template
        protected bool HandleTemplateDistributing(Element elm, XMLPath path)
        {
            if (null == elm) return false;
            if (!IsItTheElement(path, m_TemplatePath)) return false;
            if (!this.MigrateContext.MigrationConfig.HasFlag(FileType.DWGTemplate)) return true;

            Notify("Distributing template files...", ProcedureStepping());

            // Templates are copied without overwrite and fall back to the local configuration
            // root's Template folder.
            try { DistributeFiles(elm, "Template file", false, false, this.MigrateContext.ZaldeLixLocalConfigFilesRoot(this.Version, this.Language, false) + "\\Template"); WriteStringToRegistry(elm, path); }
            catch (System.Exception e) { HandleSysException(e); }
            return true;
        }
        #endregion

        #region SearchPath
        protected bool HandleSearchPathDistributing(Element elm, XMLPath path)
        {
            if (null == elm) return false;
            if (!IsItTheElement(path, m_SearchPathPath)) return false;

            // This is the same any-flag rule as in packing, except that multiline migration also
            // counts here.
            if ((this.MigrateContext.MigrationConfig & (WelroVex.FileType.FontAndShape |
                    WelroVex.FileType.PatternType |
                    WelroVex.FileType.Linetype |
                    WelroVex.FileType.MlineStyle |
                    WelroVex.FileType.Menu)) == 0)
                return true;

            Notify("Distributing font and shape files...", ProcedureStepping());

            // Each search folder is recreated or moved to the support folder, and every file
            // packed under it is copied without overwrite, whichever kind it is. The setting
            // becomes the ';'-joined list of final folders.
            try { DistributeFiles(elm, "font and shape files", false, false, this.MigrateContext.SupportPath(this.Version, this.Language, false)); WriteStringToRegistry(elm, path); }
            catch (System.Exception e) { HandleSysException(e); }

            return true;
        }
        #endregion

        #region Load Menu
        /// <summary>
        /// Runs on the Menus key. Children that are not groupN entries are written directly from
        /// their class and attributes by WriteRegistry. Each group goes to
        /// DistributeLoadedMenuFiles, and only when that returns true is its rewritten value
        /// written as a string value named after the group.
        /// </summary>
        protected bool HandleMenuLoadDistributing(Element elm, XMLPath path)
        {
            if (null == elm) return false;
            if (!IsItTheElement(path, m_MenuLoadPath)) return false;
            if (!this.MigrateContext.MigrationConfig.HasFlag(FileType.Menu)) return true;

            Notify("Distributing loaded menu files...", ProcedureStepping());

            Dictionary<string, Element> subElms = elm.SubElements; if (null == subElms) return true;
            string suppPath =
                this.MigrateContext.SupportPath(this.Version, this.Language, false);
            Element tmpElm;
            foreach (KeyValuePair<string, Element> entry in subElms)
            {
                tmpElm = entry.Value; if (null == tmpElm || string.IsNullOrEmpty(tmpElm.Name)) continue;
                // WriteRegistry is called outside the try block, so its LogicalExceptions for
                // malformed items leave this handler.
                if (!IsMenuGroupName(tmpElm.Name)) WriteRegistry(tmpElm);
                else
                {
                    try
                    {
                        if (DistributeLoadedMenuFiles(tmpElm, true))
                            WriteStringToRegistry(tmpElm, tmpElm.Path);
                    }
                    catch (System.Exception e) { HandleSysException(e); }
                }
            }

            return true;
        }
        #endregion

        #region FontMap
        /// <summary>
        /// The font mapping file is handled as a file name and copied with overwrite, with the
        /// support folder as fallback.
        /// </summary>
        protected bool HandleFontMapDistributing(Element elm, XMLPath path)
        {
            if (null == elm) return false;
            if (!IsItTheElement(path, m_FontMapPath)) return false;
            if (!this.MigrateContext.MigrationConfig.HasFlag(FileType.FontReplaceMapping)) return true;

            Notify("Distributing font mapping files...", ProcedureStepping());

            try { DistributeFiles(elm, "font mapping files", true, true, this.MigrateContext.SupportPath(this.Version, this.Language, false)); WriteStringToRegistry(elm, path); }
            catch (System.Exception e) { HandleSysException(e); }
            return true;
        }
        #endregion

        #region StartUp
        /// <summary>
        /// NumStartup is written back as a typed registry item. Every other child is a startup file
        /// whose packed copy goes into its original folder, or the support folder if that fails,
        /// without overwriting an existing file.
        /// </summary>
        protected bool HandleStartupDistributing(Element elm, XMLPath path)
        {
            if (null == elm) return false;
            if (!IsItTheElement(path, m_StartupPath)) return false;
            if (!this.MigrateContext.MigrationConfig.HasFlag(FileType.Lisp)) return true;

            Notify("Distributing startup suite files...", ProcedureStepping());

            Dictionary<string, Element> subElms = elm.SubElements; if (null == subElms) return true;
            string suppPath =
                this.MigrateContext.SupportPath(this.Version, this.Language, false);
            Element tmpElm;
            foreach (KeyValuePair<string, Element> entry in subElms)
            {
                tmpElm = entry.Value; if (null == tmpElm || string.IsNullOrEmpty(tmpElm.Name)) continue;
                if (tmpElm.Name.Equals("NumStartup", StringComparison.CurrentCultureIgnoreCase)) WriteRegistry(tmpElm);
                else
                {
                    // The flag is set before the attempt, so it is true even when distributing
                    // this item then fails.
                    MigrateContext.HasStartupItemMigrated = true;
                    try { DistributeFiles(tmpElm, "starup load files", true, false, suppPath); WriteStringToRegistry(tmpElm, tmpElm.Path); }
                    catch (System.Exception e) { HandleSysException(e); }
                }
            }

            return true;
        }
        #endregion

        #region ignore
        /// <summary>
        /// Claims the same fixed set of settings as HandleIgnorePathPacking and does nothing else.
        /// From BeginElement this drops their children; from ElementLine it keeps WriteRegistry
        /// from running for them.
        /// </summary>
        protected bool HandleIgnorePathDistributing(Element elm, XMLPath path)
        {
            if (null == elm) return false;
            if (!IsItTheElement(path, m_PlotSpoolerPath) &&
                !IsItTheElement(path, m_TempPrefixPath) &&
                !IsItTheElement(path, m_AppLoadMainDlgPath) &&
                !IsItTheElement(path, m_MlnStyleInitPath) &&
                !IsItTheElement(path, m_DwgFileDlgInitPath) &&
                !IsItTheElement(path, m_SelectFileInitPath) &&
                !IsItTheElement(path, m_LoadFileDlgInitPath) &&
                !IsItTheElement(path, m_ApploadHistoryPath) &&
                !IsItTheElement(path, m_HelpPath) &&
                !IsItTheElement(path, m_RibbonUIFilePath) &&
                !IsItTheElement(path, m_ImageCacheSearchPath) &&
                !IsItTheElement(path, m_ImageCachePath)
                )
                return false;

            return true;
        }
        #endregion

        #region 路径替换
        /// <summary>
        /// Applies the first PathReplace entry, in dictionary order, whose key is a
        /// case-insensitive prefix of path. Example: with c:\old mapped to d:\new, C:\OLD\fonts
        /// becomes d:\new\fonts. Entries with an empty key or value are ignored, and a null map or
        /// empty path passes through unchanged.
        /// </summary>
        protected string ReplacePath(string path)
        {
            if (null == PathReplace) return path;
            if (string.IsNullOrEmpty(path)) return path;
            foreach (KeyValuePair<string, string> val in PathReplace)
            {
                if (!string.IsNullOrEmpty(val.Key) && !string.IsNullOrEmpty(val.Value) &&
                    0 == path.IndexOf(val.Key, StringComparison.CurrentCultureIgnoreCase))
                {
                    path = path.Remove(0, val.Key.Length);
                    return val.Value + path;
                }
            }
            return path;
        }
        /// <summary>
        /// Maps a packed file onto a new folder while keeping its position relative to the folder
        /// it was found under. Example: originalPath c:\tp\, file c:\tp\sub\a.ztc and replacePath
        /// e:\new\ give e:\new\sub\a.ztc. A file outside c:\tp falls back to the two-argument form
        /// and lands as e:\new\a.ztc. With any argument empty, replacePath itself is returned.
        /// </summary>
        protected string ReplacePath(string originalPath, string originalFileName, string replacePath)
        {
            if (string.IsNullOrEmpty(originalPath) || string.IsNullOrEmpty(originalFileName) || string.IsNullOrEmpty(replacePath))
                return replacePath;
            originalPath = originalPath.Trim(new char[] { '\\' });
            if (0 == originalFileName.IndexOf(originalPath, StringComparison.CurrentCultureIgnoreCase))
            {
                string tmpStr = originalFileName.Remove(0, originalPath.Length);
                return replacePath.Trim(new char[] { '\\' }) + tmpStr;
            }
            else
            {
                return ReplacePath(originalFileName, replacePath);
            }
        }
        /// <summary>
        /// Keeps only the file name and places it in the given folder: c:\m\main.mnu with d:\s\
        /// gives d:\s\main.mnu. A path ending in a separator has no file name and yields null,
        /// which Copy then ignores.
        /// </summary>
        protected string ReplacePath(string strToReplace, string replace)
        {
            if (string.IsNullOrEmpty(replace)) return strToReplace;
            if (string.IsNullOrEmpty(strToReplace)) return strToReplace;
            string tmpFileName;
            try
            {
                tmpFileName = System.IO.Path.GetFileName(strToReplace);
                if (string.IsNullOrEmpty(tmpFileName)) return null;
                return replace.Trim(new char[] { '\\' }) + "\\" + tmpFileName;
            }
            catch (System.Exception e)
            {
                HandleSysException(e); return null;
            }
        }
        #endregion

        /// <summary>
        /// Maps a zip entry name, which is the file's original absolute path, to a path under
        /// DecompressPath by dropping the drive colon. Example: entry c:\tp\a.ztc with
        /// DecompressPath d:\tmp\ gives d:\tmp\c\tp\a.ztc. DecompressPath must be set before
        /// distributing any files.
        /// </summary>
        protected string GetSourceFileLocation(string entry)
        {
            if (string.IsNullOrEmpty(entry)) return entry;
            if (string.IsNullOrEmpty(DecompressPath))
                throw new LogicalException(GetType().FullName, "GetSourceFileLocation", "lost of decompress temp path");
            entry = entry.Replace(":\\", "\\");
            return DecompressPath.Trim(new char[] { '\\' }) + "\\" + entry;
        }

        /// <summary>
        /// Distributes one menu group packed by HandleMenuLoadPacking. Example: with c:\m mapped to
        /// e:\m in PathReplace, the value MYGRP c:\m\main gives target folder e:\m. Each File child
        /// is copied there by file name, and the group value becomes MYGRP e:\m\main, joined with a
        /// single space whatever separator the original used.
        /// </summary>
        protected bool DistributeLoadedMenuFiles(Element elm, bool bOverwriteWhenDistribute)
        {
            if (null == elm) return false;
            // A group without children returns true, so the caller writes the group's current
            // value as it stands.
            if (null == elm.SubElements || elm.SubElements.Count <= 0) return true;

            Element subElm = elm.SubElements.ElementAt(0).Value;
            if (null == subElm || null == subElm.Attributs || !subElm.Attributs.ContainsKey(sSubValueAttName))
            {
                this.MigrateContext.LogMedia.RecordError(string.Format("unable to find menu load files, data may be damaged"));
                return false;
            }
            // A group with no packed files returns false, so the caller writes nothing for it.
            if (null == subElm.SubElements || subElm.SubElements.Count <= 0) return false;
            string menuLoad = subElm.Attributs[sSubValueAttName];
            if (string.IsNullOrEmpty(menuLoad))
            {
                this.MigrateContext.LogMedia.RecordError(string.Format("unable to find menu load files, data may be damaged"));
                return false;
            }

            string[] temp = new string[2];
            // Same split as in packing: the name ends two characters before the colon, and the
            // path starts one character before it.
            int splitPos = menuLoad.IndexOf(':'); if (splitPos <= 2) return false;
            temp[0] = menuLoad.Substring(0, splitPos - 2);
            temp[1] = menuLoad.Substring(splitPos - 1);
            if (null == temp || string.IsNullOrEmpty(temp[1]))
            {
                this.MigrateContext.LogMedia.RecordError(string.Format("unable to find menu load files, data may be damaged"));
                return false;
            }
            string menuFile = temp[1];
            string sourcePath;
            // replace 'RoamableRootFolder'
            string dirpath = System.IO.Path.GetDirectoryName(ReplaceRoamalerRootFolder(menuFile));
            string filepath = System.IO.Path.GetFileName(menuFile);
            string targetPath = ReplacePath(dirpath);
            // create directory that was required
            bool bHandleConflict = false;
            // If the mapped folder cannot be created, the support folder is tried once. If that
            // also fails, the group is given up and its value is not rewritten.
            try { this.CreateDirectory(targetPath); }
            catch (ZwException e) { bHandleConflict = true; HandleZwException(e); }
            catch (System.Exception) { bHandleConflict = true; this.MigrateContext.LogMedia.RecordWarning(string.Format("unable to create path: \n\"{0}\"", targetPath)); }
            if (bHandleConflict)
            {
                // handle conflict
                targetPath = this.MigrateContext.SupportPath(this.Version, this.Language, false);
                try { this.CreateDirectory(targetPath); }
                catch (System.Exception e)
                {
                    HandleSysException(e);
                    this.MigrateContext.LogMedia.RecordError(string.Format("unable to distribute loaded menu file: \n\"{0}\"", menuFile + ".mnu"));
                    return false;
                }
                this.MigrateContext.LogMedia.RecordEvent(
                    string.Format("menu load file: \"{0}\" has been relocated to path: \"{1}\"",
                    filepath + ".mnu", targetPath));
            }
            // temp[1] now holds the new base path, while temp[0] still holds the group name.
            temp[1] = targetPath.Trim(new char[] { '\\' }) + "\\" + filepath;

            if (null != subElm.SubElements)
            {
                Element tmpElm;
                foreach (KeyValuePair<string, Element> entry in subElm.SubElements)
                {
                    tmpElm = entry.Value; if (null == tmpElm || string.IsNullOrEmpty(tmpElm.Value)) continue;
                    // The names are swapped here: sourcePath receives the copy target and filepath
                    // the extracted source.
                    sourcePath = ReplacePath(tmpElm.Value, targetPath);
                    filepath = GetSourceFileLocation(tmpElm.Value);
                    try { this.Copy(filepath, sourcePath, bOverwriteWhenDistribute); }
                    catch (System.Exception e) { HandleSysException(e); }
                }
            }

            elm.RemoveAllSubElement();
            // The children are removed and the value rebuilt so that WriteStringToRegistry writes
            // the new menu load line.
            elm.Value = temp[0] + " " + temp[1];

            return true;
        }


        /// <summary>
        /// Core of every path-based distributing handler. For each Value child it takes the stored
        /// location, expands the roamable root, and splits off the file name when bIsFileName is
        /// set. It then applies PathReplace, creates the folder or falls back to relocation, copies
        /// that child's packed File entries from the extraction folder, and collects the final
        /// location. The collected locations, without duplicates, replace the element's children as
        /// a ';'-joined value, e.g. c:\a;c:\b. Locations that could not be placed are dropped from
        /// the result.
        /// </summary>
        protected void DistributeFiles(Element elm, string fileDesc, bool bIsFileName, bool bOverwriteWhenDistribute, string relocation)
        {
            if (null == elm) return;
            // With no description the element name is used in messages; an element that has
            // neither is skipped.
            if (string.IsNullOrEmpty(fileDesc)) fileDesc = elm.Name; if (string.IsNullOrEmpty(fileDesc)) return;

            Dictionary<string, Element> subElms = elm.SubElements;

            StringBuilder valSb = new StringBuilder();
            // Used only as a set of locations already appended to valSb, compared with the default
            // case-sensitive string comparer.
            Dictionary<string, string> searchPath = new Dictionary<string, string>();

            Element subElm;
            string sourcePath;
            string filepath;
            foreach (KeyValuePair<string, Element> entry in subElms)
            {
                subElm = entry.Value;
                // A child without ParentValue is logged and skipped, so it adds no location and no
                // copies.
                if (null == subElm || null == subElm.Attributs || !subElm.Attributs.ContainsKey(sSubValueAttName))
                {
                    this.MigrateContext.LogMedia.RecordError(string.Format("{0} was not found", fileDesc));
                    continue;
                }
                string location = subElm.Attributs[sSubValueAttName];
                if (string.IsNullOrEmpty(location)) continue;
                // The unexpanded location is kept for the prefix test in ReplacePath(origLocation,
                // ...), which is matched against the packed file names.
                string origLocation = location;
                location = ReplaceRoamalerRootFolder(location);
                // 如果 bIsFileName = true, 获得相应的数据描述损坏的文件名
                string damageFileName = string.Empty;
                // Example: c:\m\main splits into folder c:\m and name main; the name is added back
                // once the folder is settled.
                if (bIsFileName)
                {
                    string tmpStr = location;
                    location = System.IO.Path.GetDirectoryName(tmpStr);
                    damageFileName = System.IO.Path.GetFileName(tmpStr);
                }
                if (string.IsNullOrEmpty(location))
                {
                    this.MigrateContext.LogMedia.RecordError(string.Format("{0} was not specified", fileDesc));
                    continue;
                }
                // PathReplace applies to the folder only. Surrounding backslashes are then trimmed
                // so the folder can compare equal to the trimmed relocation below.
                location = ReplacePath(location);
                location = location.Trim(new char[] { '\\' });
                string path = location;
                bool bHandleConflict = false, bHandleNecessary = false;
                // 尝试创建该路径，如果无法创建
                while (true)
                {
                    // The loop tries the mapped folder first, then the relocation folder, and
                    // stops there. Once path equals the relocation, a second failure is final.
                    // Example: d:\old fails on a missing drive, so path becomes the relocation and
                    // is created, and bHandleNecessary makes the move get logged.
                    bool bCreatingFail = false;
                    try { this.CreateDirectory(path); }
                    catch (ZwException e) { bCreatingFail = true; this.HandleZwException(e); }
                    catch (System.Exception) { bCreatingFail = true; this.MigrateContext.LogMedia.RecordWarning(string.Format("unable to create path: \n\"{0}\"", path)); }
                    if (!bCreatingFail) break;

                    // Without a fallback folder, a failure drops this location from the result and
                    // from copying.
                    if (string.IsNullOrEmpty(relocation))
                    {
                        this.MigrateContext.LogMedia.RecordError(string.Format("unable to distribute path: \n\"{0}\"", path));
                        bHandleConflict = true;
                        break;
                    }
                    else
                    {
                        // 尝试将文件分发到指定路径
                        relocation = relocation.Trim(new char[] { '\\' });
                        // relocation is reassigned in place, so later children start from the
                        // trimmed, lowercased fallback.
                        relocation = relocation.ToLower(CultureInfo.CurrentUICulture);
                        if (path.Equals(relocation, StringComparison.CurrentCultureIgnoreCase))
                        {
                            this.MigrateContext.LogMedia.RecordError(string.Format("unable to distribute path: \n\"{0}\"", path));
                            bHandleConflict = true;
                            break;
                        }
                        else
                        {
                            bHandleNecessary = true;
                            path = relocation;
                        }
                    }
                }

                // The event is logged only when the fallback folder was used and then created
                // successfully.
                if (bHandleNecessary && !bHandleConflict)
                {
                    this.MigrateContext.LogMedia.RecordEvent(
                        string.Format("unable to create directory: \n\"{0}\"\n {1} have been put at: \n\"{2}\"",
                        location, fileDesc, path));
                }

                if (!bHandleConflict)
                {
                    // At this point sourcePath holds the value to write back, not a copy source.
                    sourcePath = bIsFileName ? path + "\\" + damageFileName : path;
                    // Two children relocated to the same fallback contribute it once.
                    if (!searchPath.ContainsKey(sourcePath))
                    {
                        valSb.Append(sourcePath); valSb.Append(';');
                        searchPath.Add(sourcePath, null);
                    }
                    // 分发文件
                    if (null != subElm.SubElements)
                    {
                        Element tmpElm;
                        foreach (KeyValuePair<string, Element> sub in subElm.SubElements)
                        {
                            tmpElm = sub.Value; if (null == tmpElm || string.IsNullOrEmpty(tmpElm.Value)) continue;
                            // File-name settings use the two-argument ReplacePath, so each file
                            // lands directly in the final folder. Folder settings use the
                            // three-argument form, so files found in subfolders keep their
                            // relative place.
                            sourcePath = bIsFileName ? ReplacePath(tmpElm.Value, path) : ReplacePath(origLocation, tmpElm.Value, path);
                            // The copy source is the extracted file under DecompressPath, located
                            // from the same text that named the zip entry.
                            filepath = GetSourceFileLocation(tmpElm.Value);
                            try { this.Copy(filepath, sourcePath, bOverwriteWhenDistribute); }
                            catch (System.Exception e) { HandleSysException(e); }
                        }
                    }
                }
            }

            string searchPaths = valSb.ToString();
            // When no location could be placed, the children are removed and the element's value
            // is left as it was.
            if (string.IsNullOrEmpty(searchPaths))
            {
                elm.RemoveAllSubElement();
                return;
            }
            // Only the trailing separator added by the loop needs trimming.
            searchPaths = searchPaths.Trim(new char[] { ';' });

            elm.RemoveAllSubElement();
            elm.Value = searchPaths;
        }

        /// <summary>
        /// Writes elm.Value, or an empty string for null, as a string value under the profile
        /// registry key. The key comes from the element path without its first segment; when the
        /// element has a name, the last segment is dropped as well and the name becomes the value
        /// name. Example: for Profiles\Work\Config\Template and an element named Template, the key
        /// uses the segments Work and Config under ProfileRegistryPath, and the value name is
        /// Template.
        /// </summary>
        protected void WriteStringToRegistry(Element elm, XMLPath path)
        {
            if (null == elm || null == path || path.Depth < 1)
            {
                this.MigrateContext.LogMedia.RecordError("unable to find profile path in system registry");
                return;
            }

            string regKey = ProfileRegistryPath;
            if (string.IsNullOrEmpty(regKey))
            {
                this.MigrateContext.LogMedia.RecordError("unable to find profile path in system registry");
                return;
            }

            try
            {
                XMLPath newPath = path.RemoveFirst();
                if (!string.IsNullOrEmpty(elm.Name))
                {
                    // A named element whose path has only the first segment has no parent key, so
                    // nothing is written.
                    if (newPath.Depth > 0) newPath = newPath.RemoveLast();
                    else return;
                }
                string regPath = regKey.Trim(new char[] { '\\' }) + "\\" + newPath.ToString();
                if (!string.IsNullOrEmpty(regPath))
                {
                    // The key path and the item name both pass through EntityRefToPunctuaton
                    // before they reach the registry API.
                    regPath = WelroVex.MigrateRegistryUtility.EntityRefToPunctuaton(regPath);
                }
                Microsoft.Win32.RegistryKey reg = SystemRegistry.OpenRegistry(regPath, false, true);
                if (null == reg)
                {
                    this.MigrateContext.LogMedia.RecordError(string.Format("unable to find registry entry: \"{0}\"", regPath));
                    return;
                }
                string itemName = elm.Name;
                if (!string.IsNullOrEmpty(itemName))
                {
                    itemName = WelroVex.MigrateRegistryUtility.EntityRefToPunctuaton(itemName);
                }
                SystemRegistry.SetValue(reg, itemName, (null == elm.Value ? string.Empty : elm.Value), RegistryValueKind.String);
                reg.Close();
            }
            catch (System.Exception e) { HandleSysException(e); }
        }

        /// <summary>
        /// Called from BeginElement in distributing mode for elements no handler claimed. It opens
        /// the key for the element's full path below the profile registry key, dropping only the
        /// first segment, with the same OpenRegistry arguments the writers use, and closes it
        /// again. Unnamed elements are skipped; a null element or an empty path is an argument
        /// error.
        /// </summary>
        protected void CreateRegistry(Element elm, XMLPath path)
        {
            if (null == elm || null == path || path.Depth <= 0) throw new InvalidArgException(this.GetType().FullName, "CreateRegistry", "null element or null path");
            if (string.IsNullOrEmpty(elm.Name)) return;

            string regKey = ProfileRegistryPath;
            if (string.IsNullOrEmpty(regKey))
            {
                this.MigrateContext.LogMedia.RecordError("unable to find profile path in system registry");
                return;
            }

            string regPath = regKey.Trim(new char[] { '\\' }) + "\\" + path.RemoveFirst();

            Microsoft.Win32.RegistryKey reg;
            try
            {
                if (!string.IsNullOrEmpty(regPath))
                {
                    regPath = WelroVex.MigrateRegistryUtility.EntityRefToPunctuaton(regPath);
                }
                reg = SystemRegistry.OpenRegistry(regPath, false, true);
                if (null == reg)
                {
                    this.MigrateContext.LogMedia.RecordError(string.Format("unable to access registry entry: \"{0}\"", regPath));
                    return;
                }
                reg.Close();
            }
            catch (System.Exception e) { HandleSysException(e); }
        }

        /// <summary>
        /// Writes one element back from the attributes stored on it by the registry deserializer.
        /// An item becomes a typed value through WriteRegistryItem, and an entry becomes a subkey
        /// opened by name under its parent key. The parent key is derived from elm.Path as in
        /// WriteStringToRegistry; an element without a usable path falls back to the profile key
        /// itself.
        /// </summary>
        protected void WriteRegistry(Element elm)
        {
            if (null == elm) return;
            string regKey = ProfileRegistryPath;
            if (string.IsNullOrEmpty(regKey))
            {
                this.MigrateContext.LogMedia.RecordError("unable to find profile path in system registry");
                return;
            }

            XMLPath path = elm.Path;
            if (null != path && path.Depth > 0)
            {
                path = path.RemoveFirst();
                if (!string.IsNullOrEmpty(elm.Name))
                {
                    if (path.Depth > 0) path = path.RemoveLast();
                    else return;
                }
                regKey = regKey.Trim(new char[] { '\\' }) + "\\" + path.ToString();
            }

            Microsoft.Win32.RegistryKey reg = null;
            try
            {
                reg = SystemRegistry.OpenRegistry(regKey, false, true);
                if (null == reg)
                {
                    this.MigrateContext.LogMedia.RecordError(string.Format("unable to access registry entry: \"{0}\"", regKey));
                    return;
                }
            }
            catch (System.Exception e) { HandleSysException(e); return; }

            // 如果是RegistryData类型，则应该有相应的信息
            Dictionary<string, string> attributs = elm.Attributs;
            if (elm.Class == SystemRegisterDeserializer.s_strItem)
            {
                // Registry Item
                string valueTypeStr =
                    null == attributs ? null : (attributs.ContainsKey(SystemRegisterDeserializer.s_strAttType) ?
                                                attributs[SystemRegisterDeserializer.s_strAttType] : null);
                if (string.IsNullOrEmpty(valueTypeStr))
                    throw new LogicalException(this.GetType().FullName, "WriteRegistry", string.Format("registry item without a \"{0}\" attribute", SystemRegisterDeserializer.s_strAttType));
                RegistryValueKind valueType = RegistryValueKind.None;
                // Enum.TryParse accepts both names and numbers, so IsDefined is what rejects
                // numbers outside the enumeration. DWord and 4 both give DWord, while 99 parses
                // but is refused.
                if (!Enum.TryParse<RegistryValueKind>(valueTypeStr, out valueType) ||
                    !Enum.IsDefined(typeof(RegistryValueKind), valueType))
                    throw new LogicalException(this.GetType().FullName, "WriteRegistry", string.Format("unrecognized registry value type \"{0}\"", valueTypeStr));
                string valueCountStr = attributs.ContainsKey(SystemRegisterDeserializer.s_strAttCount) ?
                    attributs[SystemRegisterDeserializer.s_strAttCount] : null;
                // A missing count stays -1. Binary and multi-string items then fail in
                // WriteRegistryItem, while the other kinds ignore the count.
                int itemCount = -1;
                if (!string.IsNullOrEmpty(valueCountStr) && !int.TryParse(valueCountStr, out itemCount))
                    throw new LogicalException(this.GetType().FullName, "WriteRegistry", string.Format("unrecognized registry value count \"{0}\"", valueCountStr));
                // The LogicalExceptions above are thrown outside this try block, so a malformed
                // item propagates to the caller instead of going through HandleSysException.
                try { WriteRegistryItem(reg, elm.Name, valueType, itemCount, elm.Value); }
                catch (System.Exception e) { HandleSysException(e); }
            }
            else if (elm.Class == SystemRegisterDeserializer.s_strEntry)
            {
                try
                {
                    string itemName = elm.Name;
                    if (!string.IsNullOrEmpty(itemName))
                    {
                        itemName = WelroVex.MigrateRegistryUtility.EntityRefToPunctuaton(itemName);
                    }
                    // For an entry, only the subkey named by the element is opened; values below
                    // it arrive as their own elements.
                    SystemRegistry.OpenRegistry(reg, itemName, false, true);
                }
                catch (System.Exception e) { HandleSysException(e); }
            }
            else
                throw new LogicalException(this.GetType().FullName, "WriteRegistry", string.Format("unexpected class name \"{0}\"", elm.Class));
        }

        /// <summary>
        /// Converts the stored text into the object the registry API expects for valueType and
        /// writes it under itemName. Binary and multi-string values are token lists whose non-empty
        /// token count must equal iValueCount. DWORD and QWORD text is parsed as unsigned and
        /// stored as a signed number with the same bits. A null result, possible only for None or
        /// Unknown with a null value, writes nothing.
        /// </summary>
        protected void WriteRegistryItem(Microsoft.Win32.RegistryKey parentKey, string itemName, RegistryValueKind valueType, int iValueCount, string value)
        {
            object registryValue = null;
            switch (valueType)
            {
                case RegistryValueKind.Binary:
                    {
                        if (iValueCount < 0)
                        {
                            throw new LogicalException(this.GetType().FullName, "WriteRegistryItem", "binary type has no ValueCount attribute");
                        }
                        else
                        {
                            byte[] regValue;
                            if (string.IsNullOrEmpty(value))
                            {
                                if (iValueCount != 0)
                                    throw new LogicalException(this.GetType().FullName, "WriteRegistryItem", "value count that indicated by \"ValueCount\" attribute does not equal with actual value count");
                                registryValue = new byte[0];
                            }
                            else
                            {
                                // Empty tokens from doubled or trailing separators are dropped
                                // before counting. Example: tokens 0a, empty and ff give the two
                                // bytes 0x0A and 0xFF, so ValueCount must be 2. Each token is read
                                // as hexadecimal.
                                string[] strArr = value.Split(SystemRegisterDeserializer.s_strBinarySpliter[0]);
                                List<string> strList = new List<string>();
                                for (int i = 0; i < strArr.Length; i++)
                                {
                                    if (strArr[i] == string.Empty) continue;
                                    strList.Add(strArr[i]);
                                }
                                if (strList.Count != iValueCount)
                                    throw new LogicalException(this.GetType().FullName, "WriteRegistryItem", "value count that indicated by \"ValueCount\" attribute does not equal with actual value count");
                                regValue = new byte[strList.Count];
                                for (int i = 0; i < iValueCount; i++)
                                {
                                    if (!Byte.TryParse(strList[i], System.Globalization.NumberStyles.HexNumber, null, out regValue[i]))
                                        throw new LogicalException(this.GetType().FullName, "WriteRegistryItem", string.Format("unable to convert value \"{0}\" to a byte", strList[i]));
                                }
                                strList.Clear();
                                registryValue = regValue as byte[];
                            }
                        }
                        break;
                    }
                case RegistryValueKind.MultiString:
                    {
                        if (iValueCount < 0)
                        {
                            throw new LogicalException(this.GetType().FullName, "WriteRegistryItem", "MultiString type has no ValueCount attribute");
                        }
                        else
                        {
                            string[] regValue;
                            if (string.IsNullOrEmpty(value))
                            {
                                if (iValueCount != 0)
                                    throw new LogicalException(this.GetType().FullName, "WriteRegistryItem", "value count that indicated by \"ValueCount\" attribute does not equal with actual value count");
                                registryValue = new string[0];
                            }
                            else
                            {
                                string[] strArr = value.Split(SystemRegisterDeserializer.s_strMutiStringSpliter[0]);
                                List<string> strList = new List<string>();
                                for (int i = 0; i < strArr.Length; i++)
                                {
                                    if (strArr[i] == string.Empty) continue;
                                    strList.Add(strArr[i]);
                                }
                                if (strList.Count != iValueCount)
                                    throw new LogicalException(this.GetType().FullName, "WriteRegistryItem", "value count that indicated by \"ValueCount\" attribute does not equal with actual value count");
                                // When no token was empty the split array is stored as is;
                                // otherwise a compacted copy is made.
                                if (strList.Count == strArr.Length)
                                    registryValue = strArr;
                                else
                                {
                                    registryValue = new string[strList.Count];
                                    regValue = registryValue as string[];
                                    strList.CopyTo(regValue, 0);
                                }
                                strList.Clear();
                            }
                        }
                        break;
                    }
                case RegistryValueKind.DWord:
                    {
                        if (string.IsNullOrEmpty(value))
                            throw new LogicalException(this.GetType().FullName, "WriteRegistryItem", "DWORD type has a null or empty value");
                        uint iValue = 0;
                        if (!uint.TryParse(value, System.Globalization.NumberStyles.Integer, null, out iValue))
                            throw new LogicalException(this.GetType().FullName, "WriteRegistryItem", string.Format("value \"{0}\" isn't a DWORD", value));
                        // Example: 4294967295 parses as uint and becomes (int)-1, the same 32 bits
                        // as 0xFFFFFFFF. Negative text such as -1 fails the uint parse and is
                        // rejected.
                        registryValue = unchecked((int)iValue);
                        break;
                    }
                case RegistryValueKind.QWord:
                    {
                        if (string.IsNullOrEmpty(value))
                            throw new LogicalException(this.GetType().FullName, "WriteRegistryItem", "QWord type has a null or empty value");
                        ulong iValue = 0;
                        if (!ulong.TryParse(value, System.Globalization.NumberStyles.Integer, null, out iValue))
                            throw new LogicalException(this.GetType().FullName, "WriteRegistryItem", string.Format("value \"{0}\" isn't a QWord", value));
                        // Same for 64 bits: 18446744073709551615 becomes (long)-1.
                        registryValue = unchecked((long)iValue);
                        break;
                    }
                case RegistryValueKind.String:
                case RegistryValueKind.ExpandString:
                    {
                        // A null or empty string is written as an empty string rather than
                        // skipped.
                        registryValue = string.IsNullOrEmpty(value) ? string.Empty : value;
                        break;
                    }
                case RegistryValueKind.None:
                case RegistryValueKind.Unknown:
                    {
                        registryValue = value;
                        break;
                    }
                default:
                    throw new LogicalException(this.GetType().FullName, "WriteRegistryItem", string.Format("unrecognized registry value type \"{0}\"", valueType));
            }
            try
            {
                if (null == registryValue) return;

                if (!string.IsNullOrEmpty(itemName))
                {
                    itemName = WelroVex.MigrateRegistryUtility.EntityRefToPunctuaton(itemName);
                }
                SystemRegistry.SetValue(parentKey, itemName, registryValue, valueType);
            }
            catch (System.Exception e) { HandleSysException(e); }
        }

        /// <summary>
        /// 创建相应的路径
        /// </summary>
        protected void CreateDirectory(string path)
        {
            // Path validation runs first, and any failure becomes IligelDirectoryNameException.
            // The callers treat these Distributor exceptions as a folder that cannot be created
            // and move on to their fallback.
            try { ZwWinBase.FileSystem.Path.ValidatePath(path); }
            catch (System.Exception) { throw new Distributor.IligelDirectoryNameException(path); }

            try
            {
                // An existing folder is left alone. Creation errors are mapped to project
                // exceptions, with the IOException subclasses caught before IOException itself, as
                // C# requires. A missing parent is reported as a removed storage device named by
                // the first three characters, e.g. e:\.
                if (!Directory.Exists(path)) Directory.CreateDirectory(path);
            }
            catch (UnauthorizedAccessException) { throw new Distributor.UnauthorizedAccessDirectoryException(path); }
            catch (PathTooLongException) { throw new Distributor.IligelDirectoryNameException(path); }
            catch (DirectoryNotFoundException) { throw new Distributor.StorageDeviceHasBeenRemovedException(path.Substring(0, 3)); }
            catch (NotSupportedException) { throw new Distributor.IligelDirectoryNameException(path); }
            catch (IOException) { throw new Distributor.AccessReadonlyDirectoryException(path); }
        }

        /// <summary>
        /// Copies an extracted file to its target. It returns without copying for empty names,
        /// identical paths (compared without case) or a target without a folder part. An existing
        /// target is kept and logged as an event unless bOverwrite is set; otherwise a missing
        /// target folder is created first.
        /// </summary>
        protected void Copy(string source, string dest, bool bOverwrite)
        {
            //缺少source也是正常的，应该由外层判断打错的原因
            try
            {
                // 检测源文件和目标文件是否相同
                if (string.IsNullOrEmpty(source) || string.IsNullOrEmpty(dest)) return;
                if (source.Equals(dest, StringComparison.CurrentCultureIgnoreCase)) return;

                string dir = System.IO.Path.GetDirectoryName(dest);
                if (string.IsNullOrEmpty(dir)) return;

                // 确定目标文件存在时，是否需要进行覆盖
                if (File.Exists(dest))
                {
                    if (!bOverwrite)
                    {
                        this.MigrateContext.LogMedia.RecordEvent(string.Format("file: \"{0}\" has already existed", dest));
                        return;
                    }
                }
                else
                {
                    if (!Directory.Exists(dir))
                        Directory.CreateDirectory(dir);
                }
                // File.Copy receives the same overwrite flag, so an existing target reaches this
                // call only when overwrite is allowed. Errors are rethrown as project exceptions
                // for the caller's HandleSysException. ArgumentNullException is caught before
                // ArgumentException, and the IOException subclasses before IOException, because C#
                // rejects a catch placed after one for its base type.
                File.Copy(source, dest, bOverwrite);
            }
            catch (UnauthorizedAccessException) { throw new Distributor.UnauthorizedAccessDirectoryException(dest); }
            catch (System.ArgumentNullException) { throw new InvalidArgException("File", "Copy", "source file name or target file name is null"); }
            catch (PathTooLongException) { throw new Distributor.InvalidFileNameException(source); }
            catch (DirectoryNotFoundException) { throw new Distributor.DirectoryAccessFailException(System.IO.Path.GetDirectoryName(dest)); }
            catch (FileNotFoundException) { throw new FileNotExistsException("File", "Copy", source); }
            catch (IOException ioe) { throw new SystemExceptionCarrier("File", "Copy", FaultLevel.Error, ioe); }
            catch (NotSupportedException ex) { throw new SystemExceptionCarrier("File", "Copy", FaultLevel.Error, ex); }
            catch (ArgumentException ae) { throw new SystemExceptionCarrier("File", "Copy", FaultLevel.Error, ae); }
        }

        #endregion

        #region helpers
        /// <summary>
        /// Replaces the template's second segment (Default) with the incoming path's second segment
        /// before comparing, so Profiles\Work\Config\Template matches m_TemplatePath. Paths of
        /// depth one or less do not match.
        /// </summary>
        protected bool IsItTheElement(XMLPath itPath, XMLPath thePath)
        {
            if (null == itPath || itPath.Depth <= 1) return false;
            if (!thePath.SetAt(1, itPath.GetAt(1)).IsEqualTo(itPath)) return false;
            return true;
        }

        /// <summary>
        /// Example: start 90, step 4, max 96 gives 94, then 96, and 96 from then on. The counter
        /// itself keeps growing; only the returned value is capped.
        /// </summary>
        protected int ProcedureStepping()
        {
            m_percentage += Step;
            if (m_percentage <= MaxPercentage) return m_percentage;
            return MaxPercentage;
        }

        /// <summary>
        /// A callback that returns true means cancel. The abort exception then propagates out of
        /// the handler, because every handler calls Notify outside its try blocks.
        /// </summary>
        protected void Notify(string msg, int percentage)
        {
            if (null != ProcedureInfoCallback && ProcedureInfoCallback(msg, percentage, false))
                throw new ZwMigrateAbortDistributingException();
        }

        protected void HandleZwException(ZwException e)
        {
            if (null == e) return;
            // e.Notify reports the exception to the log media and decides the outcome; only Abort
            // stops the run.
            if (ExceptionResult.Abort == e.Notify(this.MigrateContext.LogMedia))
                throw new ZwMigrateAbortDistributingException();
        }

        /// <summary>
        /// A ZwException is handed to HandleZwException and may be absorbed there. Any other
        /// exception is logged and stops the run with ZwMigrateAbortDistributingException, so a
        /// catch that calls this method does not continue past a plain system error.
        /// </summary>
        protected void HandleSysException(System.Exception e)
        {
            if (null == e) return;
            ZwException zwe = e as ZwException;
            if (null != zwe)
            {
                HandleZwException(zwe);
                return;
            }
            this.MigrateContext.LogMedia.RecordError(e.Message);
            throw new ZwMigrateAbortDistributingException();
        }

        /// <summary>
        /// Keys are the lowercased names produced by GetUnhandledFileName. A second Add of the same
        /// key throws, and HandleSysException turns that into an abort; each caller in this class
        /// gets the name from GetUnhandledFileName first, which filters names already recorded.
        /// </summary>
        protected void RecordFileHandled(string file)
        {
            if (string.IsNullOrEmpty(file)) return;
            try { FileHandled.Add(file, null); }
            catch (System.Exception e) { HandleSysException(e); }
        }

        /// <summary>
        /// Validates the path, lowercases it with the current UI culture, and returns null when
        /// that name was already packed. Lowercasing makes C:\A.mnu and c:\a.mnu count as one file.
        /// A validation failure goes to HandleSysException.
        /// </summary>
        protected string GetUnhandledFileName(string file)
        {
            if (string.IsNullOrEmpty(file)) return null;
            try
            {
                ZwWinBase.FileSystem.Path.ValidateFilePath(file);
                file = file.ToLower(CultureInfo.CurrentUICulture);
                if (FileHandled.ContainsKey(file)) return null;
                return file;
            }
            catch (System.Exception e) { HandleSysException(e); }
            return null;
        }

        /// <summary>
        /// Moves a ';'-separated value into one Value child per distinct location and clears the
        /// element's own value. Example: C:\A;;c:\a;%RoamableRootFolder%\Support; yields c:\a once
        /// plus the expanded support folder; the empty entry and the case-only duplicate are
        /// dropped. Duplicates are detected after lowercasing and root expansion.
        /// </summary>
        protected void SubValuelize(Element elm)
        {
            if (null == elm) return;
            if (string.IsNullOrEmpty(elm.Value)) return;

            string value = elm.Value;
            elm.Value = null;
            value = value.Trim(new char[] { ';' });
            string[] values = value.Split(new char[] { ';' });
            if (null == values) return;

            Dictionary<string, string> added = new Dictionary<string, string>();
            string tmpStr;
            Dictionary<string, string> attributs;
            foreach (string val in values)
            {
                tmpStr = val.ToLower(CultureInfo.CurrentUICulture);
                if (string.IsNullOrEmpty(tmpStr)) continue;
                tmpStr = ReplaceRoamalerRootFolder(tmpStr);
                if (string.IsNullOrEmpty(tmpStr) || added.ContainsKey(tmpStr)) continue;
                attributs = new Dictionary<string, string>();
                attributs.Add(sSubValueAttName, tmpStr);
                m_document.AddElement("Value", null, null, attributs, null, elm);
                added.Add(tmpStr, null);
            }
        }

        /// <summary>
        /// Adds a File child whose text is the packed file's name, the same string used as its zip
        /// entry name, with the migrate method and file kind as attributes. Distribution reads that
        /// text both to find the extracted copy and to name the target.
        /// </summary>
        protected void AddFileElement(Element elm, MigrateMethod method, FileType ft, string fileName)
        {
            if (null == elm) return;
            Dictionary<string, string> attributs = new Dictionary<string, string>();
            attributs.Add(MigrateConstant.sMigrateMethodName, method.ToString());
            attributs.Add(MigrateConstant.sSourceDataTypeName, ft.ToString());
            m_document.AddElement("File", null, null, attributs, fileName, elm);
        }

        /// <summary>
        /// Removes the element from the document when its file kind is switched off in the
        /// migration configuration, and reports whether it should be migrated.
        /// </summary>
        protected bool NeedMigrateElement(Element elm, FileType ft)
        {
            if (!this.MigrateContext.MigrationConfig.HasFlag(ft))
            {
                m_document.RemoveElement(elm);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Accepts names that start with group, in any case, followed by text that int.TryParse
        /// accepts. Group1 and GROUP12 pass; group (too short) and groupX fail. Because TryParse
        /// allows a sign and surrounding spaces, group-1 passes too.
        /// </summary>
        protected bool IsMenuGroupName(string name)
        {
            if (string.IsNullOrEmpty(name)) return false;
            if (name.Length < 6) return false;
            if (0 != name.IndexOf("group", StringComparison.CurrentCultureIgnoreCase)) return false;
            string number = name.Substring(5);
            if (string.IsNullOrEmpty(number)) return false;
            int groupIndex = 0;
            if (!int.TryParse(number, out groupIndex)) return false;
            return true;
        }

        protected void InitializeHandlers(FileType config)
        {
            // Only the lists for the mode chosen at construction are built; the other mode's lists
            // stay null.
            if (IsPackingPurpose)
            {
                m_packingHandlers = new List<ProfilePathHandler>();
                m_packingHandlers.Add(new ProfilePathHandler(HandleMenuFilePacking));
                m_packingHandlers.Add(new ProfilePathHandler(HandleLogFilePacking));
                m_packingHandlers.Add(new ProfilePathHandler(HandleAutoSavePacking));
                m_packingHandlers.Add(new ProfilePathHandler(HandleXrefPacking));
                m_packingHandlers.Add(new ProfilePathHandler(HandlePlotLogPacking));
                m_packingHandlers.Add(new ProfilePathHandler(HandleColorBookPacking));
                m_packingHandlers.Add(new ProfilePathHandler(HandleToolPalettePacking));
                m_packingHandlers.Add(new ProfilePathHandler(HandlePlotConfigPacking));
                m_packingHandlers.Add(new ProfilePathHandler(HandlePMPPacking));
                m_packingHandlers.Add(new ProfilePathHandler(HandlePrintStylePacking));
                m_packingHandlers.Add(new ProfilePathHandler(HandlePlotToFilePacking));
                m_packingHandlers.Add(new ProfilePathHandler(HandleSearchPathPacking));
                m_packingHandlers.Add(new ProfilePathHandler(HandleFontMapPacking));
                m_packingHandlers.Add(new ProfilePathHandler(HandleTemplatePacking));
                m_packingHandlers.Add(new ProfilePathHandler(HandleProfileStoragePacking));
                m_packingHandlers.Add(new ProfilePathHandler(HandleRegisteredToolsPacking));
                m_packingHandlers.Add(new ProfilePathHandler(HandleZaldeLixLogFilePacking));
                m_packingHandlers.Add(new ProfilePathHandler(HandlePlotStampPacking));
                m_packingHandlers.Add(new ProfilePathHandler(HandleDCTCUSTPathPacking));
                m_packingHandlers.Add(new ProfilePathHandler(HandleIgnorePathPacking));

                // In packing, these two run from BeginElement on the parent key and walk its
                // children themselves; all other packing handlers run from ElementLine.
                m_beginElmPackingHandlers = new List<ProfilePathHandler>();
                m_beginElmPackingHandlers.Add(new ProfilePathHandler(HandleMenuLoadPacking));
                m_beginElmPackingHandlers.Add(new ProfilePathHandler(HandleStartupPacking));

                m_curHandlers = m_packingHandlers;
                return;
            }

            // In distributing, every handler runs from BeginElement, including
            // HandleMenuLoadDistributing and HandleStartupDistributing, which walk their own
            // children.
            m_distributingHandlers = new List<ProfilePathHandler>();
            m_distributingHandlers.Add(new ProfilePathHandler(HandleMenuFileDistributing));
            m_distributingHandlers.Add(new ProfilePathHandler(HandleLogFileDistributing));
            m_distributingHandlers.Add(new ProfilePathHandler(HandleAutoSaveDistributing));
            m_distributingHandlers.Add(new ProfilePathHandler(HandleXrefDistributing));
            m_distributingHandlers.Add(new ProfilePathHandler(HandlePlotLogDistributing));
            m_distributingHandlers.Add(new ProfilePathHandler(HandleColorBookDistributing));
            m_distributingHandlers.Add(new ProfilePathHandler(HandleToolPaletteDistributing));
            m_distributingHandlers.Add(new ProfilePathHandler(HandlePlotConfigDistributing));
            m_distributingHandlers.Add(new ProfilePathHandler(HandlePMPDistributing));
            m_distributingHandlers.Add(new ProfilePathHandler(HandlePrintStyleDistributing));
            m_distributingHandlers.Add(new ProfilePathHandler(HandlePlotToFileDistributing));
            m_distributingHandlers.Add(new ProfilePathHandler(HandleSearchPathDistributing));
            m_distributingHandlers.Add(new ProfilePathHandler(HandleFontMapDistributing));
            m_distributingHandlers.Add(new ProfilePathHandler(HandleTemplateDistributing));
            m_distributingHandlers.Add(new ProfilePathHandler(HandleProfileStorageDistributing));
            m_distributingHandlers.Add(new ProfilePathHandler(HandleRegisteredToolsDistributing));
            m_distributingHandlers.Add(new ProfilePathHandler(HandleZaldeLixLogFileDistributing));
            m_distributingHandlers.Add(new ProfilePathHandler(HandleMenuLoadDistributing));
            m_distributingHandlers.Add(new ProfilePathHandler(HandleStartupDistributing));
            m_distributingHandlers.Add(new ProfilePathHandler(HandlePlotStampDistributing));
            m_distributingHandlers.Add(new ProfilePathHandler(HandleDCTCUSTPathDestributing));
            m_distributingHandlers.Add(new ProfilePathHandler(HandleIgnorePathDistributing));

            // In distributing mode ElementLine consults only the ignore handler; any other element
            // line is written with WriteRegistry.
            m_elmLineDistributingHandlers = new List<ProfilePathHandler>();
            m_elmLineDistributingHandlers.Add(new ProfilePathHandler(HandleIgnorePathDistributing));

            m_curHandlers = m_distributingHandlers;
        }
        #endregion

        /// <summary>
        /// Upper bound for reported progress, kept within 0 to 100 by the MaxPercentage setter.
        /// </summary>
        private int m_maxPercentage = 100;
        /// <summary>
        /// Progress added per recognized setting, kept within 1 to 99 by the Step setter.
        /// </summary>
        private int m_step = 2;

        /// <summary>
        /// Matches group followed by 1 to 10 digits, ignoring case.
        /// </summary>
        private Regex m_regMnuLoadGroup = new Regex("^group[0-9]{1,10}$", RegexOptions.IgnoreCase);

        /// <summary>
        /// 专门设计为两个构造函数
        /// 一个用在打包过程中
        /// 一个用在分发过程中
        /// 请开发人员自行进行区分
        /// </summary>
        public ZwProfileSerializer(ZaldeLixMigrateContext ctx, bool bIsPackingPurpose)
        {
            // Setting IsPackingPurpose before InitializeHandlers assigns m_curHandlers from
            // still-null lists; InitializeHandlers then points it at the list it builds. This
            // constructor leaves progress, zip stream, version and language at their defaults.
            this.IsPackingPurpose = bIsPackingPurpose;
            this.m_migCtx = ctx;
            this.InitializeHandlers(ctx.MigrationConfig);
        }
        /// <summary>
        /// Full constructor for a run. The percentage values go through range-checked setters, so
        /// out-of-range arguments keep the defaults: start 0, max 100, step 2. The zip stream is
        /// used only by the packing methods.
        /// </summary>
        public ZwProfileSerializer(ZaldeLixMigrateContext ctx, bool bIsPackingPurpose, DelegateCancelProcedure canceler, int startPercentage, int maxPercentage, int percentageStep, ZipOutputStream zipStream, ZaldeLixVer ver, AppLanguage lan)
        {
            this.IsPackingPurpose = bIsPackingPurpose;
            this.m_migCtx = ctx;
            this.ProcedureInfoCallback = canceler;
            this.StartPercentage = startPercentage;
            this.MaxPercentage = maxPercentage;
            this.Step = percentageStep;
            this.ZipStream = zipStream;
            this.Version = ver;
            this.Language = lan;
            this.InitializeHandlers(ctx.MigrationConfig);
        }

        public bool IsWritingStarted { get { return m_bIsWrittingStarted; } }

        /// <summary>
        /// The encoding is fixed to Unicode; assignments are ignored, as are assignments to
        /// OutputID.
        /// </summary>
        public System.Text.Encoding Encoding { get { return Encoding.Unicode; } set { } }
        public TerminalType Terminal { get { return TerminalType.Distributor; } }
        public bool IsContainer { get { return false; } }
        public bool OutputID { get { return false; } set { } }

        public DelegateCancelProcedure ProcedureInfoCallback { get { return m_procedureCallback; } set { m_procedureCallback = value; } }
        public ZaldeLixMigrateContext MigrateContext { get { return m_migCtx; } set { m_migCtx = value; } }
        public ZaldeLixVer Version { get { return m_ver; } set { m_ver = value; } }
        public AppLanguage Language { get { return m_lan; } set { m_lan = value; } }
        public Dictionary<string, string> PathReplace { get { return m_pathReplaceDic; } set { m_pathReplaceDic = value; } }
        public string DecompressPath { get { return m_decompressPath; } set { m_decompressPath = value; } }
        /// <summary>
        /// Looked up once per instance from the current Version and Language; a null result is
        /// looked up again on the next use.
        /// </summary>
        protected string ProfileRegistryPath
        {
            get
            {
                if (null == m_profileRegistryPath) m_profileRegistryPath = this.MigrateContext.ZaldeLixProductProfileRegistryEntry(this.Version, this.Language);
                return m_profileRegistryPath;
            }
        }

        #region Import3版本才有的功能
        /// <summary>
        /// Created on first use and shared by every packing handler, so one instance skips a file
        /// packed under any earlier setting.
        /// </summary>
        public Dictionary<string, string> FileHandled { get { if (null == m_fileHandled) m_fileHandled = new Dictionary<string, string>(); return m_fileHandled; } }
        public bool IsPackingPurpose
        {
            get { return m_bIsPackingPurpose; }
            // The assignment inside the condition stores the new mode and then picks that mode's
            // list, which is null if the list for that mode was not built.
            set { if (m_bIsPackingPurpose = value) m_curHandlers = m_packingHandlers; else m_curHandlers = m_distributingHandlers; }
        }
        private delegate bool ProfilePathHandler(Element elm, XMLPath xPath);
        /// <summary>
        /// Reassigning IsPackingPurpose re-selects the list for the current mode when m_curHandlers
        /// is still null.
        /// </summary>
        private List<ProfilePathHandler> Handlers { get { if (null == m_curHandlers) IsPackingPurpose = IsPackingPurpose; return m_curHandlers; } }
        private List<ProfilePathHandler> BeginElementHandlers { get { return m_beginElmPackingHandlers; } }
        private List<ProfilePathHandler> ElementLineHandlers { get { return m_elmLineDistributingHandlers; } }
        /// <summary>
        /// Write-only: sets the current percentage that ProcedureStepping adds to; values outside 0
        /// to 100 are ignored.
        /// </summary>
        public int StartPercentage { set { if (value >= 0 && value <= 100) m_percentage = value; } }
        public int MaxPercentage { get { return m_maxPercentage; } set { if (value >= 0 && value <= 100) m_maxPercentage = value; } }
        public int Step { get { return m_step; } set { if (value > 0 && value < 100) m_step = value; } }
        public ZipOutputStream ZipStream { get { return m_zipStream; } set { m_zipStream = value; } }
        #endregion

        public void Flush() { }
        public void Close() { }

        /// <summary>
        /// Each factory wraps one of the static callbacks below.
        /// </summary>
        public Document.BeginDocumentCallbacker BeginDocumentDelegate() { return new Document.BeginDocumentCallbacker(BeginDocumentCallbacker); }
        public Document.EndDocumentCallbacker EndDocumentDelegate() { return new Document.EndDocumentCallbacker(EndDocumentCallbacker); }
        public Document.BeginElementCallbacker BeginElementCallbacker() { return new Document.BeginElementCallbacker(BeginElementCallbacker); }
        public Document.ValueCallbacker ValueDelegate() { return new Document.ValueCallbacker(ValueCallbacker); }
        public Document.EndElementCallbacker EndElementDelegate() { return new Document.EndElementCallbacker(EndElementCallbacker); }
        public Document.ElementLineCallbacker ElementLineDelegate() { return new Document.ElementLineCallbacker(ElementLineCallbacker); }

        /// <summary>
        /// Each static callback expects udata to be this serializer. It rejects null arguments or a
        /// different type with InvalidArgException before forwarding to the instance method.
        /// </summary>
        public static void BeginDocumentCallbacker(Document doc, object udata)
        {
            if (null == doc || null == udata) throw new InvalidArgException("", "BeginDocumentCallbacker", "null document, or user data");
            ZwProfileSerializer ser = udata as ZwProfileSerializer;
            if (null == ser) throw new InvalidArgException("", "BeginDocumentCallbacker", "mismatched type of Serializer 'udata'");
            ser.BeginDocument(doc);
        }
        public static void EndDocumentCallbacker(Document doc, object udata)
        {
            if (null == doc || null == udata) throw new InvalidArgException("", "EndDocumentCallbacker", "null document, or user data");
            ZwProfileSerializer ser = udata as ZwProfileSerializer;
            if (null == ser) throw new InvalidArgException("", "EndDocumentCallbacker", "mismatched type of Serializer 'udata'");
            ser.EndDocument(doc);
        }
        public static bool BeginElementCallbacker(Element elm, object udata)
        {
            if (null == elm || null == udata) throw new InvalidArgException("", "BeginElementCallbacker", "null element, or user data");
            ZwProfileSerializer ser = udata as ZwProfileSerializer;
            if (null == ser) throw new InvalidArgException("", "BeginElementCallbacker", "mismatched type of Serializer 'udata'");
            return ser.BeginElement(elm);
        }
        public static void ValueCallbacker(string value, object udata)
        {
            if (null == udata) throw new InvalidArgException("", "ValueCallbacker", "null user data");
            ZwProfileSerializer ser = udata as ZwProfileSerializer;
            if (null == ser) throw new InvalidArgException("", "ValueCallbacker", "mismatched type of Serializer 'udata'");
            ser.Value(value);
        }
        public static void EndElementCallbacker(bool bElmWasBypassed, Element elm, object udata)
        {
            if (null == elm || null == udata) throw new InvalidArgException("", "EndElementCallbacker", "null element, or user data");
            ZwProfileSerializer ser = udata as ZwProfileSerializer;
            if (null == ser) throw new InvalidArgException("", "EndElementCallbacker", "mismatched type of Serializer 'udata'");
            ser.EndElement(bElmWasBypassed, elm);
        }
        public static void ElementLineCallbacker(Element elm, object udata)
        {
            if (null == elm || null == udata) throw new InvalidArgException("", "ElementLineCallbacker", "null element, or user data");
            ZwProfileSerializer ser = udata as ZwProfileSerializer;
            if (null == ser) throw new InvalidArgException("", "ElementLineCallbacker", "mismatched type of Serializer 'udata'");
            ser.ElementLine(elm);
        }

        /// <summary>
        /// Must run before any element callback, because SubValuelize, AddFileElement and the group
        /// handlers add children through m_document; EndDocument clears it.
        /// </summary>
        public void BeginDocument(Document doc)
        {
            m_document = doc;
        }
        public void EndDocument(Document doc)
        {
            m_document = null;
        }

        /// <summary>
        /// In packing mode only the Menus and startup handlers are tried here, and a claim returns
        /// false. In distributing mode every handler is tried, and a claim first drops the
        /// element's children. Unclaimed elements go to CreateRegistry and return true.
        /// </summary>
        public bool BeginElement(Element elm)
        {
            if (null == elm) throw new InvalidArgException(GetType().FullName, "BeginElement", "null element");

            XMLPath xPath = elm.Path;
            // Elements without a path are not handled and return true.
            if (null == xPath) return true;

            if (IsPackingPurpose)
            {
                if (null != BeginElementHandlers)
                {
                    for (int i = 0; i < BeginElementHandlers.Count; i++)
                    {
                        if (BeginElementHandlers[i](elm, xPath)) return false;
                    }
                }
            }
            else
            {
                if (null != Handlers)
                {
                    for (int i = 0; i < Handlers.Count; i++)
                    {
                        if (Handlers[i](elm, xPath))
                        {
                            elm.RemoveAllSubElement();
                            return false;
                        }
                    }
                }
                this.CreateRegistry(elm, xPath);
            }
            return true;
        }

        /// <summary>
        /// Any call throws ExcutingUnreachableCodeException.
        /// </summary>
        public void Value(string value)
        {
            throw new ExcutingUnreachableCodeException(this.GetType().FullName, "Value");
        }

        /// <summary>
        /// Nothing is done when an element ends.
        /// </summary>
        public void EndElement(bool bElmWasBypassed, Element elm)
        {

        }

        /// <summary>
        /// In distributing mode an element line is written to the registry unless the ignore
        /// handler claims it. In packing mode the packing handlers are tried in the order
        /// InitializeHandlers added them, and the first one that returns true ends the search.
        /// </summary>
        public void ElementLine(Element elm)
        {
            if (!IsPackingPurpose)
            {
                if (null != ElementLineHandlers)
                {
                    // With a single ignore handler in the list, a non-ignored element is written
                    // exactly once.
                    foreach (ProfilePathHandler handler in ElementLineHandlers)
                    {
                        if (handler(elm, elm.Path)) break;
                        //如果返回是false，直接写注册表
                        WriteRegistry(elm);
                    }
                }
                else 
                //本地分发路径的时候，他是直接写注册表的
                    WriteRegistry(elm);
                return;
            }

            if (null == elm) throw new InvalidArgException(this.GetType().FullName, "ElementLine", "null element");
            XMLPath xPath = elm.Path; if (null == xPath) return;
            for (int i = 0; i < Handlers.Count; i++)
            {
                if (Handlers[i](elm, xPath)) break;
            }
        }
        #region 私有成员

        /// <summary>
        /// Packing is the mode assumed until a constructor sets it.
        /// </summary>
        private bool m_bIsPackingPurpose = true;

        #endregion

        #region 成员定义

        private DelegateCancelProcedure m_procedureCallback;

        private bool m_bIsWrittingStarted;

        /// <summary>
        /// Handler lists for ElementLine in packing mode and BeginElement in distributing mode;
        /// m_curHandlers points at the one for the current mode.
        /// </summary>
        private List<ProfilePathHandler> m_packingHandlers;
        private List<ProfilePathHandler> m_distributingHandlers;
        private List<ProfilePathHandler> m_curHandlers;
        //请注意，BeginElementPackingHandlers针对Menu和Startup的特殊处理
        private List<ProfilePathHandler> m_beginElmPackingHandlers;
        /// <summary>
        /// Distributing-mode handlers consulted by ElementLine; holds only the ignore handler.
        /// </summary>
        private List<ProfilePathHandler> m_elmLineDistributingHandlers;

        private ZaldeLixMigrateContext m_migCtx;

        /// <summary>
        /// Running progress value advanced by ProcedureStepping; it may exceed MaxPercentage, which
        /// only caps what is reported.
        /// </summary>
        private int m_percentage;

        private ZipOutputStream m_zipStream;

        private Document m_document;

        /// <summary>
        /// Lowercased file names already written to the zip, used as a set; the values are unused
        /// nulls.
        /// </summary>
        private Dictionary<string, string> m_fileHandled;

        /// <summary>
        /// Maps a source path prefix to its replacement folder for ReplacePath(string); null
        /// disables mapping.
        /// </summary>
        private Dictionary<string, string> m_pathReplaceDic;

        /// <summary>
        /// Folder holding the extracted archive; GetSourceFileLocation requires it during
        /// distribution.
        /// </summary>
        private string m_decompressPath;

        /// <summary>
        /// Defaults used by the short constructor, which does not set version or language.
        /// </summary>
        private ZaldeLixVer m_ver = ZaldeLixVer.ZALDELIX_PLUS_2012;
        private AppLanguage m_lan = AppLanguage.zh_CN;
        private string m_profileRegistryPath;
        #endregion

        #region IDisposable 成员

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Disposes the template paths listed here when called through Dispose; there is no
        /// finalizer, so nothing is released for a false argument.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                m_MenuFilePath.Dispose();
                m_LogFilePath.Dispose();

                m_AutoSavePath.Dispose();

                m_XrefPath.Dispose();

                m_DCTCUSTPath.Dispose();

                m_ZaldeLixLogFilePath.Dispose();
                m_ColorBookPath.Dispose();
                m_PlotConfigPath.Dispose();

                m_PMPPath.Dispose();

                m_PlotLogPath.Dispose();

                m_PrintStylePath.Dispose();

                m_PlotToFilePath.Dispose();
                m_ProfileStoragePath.Dispose();

                m_RegisteredToolsPath.Dispose();
                m_TemplatePath.Dispose();
                m_ToolPalettePath.Dispose();

                m_SearchPathPath.Dispose();
                m_HelpPath.Dispose();

                m_MenuLoadPath.Dispose();
                m_FontMapPath.Dispose();
                m_StartupPath.Dispose();

                m_ApploadHistoryPath.Dispose();

                m_PlogStampPath.Dispose();
            }
        }

        #endregion
    }
}
