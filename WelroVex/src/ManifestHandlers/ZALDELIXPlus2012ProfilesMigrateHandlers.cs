/*
 * Migrates profile settings listed in a manifest from the FromVersion product to the
 * CurrentVersion product. Each handler gets one manifest element holding a path, maps that path to
 * the matching location of the current version, copies the files found there when the matching
 * FileType flag is set in ctx.MigrationConfig, then writes the rewritten value to the current
 * version's profile registry entry. InitializeHandlers binds the handlers to manifest keys: most
 * are line handlers, while the menu-load and startup keys get begin handlers that walk their
 * sub-elements. Exceptions from copies and registry writes go to
 * ExceptionHandlerUtility.HandleSysException, so one failing file does not stop the rest.
 */
using System;
using System.Collections.Generic;
using ZalraTia;
using ZwWinBase;

namespace WelroVex.ManifestHandlers
{
    /// <summary>
    /// Path mapping uses the FromVersion and CurrentVersion properties, which are read from the
    /// migration app. Registry writes target the entry for ctx.CurrentVersion and
    /// ctx.CurrentLanguage.
    /// </summary>
    public class ZALDELIXPlus2012ProfilesMigrateHandlers : ZALDELIXPlusMigrateManifestHandlerBase
    {
        /// <summary>
        /// Passes the base a ProfileXMLPathComparer and two fallback delegates.
        /// DefaultBeginElmHandler does nothing; DefaultManifestHandler writes the element
        /// unchanged.
        /// </summary>
        public ZALDELIXPlus2012ProfilesMigrateHandlers(ProgressService ProgressSvc) 
            : base(new ProfileXMLPathComparer(), ProgressSvc, new MigrateManifastReader.ManifastItemHandler(DefaultBeginElmHandler), new MigrateManifastReader.ManifastItemHandler(DefaultManifestHandler))
        { }

        /// <summary>
        /// Empty on purpose, so begin events for keys without their own handler cause no action.
        /// </summary>
        protected static void DefaultBeginElmHandler(ZaldeLixMigrateContext ctx, Element elm, XMLPath xPath)
        { }

        /// <summary>
        /// Copies the element value to the registry without any path mapping or file copy. It is
        /// static because it is handed to the base constructor before the instance exists.
        /// </summary>
        protected static void DefaultManifestHandler(ZaldeLixMigrateContext ctx, Element elm, XMLPath xPath)
        {
            MigrateRegistryUtility.WriteRegistry(ctx, elm, ctx.ZaldeLixProductProfileRegistryEntry(
                                                                ctx.CurrentVersion, ctx.CurrentLanguage
                                                              ));
        }

        /// <summary>
        /// Instance form of the same registry write, used by every handler below once elm.Value has
        /// been rewritten. It does not catch exceptions, so callers wrap it in try/catch.
        /// </summary>
        protected void WriteRegistry(ZaldeLixMigrateContext ctx, Element elm)
        {
            MigrateRegistryUtility.WriteRegistry(ctx, elm,
                                                 ctx.ZaldeLixProductProfileRegistryEntry(ctx.CurrentVersion, ctx.CurrentLanguage));
        }

        /// <summary>
        /// Rewrites only the registry value and copies no files. It suits settings such as log,
        /// autosave or xref folders, where only the location must follow the new version.
        /// </summary>
        protected void SimpleWriteRegistryHandler(ZaldeLixMigrateContext ctx, Element elm)
        {
            if (ctx == null || elm == null) return;
            if (string.IsNullOrEmpty(elm.Value)) return;
            // Maps the old path to the current version's equivalent. An empty result leaves the
            // element and the registry untouched.
            string cvp = MigrateFileUtility.GetCorrespondingFilePathOfCurrentVer(ctx, elm.Value, FromVersion, CurrentVersion);
            if (string.IsNullOrEmpty(cvp)) return;
            // Value is replaced before the write, because WriteRegistry takes the value from elm.
            elm.Value = cvp;
            try
            {
                WriteRegistry(ctx, elm);
            }
            catch (Exception ex)
            {
                ExceptionHandlerUtility.HandleSysException(ctx, ex);
            }
        }

        /// <summary>
        /// Copies every file matching one wildcard pattern under the old folder into the mapped new
        /// folder, keeping subfolder structure. It returns true once both folders resolve, even if
        /// no files are found or some copies fail; toPath then holds the new folder for the caller
        /// to store.
        /// </summary>
        protected bool SimpleSearchPathCopyFileHandler(ZaldeLixMigrateContext ctx, string searchPath, FileType ft, string searchExt, System.IO.SearchOption so, out string toPath, bool bOverWrite)
        {
            // toPath is set first so that it has a defined value on every early false return.
            toPath = string.Empty;
            if (ctx == null || string.IsNullOrEmpty(searchPath) || string.IsNullOrEmpty(searchExt)) return false;
            // A cleared FileType flag in MigrationConfig turns the whole copy off and returns
            // false, so the caller writes no registry value.
            if (!ctx.MigrationConfig.HasFlag(ft)) return false;
            // Turns the manifest value into a full path under the old version before mapping it.
            string sp = MigrateFileUtility.GetMigrateFileFullPath(ctx, searchPath, FromVersion);
            if (string.IsNullOrEmpty(sp)) return false;
            // Trailing backslashes are stripped so that Substring below leaves a relative part
            // that starts with a backslash; leading ones stay, as a network path needs them.
            sp = sp.TrimEnd('\\');
            toPath = MigrateFileUtility.GetCorrespondingFilePathOfCurrentVer(ctx, sp, FromVersion, CurrentVersion);
            if (string.IsNullOrEmpty(toPath)) return false;
            toPath = toPath.TrimEnd('\\');
            // Searches with the SearchOption the caller gives, so AllDirectories also picks up
            // nested files.
            string[] fps = MigrateFileUtility.SearchFileByExtName(sp, searchExt, so);
            // A null search result still counts as success, so the caller rewrites the element and
            // writes the registry even when nothing was copied.
            if (fps == null) { return true; }
            foreach (string fp in fps)
            {
                if (!string.IsNullOrEmpty(fp))
                {
                    // Keeps the part below the source root. Example: sp "D:\old\cfg" and fp
                    // "D:\old\cfg\sub\a.pc5" give "\sub\a.pc5", which is appended to toPath.
                    string tpp = fp.Substring(sp.Length);
                    tpp = toPath + tpp;
                    try
                    {
                        MigrateFileUtility.SimpleFileCopyMigrate(fp, tpp, bOverWrite);
                    }
                    catch (Exception ex)
                    {
                        ExceptionHandlerUtility.HandleSysException(ctx, ex);
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Same as the single-pattern overload, but it loops over several patterns and puts each
        /// file straight into toPath by file name only. With AllDirectories, files of the same name
        /// from different subfolders land on one target.
        /// </summary>
        protected bool SimpleSearchPathCopyFileHandler(ZaldeLixMigrateContext ctx, string searchPath, FileType ft, string[] searchExt, System.IO.SearchOption so, out string toPath, bool bOverWrite)
        {
            toPath = string.Empty;
            // A null pattern array fails, while empty or null entries in it are skipped one by one
            // in the loop.
            if (ctx == null || string.IsNullOrEmpty(searchPath) || searchExt == null) return false;
            if (!ctx.MigrationConfig.HasFlag(ft)) return false;
            string sp = MigrateFileUtility.GetMigrateFileFullPath(ctx, searchPath, FromVersion);
            if (string.IsNullOrEmpty(sp)) return false;
            toPath = MigrateFileUtility.GetCorrespondingFilePathOfCurrentVer(ctx, sp, FromVersion, CurrentVersion);
            if (string.IsNullOrEmpty(toPath)) return false;
            toPath = toPath.TrimEnd('\\');
            // Each pattern is searched separately, so a file matching two patterns is copied
            // twice; the second copy follows bOverWrite.
            for (int i = 0; i < searchExt.Length; ++i)
            {
                if (!string.IsNullOrEmpty(searchExt[i]))
                {
                    string[] fps = MigrateFileUtility.SearchFileByExtName(sp, searchExt[i], so);
                    if (fps != null)
                    {
                        foreach (string fp in fps)
                        {
                            if (!string.IsNullOrEmpty(fp))
                            {
                                string tpp = System.IO.Path.GetFileName(fp);
                                // The separator is added here because toPath had its trailing
                                // backslashes trimmed above.
                                tpp = toPath + '\\' + tpp;
                                try
                                {
                                    MigrateFileUtility.SimpleFileCopyMigrate(fp, tpp, bOverWrite);
                                }
                                catch (Exception ex)
                                {
                                    ExceptionHandlerUtility.HandleSysException(ctx, ex);
                                }
                            }
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Element form: it runs the string-pattern search-and-copy on elm.Value and, only when
        /// that returns true, stores the new folder in the element and writes it to the registry.
        /// </summary>
        protected void SimpleSearchPathCopyFileHandler(ZaldeLixMigrateContext ctx, Element elm,
                                                       FileType ft, string searchExt, System.IO.SearchOption so, bool bOverWrite)
        {
            if (ctx == null || elm == null || string.IsNullOrEmpty(searchExt)) return;
            string cvp = null;
            // cvp receives the mapped current-version folder through the out parameter.
            if (SimpleSearchPathCopyFileHandler(ctx, elm.Value, ft, searchExt, so, out cvp, bOverWrite))
            {
                // Set only on success, so a false return leaves the old path in both element and
                // registry.
                elm.Value = cvp;
                try
                {
                    WriteRegistry(ctx, elm);
                }
                catch (Exception ex)
                {
                    ExceptionHandlerUtility.HandleSysException(ctx, ex);
                }
            }
        }

        /// <summary>
        /// Array form of the element overload above. It returns early only on null ctx or elm, and
        /// leaves the null check of searchExt to the inner method.
        /// </summary>
        protected void SimpleSearchPathCopyFileHandler(ZaldeLixMigrateContext ctx, Element elm,
                                                       FileType ft, string[] searchExt, System.IO.SearchOption so, bool bOverWrite)
        {
            if (ctx == null || elm == null) return;
            string cvp = null;
            if (SimpleSearchPathCopyFileHandler(ctx, elm.Value, ft, searchExt, so, out cvp, bOverWrite))
            {
                elm.Value = cvp;
                try
                {
                    WriteRegistry(ctx, elm);
                }
                catch (Exception ex)
                {
                    ExceptionHandlerUtility.HandleSysException(ctx, ex);
                }
            }
        }

        /// <summary>
        /// Copies the three files that make up a menu (.mnu, .mns, .dll), all sharing the base path
        /// in elm.Value, then stores the mapped base path in the registry.
        /// </summary>
        public void MenuFilePathHandler(ZaldeLixMigrateContext ctx, Element elm, XMLPath xPath)
        {
            if (ctx == null || elm == null) return;
            if (string.IsNullOrEmpty(elm.Value)) return;
            // With the Menu flag clear, the key goes to IgnorePathHandler, so neither files nor
            // registry are touched.
            if (!ctx.MigrationConfig.HasFlag(FileType.Menu))
            {
                IgnorePathHandler(ctx, elm, xPath);
                return;
            }
            // Progress is reported only after the flag check, so skipped menus post no message.
            ProgressSvc.Notify("Migrating menu files...");
            if (string.IsNullOrEmpty(elm.Value)) return;
            // The old path is resolved to a full path first, and the new path is mapped from that
            // full path.
            string mfp = MigrateFileUtility.GetMigrateFileFullPath(ctx, elm.Value, FromVersion);
            if (string.IsNullOrEmpty(mfp)) return;
            string cvp = MigrateFileUtility.GetCorrespondingFilePathOfCurrentVer(ctx, mfp, FromVersion, CurrentVersion);
            if (string.IsNullOrEmpty(cvp)) return;
            try
            {
                // mnu
                string fp1 = mfp + ".mnu"; 
                // All three copies overwrite, and they share one try block with the registry
                // write. If the .mnu copy throws, the .mns, .dll and registry steps are skipped
                // too.
                MigrateFileUtility.SimpleFileCopyMigrate(fp1, cvp + ".mnu", true);
                // mns
                string fp2 = mfp + ".mns";
                MigrateFileUtility.SimpleFileCopyMigrate(fp2, cvp + ".mns", true);
                // dll
                string fp3 = mfp + ".dll";
                MigrateFileUtility.SimpleFileCopyMigrate(fp3, cvp + ".dll", true);
                // Registry is updated only after all three copies have returned.
                elm.Value = cvp;
                WriteRegistry(ctx, elm);
            }
            catch (Exception ex)
            {
                ExceptionHandlerUtility.HandleSysException(ctx, ex);
            }
        }

        /// <summary>
        /// Only the registry path changes; no log files are copied, despite the progress text.
        /// </summary>
        protected void LogFilePathHandler(ZaldeLixMigrateContext ctx, Element elm, XMLPath xPath)
        {
            ProgressSvc.Notify("Migrating log files...");
            SimpleWriteRegistryHandler(ctx, elm);
        }

        protected void AutoSavePathHandler(ZaldeLixMigrateContext ctx, Element elm, XMLPath xPath)
        {
            ProgressSvc.Notify("Handling auto save path...");
            SimpleWriteRegistryHandler(ctx, elm);
        }

        protected void XrefPathHandler(ZaldeLixMigrateContext ctx, Element elm, XMLPath xPath)
        {
            ProgressSvc.Notify("Handling Xref path...");
            SimpleWriteRegistryHandler(ctx, elm);
        }

        /// <summary>
        /// Copies one custom dictionary file, then stores its new location, provided the
        /// CustomDictionary flag is set.
        /// </summary>
        protected void DCTCUSTPathHandler(ZaldeLixMigrateContext ctx, Element elm, XMLPath xPath)
        {
            if (ctx == null || elm == null) return;
            if (!ctx.MigrationConfig.HasFlag(FileType.CustomDictionary)) return;
            if (string.IsNullOrEmpty(elm.Value)) return;
            ProgressSvc.Notify("Handling custom dictionary...");
            // Unlike the menu handler, the value is mapped directly, without
            // GetMigrateFileFullPath, and it is also used as is as the copy source.
            string cvp = MigrateFileUtility.GetCorrespondingFilePathOfCurrentVer(
                            ctx, elm.Value, FromVersion, CurrentVersion);
            if (string.IsNullOrEmpty(cvp)) return;
            // The registry write follows the copy inside one try, so a failed copy keeps the old
            // path in the registry.
            try
            {
                // custom dictionary
                MigrateFileUtility.SimpleFileCopyMigrate(elm.Value, cvp, true);
                elm.Value = cvp;
                WriteRegistry(ctx, elm);
            }
            catch (Exception ex)
            {
                ExceptionHandlerUtility.HandleSysException(ctx, ex);
            }
        }

        /// <summary>
        /// Same as LogFilePathHandler but posts no progress message.
        /// </summary>
        protected void ZaldeLixLogFilePathHandler(ZaldeLixMigrateContext ctx, Element elm, XMLPath xPath)
        {
            SimpleWriteRegistryHandler(ctx, elm);
        }

        protected void ColorBookPathHandler(ZaldeLixMigrateContext ctx, Element elm, XMLPath xPath)
        {
            ProgressSvc.Notify("Handling color book path...");
            SimpleWriteRegistryHandler(ctx, elm);
        }

        /// <summary>
        /// Copies *.pc5 files from the top folder only, overwriting any existing files, then stores
        /// the new folder.
        /// </summary>
        protected void PlotConfigPathHandler(ZaldeLixMigrateContext ctx, Element elm, XMLPath xPath)
        {
            // The flag is checked again inside SimpleSearchPathCopyFileHandler. This early check
            // also suppresses the progress message.
            if (!ctx.MigrationConfig.HasFlag(FileType.PlotConfig)) return;
            ProgressSvc.Notify("Migrating pc5 files...");
            SimpleSearchPathCopyFileHandler(ctx, elm, FileType.PlotConfig, "*.pc5", System.IO.SearchOption.TopDirectoryOnly, true);
        }

        /// <summary>
        /// Same pattern for *.pmp files: top folder only, overwrite on.
        /// </summary>
        protected void PMPPathHandler(ZaldeLixMigrateContext ctx, Element elm, XMLPath xPath)
        {
            if (!ctx.MigrationConfig.HasFlag(FileType.Pmp)) return;
            ProgressSvc.Notify("Migrating pmp files...");
            SimpleSearchPathCopyFileHandler(ctx, elm, FileType.Pmp, "*.pmp", System.IO.SearchOption.TopDirectoryOnly, true);
        }

        protected void PlotLogPathHandler(ZaldeLixMigrateContext ctx, Element elm, XMLPath xPath)
        {
            ProgressSvc.Notify("Handling plot log path...");
            SimpleWriteRegistryHandler(ctx, elm);
        }

        /// <summary>
        /// Uses the array overload with sPrintStyleSearchExts, so each listed extension is copied
        /// by file name into the new folder.
        /// </summary>
        protected void PrintStylePathHandler(ZaldeLixMigrateContext ctx, Element elm, XMLPath xPath)
        {
            if (!ctx.MigrationConfig.HasFlag(FileType.PrintStyle)) return;
            ProgressSvc.Notify("Migrating print style files...");
            SimpleSearchPathCopyFileHandler(ctx, elm, FileType.PrintStyle, sPrintStyleSearchExts, System.IO.SearchOption.TopDirectoryOnly, true);
        }

        protected void PlotToFilePathHandler(ZaldeLixMigrateContext ctx, Element elm, XMLPath xPath)
        {
            ProgressSvc.Notify("Handling plot to file path...");
            SimpleWriteRegistryHandler(ctx, elm);
        }

        /// <summary>
        /// Copy and registry write are both done by SimpleDirectPathCopyFileAndWriteRegistry, with
        /// overwrite on and the current profile registry entry as target.
        /// </summary>
        protected void ProfileStoragePathHandler(ZaldeLixMigrateContext ctx, Element elm, XMLPath xPath)
        {
            if (!ctx.MigrationConfig.HasFlag(FileType.ProfileStorage)) return;
            ProgressSvc.Notify("Handling profile storage path...");
            MigrateFileUtility.SimpleDirectPathCopyFileAndWriteRegistry(ctx, FromVersion, CurrentVersion, elm, FileType.ProfileStorage, true,
                                                                        ctx.ZaldeLixProductProfileRegistryEntry(ctx.CurrentVersion, ctx.CurrentLanguage)
                                                                       );
        }

        /// <summary>
        /// Left empty, so the registered tools path is neither copied nor written.
        /// </summary>
        protected void RegisteredToolsPathHandler(ZaldeLixMigrateContext ctx, Element elm, XMLPath xPath)
        {
        }

        /// <summary>
        /// *.dwt templates are copied with overwrite off, so templates already present in the new
        /// folder are kept.
        /// </summary>
        protected void TemplatePathHandler(ZaldeLixMigrateContext ctx, Element elm, XMLPath xPath)
        {
            if (!ctx.MigrationConfig.HasFlag(FileType.DWGTemplate)) return;
            ProgressSvc.Notify("Migrating dwt files...");
            SimpleSearchPathCopyFileHandler(ctx, elm, FileType.DWGTemplate, "*.dwt", System.IO.SearchOption.TopDirectoryOnly, false);
        }

        /// <summary>
        /// Flat copy of every file matching each pattern in fileType from fromPath into toPath,
        /// kept by file name. A null or empty argument skips it quietly, and per-file errors are
        /// only passed on.
        /// </summary>
        protected void SearchAndCopyFiles(ZaldeLixMigrateContext ctx, string fromPath, string toPath,
                                          string[] fileType, System.IO.SearchOption so, bool bOverWrite)
        {
            if (string.IsNullOrEmpty(fromPath) || string.IsNullOrEmpty(toPath) ||
                fileType == null) return;
            foreach (string ft in fileType)
            {
                if (!string.IsNullOrEmpty(ft))
                {
                    string[] fs = MigrateFileUtility.SearchFileByExtName(fromPath, ft, so);
                    if (fs != null)
                    {
                        foreach (string f in fs)
                        {
                            if (!string.IsNullOrEmpty(f))
                            {
                                string fname = System.IO.Path.GetFileName(f);
                                // The separator is added because toPath comes from the mapped
                                // search path, which is not trimmed here.
                                string ff = toPath + '\\' + fname;
                                try
                                {
                                    MigrateFileUtility.SimpleFileCopyMigrate(f, ff, bOverWrite);
                                }
                                catch (Exception ex)
                                {
                                    ExceptionHandlerUtility.HandleSysException(ctx, ex);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handles a semicolon-separated search-path list: each entry is mapped to the new version,
        /// support files are copied per enabled FileType, and the list is rebuilt from the mapped
        /// entries only.
        /// </summary>
        protected void SearchPathPathHandler(ZaldeLixMigrateContext ctx, Element elm, XMLPath xPath)
        {
            if (ctx == null || elm == null || string.IsNullOrEmpty(elm.Value)) return;
            ProgressSvc.Notify("Handling search path...");
            string vps = elm.Value;
            vps = vps.Trim(';');
            // Example: "C:\a;;C:\b" splits into three entries. The empty middle one is skipped in
            // both loops.
            string[] pathSet = elm.Value.Split(';');
            // cpathSet runs in parallel with pathSet by index. Entries left null mark folders that
            // were skipped or could not be mapped.
            string[] cpathSet = new string[pathSet.Length];
            for (int i = 0; i < pathSet.Length; ++i)
            {
                if (!string.IsNullOrEmpty(pathSet[i]))
                {
                    pathSet[i] = MigrateFileUtility.GetMigrateFileFullPath(ctx, pathSet[i], FromVersion);
                    // pathSet[i] is overwritten with its full old path, which the second loop uses
                    // as the copy source.
                    cpathSet[i] = MigrateFileUtility.GetCorrespondingFilePathOfCurrentVer(ctx, pathSet[i], FromVersion, CurrentVersion);
                }
            }
            string vp = null;
            System.Text.StringBuilder sbd = new System.Text.StringBuilder();
            for (int i = 0; i < pathSet.Length; ++i)
            {
                // An entry is dropped from the rewritten list when either its old full path or its
                // mapped path is empty, so the new list can be shorter than the old one.
                if (!string.IsNullOrEmpty(pathSet[i]) && !string.IsNullOrEmpty(cpathSet[i]))
                {
                    // Each kept entry gets a trailing ';'. The last one is removed by the Trim
                    // after the loop.
                    sbd.Append(cpathSet[i] + ';');
                    /*support*/
                    if (ctx.MigrationConfig.HasFlag(FileType.FontAndShape))
                    {
                        // Font, pattern, linetype and mline files are copied with overwrite off;
                        // menu resources use overwrite on.
                        SearchAndCopyFiles(ctx, pathSet[i], cpathSet[i], sFontShapeSearchExts, System.IO.SearchOption.TopDirectoryOnly, false);
                    }
                    /*pattern*/
                    if (ctx.MigrationConfig.HasFlag(FileType.PatternType))
                    {
                        SearchAndCopyFiles(ctx, pathSet[i], cpathSet[i], sPatternSearchExts, System.IO.SearchOption.TopDirectoryOnly, false);
                    }
                    /*linetype*/
                    if (ctx.MigrationConfig.HasFlag(FileType.Linetype))
                    {
                        SearchAndCopyFiles(ctx, pathSet[i], cpathSet[i], sLinetypeSearchExts, System.IO.SearchOption.TopDirectoryOnly, false);
                    }
                    /*mline*/
                    if (ctx.MigrationConfig.HasFlag(FileType.MlineStyle))
                    {
                        SearchAndCopyFiles(ctx, pathSet[i], cpathSet[i], sMLinetypeSearchExts, System.IO.SearchOption.TopDirectoryOnly, false);
                    }
                    /*menu*/
                    if (ctx.MigrationConfig.HasFlag(FileType.Menu))
                    {
                        SearchAndCopyFiles(ctx, pathSet[i], cpathSet[i], sMenuResSearchExts, System.IO.SearchOption.TopDirectoryOnly, true);
                    }
                }
            }
            // If no entry survives, vp becomes empty, and that empty list is still written to the
            // registry.
            vp = sbd.ToString();
            vp = vp.Trim(';');
            elm.Value = vp;
            try
            {
                WriteRegistry(ctx, elm);
            }
            catch (Exception ex)
            {
                ExceptionHandlerUtility.HandleSysException(ctx, ex);
            }
        }

        /// <summary>
        /// Begin handler over the menu-load sub-elements. Entries that are not menu group names are
        /// written unchanged; group entries hold a name and a menu path, and their files are copied
        /// to the new version before the entry is rewritten.
        /// </summary>
        protected void MenuLoadPathHandler(ZaldeLixMigrateContext ctx, Element elm, XMLPath xPath)
        {
            if (ctx == null || elm == null) return;
            // Nothing is written at all, not even the non-group entries, when the Menu flag is
            // clear.
            if (!ctx.MigrationConfig.HasFlag(FileType.Menu)) return;
            ProgressSvc.Notify("Handling menu load path...");
            // Each sub-element is handled on its own, so a failure in one entry does not stop the
            // others.
            foreach (KeyValuePair<string, Element> kp in elm.SubElements)
            {
                Element ce = kp.Value;
                if (ce != null && !string.IsNullOrEmpty(ce.Name) && !string.IsNullOrEmpty(ce.Value))
                {
                    // Non-group entries such as counters are kept as they are and then skipped
                    // with continue.
                    if (!MigrateFileUtility.IsMenuGroupName(ce.Name))
                    {
                        try
                        {
                            WriteRegistry(ctx, ce);
                        }
                        catch (Exception ex)
                        {
                            ExceptionHandlerUtility.HandleSysException(ctx, ex);
                        }
                        // continue skips the group-value parsing below for entries that are not
                        // menu groups.
                        continue;
                    }
                    // 菜单文件结构
                    string str = ce.Value;
                    // Guard in case Value is null; the IsNullOrEmpty check above already rules
                    // this out.
                    if (str == null)
                        str = string.Empty;
                    if (!string.IsNullOrEmpty(str))
                    {
                        string[] consArr = new string[2];
                        // The value is split at the first colon, taken as the drive colon of the
                        // menu path.
                        int cln = str.IndexOf(':');
                        // Needs at least a one-character group name, a separator and a drive
                        // letter before the colon, which puts the colon at index 3 or later.
                        if (cln > 2)
                        {
                            // Example: "GRP C:\m\menu" has the colon at 5. The name is
                            // Substring(0,3) = "GRP" and the path is Substring(4) = "C:\m\menu".
                            // The single character before the drive letter is dropped.
                            consArr[0] = str.Substring(0, cln - 2);
                            consArr[1] = str.Substring(cln - 1);
                            if (!string.IsNullOrEmpty(consArr[1]))
                            {
                                string vp1 = consArr[1];
                                if (!string.IsNullOrEmpty(vp1))
                                {
                                    // Backslashes are trimmed from both ends before the mapping.
                                    vp1 = vp1.Trim('\\');
                                    string cvp1 = MigrateFileUtility.GetCorrespondingFilePathOfCurrentVer(ctx, vp1, FromVersion, CurrentVersion);
                                    // When the path cannot be mapped, this entry is skipped and
                                    // its registry value stays as it was.
                                    if (string.IsNullOrEmpty(cvp1)) continue;
                                    // vp1 is a base path without extension, so each entry of
                                    // sMenuLoadExts is appended to both source and target.
                                    foreach (string expd in sMenuLoadExts)
                                    {
                                        if (!string.IsNullOrEmpty(expd))
                                        {
                                            try
                                            {
                                                MigrateFileUtility.SimpleFileCopyMigrate(vp1 + expd, cvp1 + expd, true);
                                            }
                                            catch (Exception ex)
                                            {
                                                ExceptionHandlerUtility.HandleSysException(ctx, ex);
                                            }
                                        }
                                    }
                                    // considering ico and bmp files
                                    string[] ifiles = MigrateFileUtility.SearchFileByExtName(vp1, "*.ico", System.IO.SearchOption.TopDirectoryOnly);
                                    // Icon and bitmap files in that search are copied by file name
                                    // into cvp1 as a folder, with overwrite on.
                                    if (ifiles != null)
                                    {
                                        foreach (string s in ifiles)
                                        {
                                            if (!string.IsNullOrEmpty(s))
                                            {
                                                string fname = System.IO.Path.GetFileName(s);
                                                try
                                                {
                                                    MigrateFileUtility.SimpleFileCopyMigrate(s, cvp1 + '\\' + fname, true);
                                                }
                                                catch (Exception ex)
                                                {
                                                    ExceptionHandlerUtility.HandleSysException(ctx, ex);
                                                }
                                            }
                                        }
                                    }
                                    string[] bfiles = MigrateFileUtility.SearchFileByExtName(vp1, "*.bmp", System.IO.SearchOption.TopDirectoryOnly);
                                    if (bfiles != null)
                                    {
                                        foreach (string s in bfiles)
                                        {
                                            if (!string.IsNullOrEmpty(s))
                                            {
                                                string fname = System.IO.Path.GetFileName(s);
                                                try
                                                {
                                                    MigrateFileUtility.SimpleFileCopyMigrate(s, cvp1 + '\\' + fname, true);
                                                }
                                                catch (Exception ex)
                                                {
                                                    ExceptionHandlerUtility.HandleSysException(ctx, ex);
                                                }
                                            }
                                        }
                                    }
                                    // Rebuilt as name, one space, new path. Example: "GRP
                                    // C:\m\menu" maps to "GRP " followed by the mapped path.
                                    ce.Value = consArr[0] + ' ' + cvp1;
                                    try
                                    {
                                        WriteRegistry(ctx, ce);
                                    }
                                    catch (Exception ex)
                                    {
                                        ExceptionHandlerUtility.HandleSysException(ctx, ex);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Delegates copying and the registry write to SimpleDirectPathCopyFileAndWriteRegistry for
        /// the font mapping file, when FontReplaceMapping is enabled.
        /// </summary>
        protected void FontMapPathHandler(ZaldeLixMigrateContext ctx, Element elm, XMLPath xPath)
        {
            if (!ctx.MigrationConfig.HasFlag(FileType.FontReplaceMapping)) return;
            ProgressSvc.Notify("Handling font mapping path...");
            // fontmap
            MigrateFileUtility.SimpleDirectPathCopyFileAndWriteRegistry(ctx, FromVersion, CurrentVersion, elm, FileType.FontReplaceMapping, true,
                ctx.ZaldeLixProductProfileRegistryEntry(ctx.CurrentVersion, ctx.CurrentLanguage));
        }

        /// <summary>
        /// Begin handler over the startup sub-elements: the NumStartup count is kept as is, and
        /// every other entry is a file path that is copied and repointed.
        /// </summary>
        protected void StartupPathHandler(ZaldeLixMigrateContext ctx, Element elm, XMLPath xPath)
        {
            if (ctx == null || elm == null) return;
            // This handler does nothing when the StarupSuite flag is clear and runs only when it is
            // set.
            if (!ctx.MigrationConfig.HasFlag(FileType.StarupSuite))
                return;
            ProgressSvc.Notify("Migrating startup load files...");
            // Entries with an empty name or value are skipped, so they keep their old registry
            // values.
            foreach (KeyValuePair<string, Element> kp in elm.SubElements)
            {
                Element ce = kp.Value;
                if (ce != null && !string.IsNullOrEmpty(ce.Name) && !string.IsNullOrEmpty(ce.Value))
                {
                    // The name is matched case-insensitively. The count is written unchanged,
                    // because the number of entries stays the same.
                    if (ce.Name.Equals("NumStartup", StringComparison.CurrentCultureIgnoreCase))
                    {
                        WriteRegistry(ctx, ce);
                    }
                    else
                    {
                        // Each other entry is one file; it is copied to its mapped path with
                        // overwrite on.
                        string vp1 = ce.Value;
                        if (!string.IsNullOrEmpty(vp1))
                        {
                            string cvp1 = MigrateFileUtility.GetCorrespondingFilePathOfCurrentVer(ctx, vp1, FromVersion, CurrentVersion);
                            if (!string.IsNullOrEmpty(cvp1))
                            {
                                try
                                {
                                    // Copy, value change and registry write share one try, so a
                                    // failed copy leaves the element value and the registry as
                                    // they were.
                                    MigrateFileUtility.SimpleFileCopyMigrate(vp1, cvp1, true);
                                    ce.Value = cvp1;
                                    WriteRegistry(ctx, ce);
                                }
                                catch (Exception ex)
                                {
                                    ExceptionHandlerUtility.HandleSysException(ctx, ex);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Plot stamp settings go through the same direct copy-and-write helper, gated by the
        /// PlotStamp flag.
        /// </summary>
        protected void PlogStampPathHandler(ZaldeLixMigrateContext ctx, Element elm, XMLPath xPath)
        {
            if (!ctx.MigrationConfig.HasFlag(FileType.PlotStamp)) return;
            ProgressSvc.Notify("Migrating plot stamp files...");
            // plogstamp
            MigrateFileUtility.SimpleDirectPathCopyFileAndWriteRegistry(ctx, FromVersion, CurrentVersion, elm, FileType.PlotStamp, true,
                ctx.ZaldeLixProductProfileRegistryEntry(ctx.CurrentVersion, ctx.CurrentLanguage));
        }

        /// <summary>
        /// Shared no-op used for keys that must not be migrated, and also by MenuFilePathHandler
        /// when the Menu flag is off.
        /// </summary>
        protected void IgnorePathHandler(ZaldeLixMigrateContext ctx, Element elm, XMLPath xPath)
        {
        }

        /// <summary>
        /// Line handlers receive one element per key. Begin handlers at the end receive an element
        /// whose SubElements they walk. The m_ keys are used as they stand.
        /// </summary>
        public override void InitializeHandlers()
        {
            AddElmLineHandler(m_MenuFilePath, new MigrateManifastReader.ManifastItemHandler(MenuFilePathHandler));
            AddElmLineHandler(m_LogFilePath, new MigrateManifastReader.ManifastItemHandler(LogFilePathHandler));
            AddElmLineHandler(m_AutoSavePath, new MigrateManifastReader.ManifastItemHandler(AutoSavePathHandler));
            AddElmLineHandler(m_XrefPath, new MigrateManifastReader.ManifastItemHandler(XrefPathHandler));
            AddElmLineHandler(m_DCTCUSTPath, new MigrateManifastReader.ManifastItemHandler(DCTCUSTPathHandler));
            AddElmLineHandler(m_ZaldeLixLogFilePath, new MigrateManifastReader.ManifastItemHandler(ZaldeLixLogFilePathHandler));
            AddElmLineHandler(m_ColorBookPath, new MigrateManifastReader.ManifastItemHandler(ColorBookPathHandler));
            
            AddElmLineHandler(m_PlotConfigPath, new MigrateManifastReader.ManifastItemHandler(PlotConfigPathHandler));
            AddElmLineHandler(m_PMPPath, new MigrateManifastReader.ManifastItemHandler(PMPPathHandler));
            AddElmLineHandler(m_PlotLogPath, new MigrateManifastReader.ManifastItemHandler(PlotLogPathHandler));
            AddElmLineHandler(m_PrintStylePath, new MigrateManifastReader.ManifastItemHandler(PrintStylePathHandler));
            AddElmLineHandler(m_PlotToFilePath, new MigrateManifastReader.ManifastItemHandler(PlotToFilePathHandler));
            AddElmLineHandler(m_ProfileStoragePath, new MigrateManifastReader.ManifastItemHandler(ProfileStoragePathHandler));
            AddElmLineHandler(m_RegisteredToolsPath, new MigrateManifastReader.ManifastItemHandler(RegisteredToolsPathHandler));
            AddElmLineHandler(m_TemplatePath, new MigrateManifastReader.ManifastItemHandler(TemplatePathHandler));
            AddElmLineHandler(m_SearchPathPath, new MigrateManifastReader.ManifastItemHandler(SearchPathPathHandler));
            AddElmLineHandler(m_FontMapPath, new MigrateManifastReader.ManifastItemHandler(FontMapPathHandler));
            AddElmLineHandler(m_PlogStampPath, new MigrateManifastReader.ManifastItemHandler(PlogStampPathHandler));

            // One delegate instance is shared by all ignored keys, because IgnorePathHandler holds
            // no state.
            MigrateManifastReader.ManifastItemHandler idl = new MigrateManifastReader.ManifastItemHandler(IgnorePathHandler);
            AddElmLineHandler(m_HelpPath, idl);
            AddElmLineHandler(m_ApploadHistoryPath, idl);
            AddElmLineHandler(m_PlotSpoolerPath, idl);
            AddElmLineHandler(m_TempPrefixPath, idl);
            AddElmLineHandler(m_AppLoadMainDlgPath, idl);
            AddElmLineHandler(m_MlnStyleInitPath, idl);
            AddElmLineHandler(m_DwgFileDlgInitPath, idl);
            AddElmLineHandler(m_SelectFileInitPath, idl);
            AddElmLineHandler(m_LoadFileDlgInitPath, idl);
            AddElmLineHandler(m_RibbonUIFilePath, idl);
            AddElmLineHandler(m_ImageCacheSearchPath, idl);
            AddElmLineHandler(m_ImageCachePath, idl);

            // The menu-load and startup keys hold child entries, which is why they are bound as
            // begin handlers instead of line handlers.
            AddElmBeginHandler(m_MenuLoadPath, new MigrateManifastReader.ManifastItemHandler(MenuLoadPathHandler));
            AddElmBeginHandler(m_StartupPath, new MigrateManifastReader.ManifastItemHandler(StartupPathHandler));
        }

        /// <summary>
        /// Read from the migration app on every access, never cached, so the value follows any
        /// change made there.
        /// </summary>
        public override ZaldeLixVer CurrentVersion
        {
            get { return WelroVexApp.GetMigApp().CurrentVersion; }
        }

        /// <summary>
        /// Source version for every path mapping and full-path lookup in this class, also fetched
        /// anew on each access.
        /// </summary>
        public override ZaldeLixVer FromVersion
        {
            get { return WelroVexApp.GetMigApp().FromVersion; }
        }
    }
}
